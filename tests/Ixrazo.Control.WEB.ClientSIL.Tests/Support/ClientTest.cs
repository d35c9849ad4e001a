using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Autofac;
using Ixrazo.Control.WEB.ClientSIL;
using Ixrazo.Host;
using Xunit;

// Tests that start the program share the one UI dispatcher and the stand-ins' static state: run
// them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixrazo.Control.WEB.ClientSIL.Tests
{
    /// <summary>
    /// Base of the tests that start the program through the Host as a user does: each test gets a
    /// fresh start with fresh server data and its own local storage.
    /// </summary>
    public abstract class ClientTest : IDisposable
    {
        public const string ANNA = "USER=anna&PASSWORD=anna123&AUTOLOGIN";

        private readonly string storage = Path.Combine(Path.GetTempPath(), "Ixrazo.ClientSIL.Tests", Guid.NewGuid().ToString("N"));

        protected ClientHost Host { get; private set; }

        /// <summary>Starts the program at http://localhost/ with the given query string.</summary>
        protected ClientHost Start(string query = ANNA, bool outOfBrowser = false, bool freshData = true)
        {
            if (freshData) ServerStandIn.ResetData();
            MessageBox.Responder = null;
            OpenFileDialog.ChooseFiles = null;
            SaveFileDialog.ChooseFile = null;
            Host = ClientHost.Start("http://localhost/" + (string.IsNullOrEmpty(query) ? "" : "?" + query), () => new App(), storage, outOfBrowser);
            return Host;
        }

        /// <summary>The instance the program's container gives for T (the same singletons the program uses).</summary>
        protected T Resolve<T>()
        {
            var field = typeof(App).GetField("iocContainer", BindingFlags.Instance | BindingFlags.NonPublic);
            var container = (IContainer)field.GetValue(Host.App);
            return Host.Invoke(() => container.Resolve<T>());
        }

        /// <summary>Runs the action on the UI thread as a click would, and waits until the program is idle.</summary>
        protected void Do(Action action)
        {
            Host.Invoke(action);
        }

        protected T Get<T>(Func<T> read)
        {
            return Host.Invoke(read);
        }

        /// <summary>The topmost open dialog window, if any.</summary>
        protected ChildWindow TopWindow()
        {
            return Get(() => ChildWindow.OpenWindows.Count == 0 ? null : ChildWindow.OpenWindows[ChildWindow.OpenWindows.Count - 1]);
        }

        /// <summary>
        /// The topmost open dialog window, waiting up to 10 s for one: what start-up began (anna's
        /// login, the passed service appointment's notice) can go on after the loop went idle.
        /// </summary>
        protected ChildWindow AwaitWindow()
        {
            for (int i = 0; i < 200 && TopWindow() == null; i++) System.Threading.Thread.Sleep(50);
            return TopWindow();
        }

        public void Dispose()
        {
            if (Host != null) Host.Dispose();
            try { Directory.Delete(storage, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
