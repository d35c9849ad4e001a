// Stand-in for the Silverlight plug-in and the web page that hosted the client: it takes the page
// address (with the query string the App reads), sets the .xap address, registers the server
// stand-in, creates the App, raises Startup and runs the one UI thread's loop. It can print what
// would be on screen (the visual tree), run work on the UI thread and wait until the loop is idle.
// Tests start the program through Start, as the console program does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.ServiceModel.PollingDuplex;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Ixrazo.Host
{
    public sealed class ClientHost : IDisposable
    {
        private const int QUIET_MS = 150;

        private readonly Func<Application> createApp;
        private readonly Thread uiThread;
        private readonly ManualResetEventSlim started = new ManualResetEventSlim();
        private readonly object gate = new object();
        private volatile bool stopping;
        private Uri pendingNavigation;
        private DateTime lastWorkUtc = DateTime.UtcNow;
        private bool busy;
        private Exception startError;

        private ClientHost(Uri pageAddress, Func<Application> createApp, string storageFolder)
        {
            PageAddress = pageAddress;
            this.createApp = createApp;
            StorageFolder = storageFolder ?? Path.Combine(Path.GetTempPath(), "Ixrazo.ClientSIL", "IsolatedStorage");
            uiThread = new Thread(Loop) { IsBackground = true, Name = "UI" };
        }

        /// <summary>The page address the client runs at (changes when the client navigates its page).</summary>
        public Uri PageAddress { get; private set; }

        /// <summary>The folder that keeps the client's local storage (IsolatedStorageSettings).</summary>
        public string StorageFolder { get; private set; }

        public Application App { get; private set; }

        /// <summary>Called on the UI thread after each idle that followed a change (the console prints the screen).</summary>
        public Action<ClientHost> Idle { get; set; }

        /// <summary>
        /// Starts the program at the page address, e.g. "http://localhost/?USER=anna&amp;PASSWORD=x&amp;AUTOLOGIN",
        /// and returns once start-up work has run and the loop is idle.
        /// </summary>
        public static ClientHost Start(string pageAddress, Func<Application> createApp, string storageFolder = null, bool outOfBrowser = false)
        {
            var host = new ClientHost(new Uri(pageAddress), createApp, storageFolder);
            Application.StartsOutOfBrowser = outOfBrowser;
            host.uiThread.Start();
            host.started.Wait();
            if (host.startError != null)
            {
                host.Dispose();
                throw new InvalidOperationException("The client failed to start: " + host.startError.Message, host.startError);
            }
            host.WaitIdle();
            return host;
        }

        /// <summary>The address of the .xap under the page's ClientBin/ folder, as the plug-in reports it.</summary>
        public static Uri XapAddress(Uri pageAddress)
        {
            return new Uri(pageAddress, "ClientBin/Ixrazo.Control.WEB.ClientSIL.xap");
        }

        /// <summary>Runs the action on the UI thread and waits until the loop is idle again.</summary>
        public void Invoke(Action action)
        {
            Invoke<object>(() => { action(); return null; });
        }

        /// <summary>Runs the function on the UI thread and waits until the loop is idle again (on the UI thread: runs it at once).</summary>
        public T Invoke<T>(Func<T> func)
        {
            if (Thread.CurrentThread == uiThread) return func();
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                var action = new Action(() =>
                {
                    try { result = func(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                var dispatcher = Dispatcher.Main;
                dispatcher.BeginInvoke(action);
                var until = DateTime.UtcNow.AddSeconds(30);
                while (!done.Wait(50))
                {
                    if (DateTime.UtcNow > until) throw new TimeoutException("The UI thread did not run the action.");
                    // The page reloaded before running it: the reloaded page runs it.
                    if (dispatcher.IsShutDown && !done.IsSet)
                    {
                        dispatcher = Dispatcher.Main;
                        dispatcher.BeginInvoke(action);
                    }
                }
            }
            if (error != null) throw new InvalidOperationException("The action failed on the UI thread: " + error.Message, error);
            WaitIdle();
            return result;
        }

        /// <summary>Waits until no work is queued or running on the UI thread and no message has reached the client for a short quiet time.</summary>
        public void WaitIdle(int timeoutMs = 20000)
        {
            var until = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (DateTime.UtcNow < until)
            {
                lock (gate)
                {
                    if (!busy && pendingNavigation == null && Dispatcher.Main.PendingCount == 0
                        && InProcessServiceHost.PendingMessages == 0
                        && (DateTime.UtcNow - InProcessServiceHost.LastDeliveryUtc).TotalMilliseconds >= QUIET_MS
                        && (DateTime.UtcNow - lastWorkUtc).TotalMilliseconds >= QUIET_MS)
                        return;
                }
                Thread.Sleep(10);
            }
            throw new TimeoutException("The UI loop did not become idle.");
        }

        /// <summary>What would be on screen: the page's visual tree, the open windows and the message boxes shown.</summary>
        public string Screen()
        {
            if (Thread.CurrentThread == uiThread) return ScreenText();
            return Invoke(() => ScreenText());
        }

        private string ScreenText()
        {
            {
                var sb = new StringBuilder();
                sb.AppendLine("== " + PageAddress);
                if (App != null && App.RootVisual != null) Print(sb, App.RootVisual, 0);
                foreach (var w in ChildWindow.OpenWindows.ToArray())
                {
                    sb.AppendLine("-- window");
                    Print(sb, w, 0);
                }
                foreach (var m in MessageBox.Shown.ToArray()) sb.AppendLine("-- message box: " + m);
                return sb.ToString();
            }
        }

        private static void Print(StringBuilder sb, DependencyObject element, int depth)
        {
            var fe = element as FrameworkElement;
            var line = new StringBuilder(new string(' ', depth * 2)).Append(element.GetType().Name);
            if (fe != null && !string.IsNullOrEmpty(fe.Name)) line.Append(" #").Append(fe.Name);
            string text = TextOf(element);
            if (!string.IsNullOrEmpty(text)) line.Append(" \"").Append(text.Replace("\n", " ")).Append('"');
            var ui = element as UIElement;
            if (ui != null && ui.Visibility != Visibility.Visible)
            {
                sb.AppendLine(line.Append(" (collapsed)").ToString());
                return;
            }
            var tab = element as TabItem;
            if (tab != null && tab.IsSelected) line.Append(" (selected)");
            sb.AppendLine(line.ToString());
            int n = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < n; i++) Print(sb, VisualTreeHelper.GetChild(element, i), depth + 1);
        }

        private static string TextOf(DependencyObject element)
        {
            if (element is TextBlock) return ((TextBlock)element).Text;
            if (element is TextBox) return ((TextBox)element).Text;
            var h = element as HeaderedContentControl;
            if (h != null && h.Header is string) return (string)h.Header;
            var c = element as ContentControl;
            if (c != null && (c.Content is string || c.Content is ValueType)) return c.Content.ToString();
            var cw = element as ChildWindow;
            if (cw != null && cw.Title != null) return cw.Title.ToString();
            return null;
        }

        private void Loop()
        {
            try
            {
                StartPage();
            }
            catch (Exception ex)
            {
                startError = ex;
            }
            finally
            {
                started.Set();
            }
            bool changed = true;
            while (!stopping)
            {
                Uri navigation;
                lock (gate) { navigation = pendingNavigation; }
                if (navigation != null)
                {
                    ReloadPage(navigation);
                    changed = true;
                    continue;
                }
                lock (gate) busy = true;
                bool ran = Dispatcher.Main.RunPending();
                lock (gate)
                {
                    busy = false;
                    if (ran) lastWorkUtc = DateTime.UtcNow;
                }
                changed |= ran;
                if (!Dispatcher.Main.WaitForWork(QUIET_MS) && changed && Idle != null)
                {
                    changed = false;
                    try { Idle(this); } catch (Exception ex) { Console.Error.WriteLine("Host: " + ex); }
                }
            }
            // The page unloads on its own thread, so that what its closed connections still
            // report stays with it.
            Dispatcher.Main.ShutDown();
            CloseSessions();
            Dispatcher.UnhandledException -= OnUnhandledException;
        }

        /// <summary>Starts the page on the UI thread: fresh stand-in state, the App, Startup.</summary>
        private void StartPage()
        {
            Dispatcher.ResetMain().Attach();
            Dispatcher.UnhandledException -= OnUnhandledException;
            Dispatcher.UnhandledException += OnUnhandledException;
            MessageBox.Shown.Clear();
            ChildWindow.OpenWindows.Clear();
            ContextMenu.OpenMenus.Clear();
            IsolatedStorageSettings.StorageFolder = StorageFolder;
            HtmlPage.IsEnabled = !Application.StartsOutOfBrowser;
            HtmlPage.SetPageAddress(PageAddress);
            HtmlPage.Navigated = OnNavigated;
            InProcessServiceHost.CallerGone = () => Dispatcher.Main.IsShutDown;
            ServerStandIn.Register(PageAddress);

            App = createApp();
            App.Host.Source = XapAddress(PageAddress);
            App.RaiseStartup(new StartupEventArgs(new Dictionary<string, string>()));
        }

        /// <summary>The page's connections to the server end with the page.</summary>
        private static void CloseSessions()
        {
            foreach (var session in InProcessServiceHost.Sessions.ToArray())
            {
                try { session.Close(); } catch (Exception ex) { Console.Error.WriteLine("Host: " + ex.Message); }
            }
        }

        private void ReloadPage(Uri address)
        {
            lock (gate)
            {
                pendingNavigation = null;
                busy = true;
            }
            try { App.RaiseExit(); } catch (Exception ex) { Console.Error.WriteLine("Host: " + ex.Message); }
            Dispatcher.Main.ShutDown();
            CloseSessions();
            PageAddress = address;
            Application.StartsOutOfBrowser = false;
            StartPage();
            lock (gate)
            {
                busy = false;
                lastWorkUtc = DateTime.UtcNow;
            }
        }

        /// <summary>The page navigates itself (a reload to the login page): the browser loads that address anew.</summary>
        private void OnNavigated(Uri address, string target)
        {
            if (address == null || (target != null && target != "_self")) return;
            var absolute = address.IsAbsoluteUri ? address : new Uri(PageAddress, address);
            if (absolute.Host != PageAddress.Host) return;
            lock (gate) pendingNavigation = absolute;
        }

        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var ex = (Exception)e.ExceptionObject;
            if (App == null || !App.RaiseUnhandledException(ex)) Console.Error.WriteLine("Unhandled exception: " + ex);
        }

        public void Dispose()
        {
            if (stopping) return;
            stopping = true;
            Dispatcher.Main.BeginInvoke(new Action(() => { }));
            if (Thread.CurrentThread != uiThread && uiThread.IsAlive) uiThread.Join(5000);
            ServerStandIn.Unregister(PageAddress);
        }
    }
}
