/*
 * Describes the running Silverlight application's out-of-browser state, installation, update
 * checking and main window title, state and closing, so callers reach these through one interface.
 */
using System;
using System.Windows;

namespace Ixrazo.Utils.Silverlight.Interface
{
    public interface ISilverlightCurrentAppServices
    {
        #region oob & other

        bool IsRunningOutOfBrowser { get; }
        bool InstallOOB();
        System.Windows.InstallState InstallState { get; }
        event EventHandler InstallStateChanged;
        event System.Windows.CheckAndDownloadUpdateCompletedEventHandler CheckAndDownloadUpdateCompleted;
        /// <summary>
        /// The result is reported only through CheckAndDownloadUpdateCompleted, so subscribe to
        /// that event before calling this.
        /// </summary>
        void CheckAndDownloadUpdateAsync();

        #endregion

        #region Window

        string MainWindowTitle { get; set; }
        System.Windows.WindowState MainWindowState { get; set; }
        void CloseMainWindow();

        #endregion
    }
}
