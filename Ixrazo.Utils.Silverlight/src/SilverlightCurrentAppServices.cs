using System;
using System.Windows;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// The services of the running Silverlight application (Application.Current): out-of-browser
    /// state, installation, update check and the out-of-browser main window.
    /// </summary>
    public class SilverlightCurrentAppServices : ISilverlightCurrentAppServices
    {
        #region oob & other

        public bool IsRunningOutOfBrowser
        {
            get { return Application.Current.IsRunningOutOfBrowser; }
        }

        /// <summary>
        /// Asks for the out-of-browser installation; the result comes through InstallStateChanged.
        /// </summary>
        public bool InstallOOB()
        {
            return Application.Current.Install();
        }

        public InstallState InstallState
        {
            get { return Application.Current.InstallState; }
        }

        public event EventHandler InstallStateChanged
        {
            add { Application.Current.InstallStateChanged += value; }
            remove { Application.Current.InstallStateChanged -= value; }
        }

        public event CheckAndDownloadUpdateCompletedEventHandler CheckAndDownloadUpdateCompleted
        {
            add { Application.Current.CheckAndDownloadUpdateCompleted += value; }
            remove { Application.Current.CheckAndDownloadUpdateCompleted -= value; }
        }

        public void CheckAndDownloadUpdateAsync()
        {
            Application.Current.CheckAndDownloadUpdateAsync();
        }

        #endregion

        #region Window

        /// <summary>
        /// The main window exists only out of browser; the callers ask IsRunningOutOfBrowser
        /// first.
        /// </summary>
        public string MainWindowTitle
        {
            get { return Application.Current.MainWindow.Title; }
            set { Application.Current.MainWindow.Title = value; }
        }

        public WindowState MainWindowState
        {
            get { return Application.Current.MainWindow.WindowState; }
            set { Application.Current.MainWindow.WindowState = value; }
        }

        public void CloseMainWindow()
        {
            Application.Current.MainWindow.Close();
        }

        #endregion
    }
}
