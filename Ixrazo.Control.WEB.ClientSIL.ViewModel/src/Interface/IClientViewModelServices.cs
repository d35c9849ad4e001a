/*
 * Declares the shared services that view models draw on: server access, cached device lookups,
 * configuration and storage providers, login and client mode state, and change events for devices
 * and the current user.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IClientViewModelServices
    {
        //----------------------------------------------------------------------

        #region services

        //interfaces
        IServerServices Server { get; }
        IServerFreeServices ServerFree { get; }

        #endregion

        #region cashed collections

        /// <summary>
        /// GetDevices returns the whole cached array, while GetDevice looks up a single device by
        /// its Guid.
        /// </summary>
        WatchedDevice[] GetDevices();
        WatchedDevice GetDevice(Guid extDeviceID);

        #endregion

        #region data providers

        IDriversConfigProvider DriversConfig { get; }
        ILocalStorageSettingsProvider LocalStorage { get; }
        IWatchedDeviceExtendedConfigProvider WatchedDeviceExtendedConfigProvider { get; }

        #endregion

        #region UI services


        IExternalWebBrowser ExternalWebBrowser { get; }

        #endregion

        #region actions

        void ReloadToLoginPage(LoginModes extRequestedLoginMode);
        ClientModes ClientMode { get; set; }
        LoginModes LoginMode { get; set; }

        string InitialUserName { get; set; }
        string InitialUserPassword { get; set; }
        bool InitialAutoLogin { get; set; }
        bool OOBEnabled { get; set; }

        #endregion

        #region events

        /// <summary>
        /// Raised for changes to the device list itself, separate from the per-device change and
        /// received-event notifications below.
        /// </summary>
        event System.Collections.Specialized.NotifyCollectionChangedEventHandler OnWatchedDevicesListChange;

        event Action<WatchedDevice> OnWatchedDeviceChanged;
        event Action<WatchedDevice, WatchedDeviceRxEvent> OnNewWatchedDeviceRxEventReceived;

        event Action<WebUser> OnCurrentUserChanged;

        #endregion

        #region others

        /// <summary>
        /// Compares the given version with the current one, returns whether the given one is newer,
        /// and hands the current version back through the out parameter.
        /// </summary>
        bool NewerVersionAvailable(VersionInfo extNewVersion, out VersionInfo extCurrentVersion);

        #endregion
    }
}
