/*
 * Declares locally stored client settings: remembered login, credentials, language and an optional
 * client mode. It also covers per-user storage and the loading and saving of extended device
 * configurations.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface ILocalStorageSettingsProvider
    {
        //----------------------------------------------------------------------
        void CheckAvailableSpace();

        bool RememberUserLogin { get; set; }
        string UserName { get; set; }
        string UserPassword { get; set; }
        SupportedLanguages UserSelectedLanguage { get; set; }

        /// <summary>
        /// Nullable, so an unset mode can be told apart from any stored value.
        /// </summary>
        ClientModes? ClientMode { get; set; }

        string CheckAndCreateWatchedDeviceExtendedConfigStorage(WebUser extUser);

        WatchedDeviceExtendedConfig[] LoadWatchedDeviceExtendedConfigurations(WebUser extUser);

        void SaveWatchedDeviceExtendedConfig(WatchedDeviceExtendedConfig extCfg, WebUser extUser);
    }
}
