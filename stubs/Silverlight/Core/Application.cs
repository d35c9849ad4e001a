// Stand-in for Silverlight's Application, Deployment and the plug-in host object: the host program
// (stubs/Host) creates the App, sets the page address and raises Startup; RootVisual loads the tree.
using System;
using System.IO;
using System.Windows.Interop;
using System.Windows.Resources;
using System.Windows.Threading;

namespace System.Windows
{
    public class Application
    {
        private UIElement rootVisual;
        private ResourceDictionary resources;

        public Application()
        {
            Current = this;
            Host = new SilverlightHost();
            IsRunningOutOfBrowser = StartsOutOfBrowser;
        }

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; private set; }

        public ResourceDictionary Resources
        {
            get { return resources ?? (resources = new ResourceDictionary()); }
            set { resources = value; }
        }

        /// <summary>The page's root element; setting it puts its tree on the screen (Loaded fires).</summary>
        public UIElement RootVisual
        {
            get { return rootVisual; }
            set
            {
                if (rootVisual != null) return; // Silverlight sets it once
                rootVisual = value;
                var fe = value as FrameworkElement;
                if (fe != null) fe.RaiseLoadedTree();
            }
        }

        public bool IsRunningOutOfBrowser { get; set; }

        /// <summary>Host: whether the next application created runs out of browser.</summary>
        public static bool StartsOutOfBrowser { get; set; }

        /// <summary>The out-of-browser window (title, state, Close); kept, not shown.</summary>
        public Window MainWindow { get; } = new Window();

        public InstallState InstallState { get; set; }

        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public event CheckAndDownloadUpdateCompletedEventHandler CheckAndDownloadUpdateCompleted;
        public event EventHandler InstallStateChanged;

        /// <summary>Host: raises Startup with the page's init parameters.</summary>
        public void RaiseStartup(StartupEventArgs e)
        {
            if (Startup != null) Startup(this, e);
        }

        /// <summary>Host: raises Exit when the page goes away.</summary>
        public void RaiseExit()
        {
            if (Exit != null) Exit(this, EventArgs.Empty);
        }

        /// <summary>Host: reports an exception that reached the plug-in; true if the App handled it.</summary>
        public bool RaiseUnhandledException(Exception ex)
        {
            var e = new ApplicationUnhandledExceptionEventArgs(ex, false);
            if (UnhandledException != null) UnhandledException(this, e);
            return e.Handled;
        }

        /// <summary>Out of browser: the host has no newer version to offer, so the check completes with no update.</summary>
        public void CheckAndDownloadUpdateAsync()
        {
            Dispatcher.Main.BeginInvoke(new Action(() =>
            {
                if (CheckAndDownloadUpdateCompleted != null)
                    CheckAndDownloadUpdateCompleted(this, new CheckAndDownloadUpdateCompletedEventArgs(false, null));
            }));
        }

        /// <summary>Installs out of browser: the host records it as installed and raises InstallStateChanged.</summary>
        public bool Install()
        {
            InstallState = InstallState.Installed;
            if (InstallStateChanged != null) InstallStateChanged(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Loads a XAML file embedded in the component's assembly onto the component (the XAML step's runtime part).</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            System.Windows.Xaml.XamlLoader.Load(component, resourceLocator);
        }

        /// <summary>Opens a resource of an assembly, addressed "/Assembly;component/path".</summary>
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            string s = uriResource.OriginalString.TrimStart('/');
            int i = s.IndexOf(";component/", StringComparison.OrdinalIgnoreCase);
            if (i < 0) return null;
            string asmName = s.Substring(0, i), path = s.Substring(i + ";component/".Length);
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!string.Equals(asm.GetName().Name, asmName, StringComparison.OrdinalIgnoreCase)) continue;
                Stream st = asm.GetManifestResourceStream(path);
                return st == null ? null : new StreamResourceInfo(st, null);
            }
            return null;
        }
    }

    public enum InstallState { NotInstalled, Installing, Installed, InstallFailed }

    public sealed class StartupEventArgs : EventArgs
    {
        public StartupEventArgs(System.Collections.Generic.IDictionary<string, string> initParams) { InitParams = initParams; }
        public System.Collections.Generic.IDictionary<string, string> InitParams { get; private set; }
    }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled) { ExceptionObject = ex; Handled = handled; }
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public sealed class CheckAndDownloadUpdateCompletedEventArgs : EventArgs
    {
        public CheckAndDownloadUpdateCompletedEventArgs(bool updateAvailable, Exception error) { UpdateAvailable = updateAvailable; Error = error; }
        public bool UpdateAvailable { get; private set; }
        public Exception Error { get; private set; }
    }

    public delegate void CheckAndDownloadUpdateCompletedEventHandler(object sender, CheckAndDownloadUpdateCompletedEventArgs e);

    public sealed class Deployment : DependencyObject
    {
        private static readonly Deployment current = new Deployment();
        public static Deployment Current { get { return current; } }
    }
}

namespace System.Windows.Interop
{
    public sealed class SilverlightHost
    {
        /// <summary>The address of the .xap that the page loaded; the host sets it.</summary>
        public Uri Source { get; set; }
        public System.Collections.Generic.IDictionary<string, string> InitParams { get; set; }
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public StreamResourceInfo(System.IO.Stream stream, string contentType) { Stream = stream; ContentType = contentType; }
        public System.IO.Stream Stream { get; private set; }
        public string ContentType { get; private set; }
    }
}
