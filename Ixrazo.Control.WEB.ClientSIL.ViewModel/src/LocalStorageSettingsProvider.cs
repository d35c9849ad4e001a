/*
 * Keeps client settings and per-device configurations in isolated storage. Flags and choices go
 * straight into the application settings dictionary under fixed keys, while the user name and
 * password pass through the 128-bit crypto provider and are stored as Base64 text. Per-device
 * configurations are serialized one file per device under a directory built from the user's ID and
 * name, and are loaded back together by a serializer that knows the same derived config types.
 * Settings access is serialized on a private lock object and file access on the storage wrapper
 * itself, and the space check asks the user through the GUI services before doubling the quota.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class LocalStorageSettingsProvider : ILocalStorageSettingsProvider
    {
        #region Constants

        /// <summary>
        /// These are keys in the application settings dictionary; the last two instead name the
        /// root directory and the file extension for per-device config files.
        /// </summary>
        public const string REMEMBER_USER_LOGIN = "REMEMBER_USER_LOGIN";

        public const string USER_NAME = "USER_NAME";

        public const string USER_PASSWORD = "USER_PASSWORD";

        public const string USER_SELECTED_LANGUAGE = "USER_SELECTED_LANGUAGE";

        public const string CLIENT_MODE = "CLIENT_MODE";

        public const string WATCHED_DEVICE_EXTENDED_CONFIG_STORAGE_ROOT = "WDECROOT";

        public const string WATCHED_DEVICE_EXTENDED_CONFIG_FILE_EXTENSION = "WDEC";

        #endregion

        #region Fields

        /// <summary>
        /// Taken from the storage wrapper in the constructor; every setting property reads and
        /// writes this dictionary directly.
        /// </summary>
        IsolatedStorageSettings appSettings;

        IIsolatedStorageFile isolatedStorageFile;

        ISilViewModelGuiServices clientGuiServices;

        ICryptoProvider128bit cryptoProvider;

        /// <summary>
        /// Guards appSettings. Properties take it and then call the encrypted helpers, which take
        /// it again; Monitor locks allow this re-entry on the same thread.
        /// </summary>
        readonly Object syncObj = new Object();

        /// <summary>
        /// Passed with iv to every EncryptText and DecryptText call; both calls must receive the
        /// same pair for stored values to round-trip.
        /// </summary>
        byte[] ck = new byte[] {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };

        byte[] iv = new byte[] {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };
        #endregion

        #region Private methods

        /// <summary>
        /// Returns String.Empty in three cases the caller cannot tell apart: the key is absent, the
        /// stored string is empty, or Base64 decoding or decryption throws. Otherwise the stored
        /// Base64 text is turned back into bytes and decrypted with ck and iv.
        /// </summary>
        private string GetEncryptedStringValue(string extValueName)
        {
            String encVal;

            lock (syncObj)
            {
                if (appSettings.Contains(extValueName))
                {
                    encVal = (String)appSettings[extValueName];

                    if (encVal.Length > 0)
                    {
                        try
                        {
                            return cryptoProvider.DecryptText(Convert.FromBase64String(encVal), ck, iv);
                        }
                        catch
                        {
                            return String.Empty;
                        }
                    }
                    else
                    {
                        return String.Empty;
                    }
                }
                else
                {
                    return String.Empty;
                }
            }            
        }

        /// <summary>
        /// Null or empty input removes the key instead of encrypting nothing, so a later read takes
        /// the absent-key branch and returns String.Empty, which matches what was written.
        /// </summary>
        private void SetEncryptedStringValue(string extValueName, string extValue)
        {
            lock (syncObj)
            {
                if (extValue != null && extValue.Length > 0)
                {
                    appSettings[extValueName] = Convert.ToBase64String(cryptoProvider.EncryptText(extValue, ck, iv));
                }
                else
                {
                    appSettings.Remove(extValueName);
                }
            }
        }
        #endregion

        #region Events handling

        /// <summary>
        /// Callback for the quota question. Only a Yes answer grows storage, and it doubles the
        /// current quota, so a 1 MB quota becomes 2 MB.
        /// </summary>
        private void onIncreaseLocalStorageQuotaQuestionMessageBoxClosed(MessageBoxResult extUserResult)
        {
            if (extUserResult == MessageBoxResult.Yes)
            {
                isolatedStorageFile.IncreaseQuotaTo(2 * isolatedStorageFile.Quota);
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// All three dependencies are required. The settings dictionary is taken from the storage
        /// wrapper once, here, and reused for the object's lifetime.
        /// </summary>
        public LocalStorageSettingsProvider(ICryptoProvider128bit extCryptoProvider, IIsolatedStorageFile extIsolatedStorageFile, ISilViewModelGuiServices extClientGuiServices)
        {
            if (extCryptoProvider == null)
            {
                throw new ArgumentNullException("extCryptoProvider");
            }
            if (extIsolatedStorageFile == null)
            {
                throw new ArgumentNullException("extIsolatedStorageFile");
            }
            if (extClientGuiServices == null)
            {
                throw new ArgumentNullException("extClientGuiServices");
            }

            cryptoProvider = extCryptoProvider;

            isolatedStorageFile = extIsolatedStorageFile;

            clientGuiServices = extClientGuiServices;

            appSettings = extIsolatedStorageFile.ApplicationSettings;
        }
        #endregion

        #region Properties

        public bool RememberUserLogin
        {
            get
            {
                lock (syncObj)
                {
                    if (appSettings.Contains(LocalStorageSettingsProvider.REMEMBER_USER_LOGIN))
                    {
                        // The stored object is unboxed as bool, so a value of another type under
                        // this key would throw InvalidCastException.
                        return (bool)appSettings[LocalStorageSettingsProvider.REMEMBER_USER_LOGIN];
                    }
                    else
                    {
                        // An unset flag reads as false, so login is not remembered until the flag
                        // is set.
                        return false;
                    }
                }
            }
            set
            {
                lock (syncObj)
                {
                    appSettings[LocalStorageSettingsProvider.REMEMBER_USER_LOGIN] = value;                   
                }
            }
        }

        public string UserName
        {            
            get
            {
                lock (syncObj)
                {
                    return GetEncryptedStringValue(LocalStorageSettingsProvider.USER_NAME);
                }
            }
            set
            {                
                lock (syncObj)
                {
                    SetEncryptedStringValue(LocalStorageSettingsProvider.USER_NAME, value);
                }
            }
        }

        public string UserPassword
        {
            get
            {
                lock (syncObj)
                {
                    return GetEncryptedStringValue(LocalStorageSettingsProvider.USER_PASSWORD);
                }
            }
            set
            {                
                lock (syncObj)
                {
                    SetEncryptedStringValue(LocalStorageSettingsProvider.USER_PASSWORD, value);
                }
            }
        }

        public SupportedLanguages UserSelectedLanguage
        {
            get
            {
                lock (syncObj)
                {
                    if (appSettings.Contains(LocalStorageSettingsProvider.USER_SELECTED_LANGUAGE))
                    {
                        return (SupportedLanguages)appSettings[LocalStorageSettingsProvider.USER_SELECTED_LANGUAGE];
                    }
                    else
                    {
                        // With no stored choice, the language falls back to English.
                        return SupportedLanguages.English;
                    }                   
                }
            }
            set
            {
                lock (syncObj)
                {
                    appSettings[LocalStorageSettingsProvider.USER_SELECTED_LANGUAGE] = value;
                }
            }
        }

        public ClientModes? ClientMode
        {
            get
            {
                lock (syncObj)
                {

                    if (appSettings.Contains(LocalStorageSettingsProvider.CLIENT_MODE))
                    {
                        // A null written by the setter is stored under the key and casts back to
                        // null, so it reads the same as an absent key.
                        return (ClientModes?)appSettings[LocalStorageSettingsProvider.CLIENT_MODE];
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                lock (syncObj)
                {
                    appSettings[LocalStorageSettingsProvider.CLIENT_MODE] = value;
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Prompts when free space has fallen below the space already used. For example, 600 KB
        /// used with 400 KB free prompts, while 300 KB used with 700 KB free does not. The quota
        /// grows only later, in the callback, if the user answers Yes.
        /// </summary>
        public void CheckAvailableSpace()
        {
            if (isolatedStorageFile.IsEnabled)
            {
                if (isolatedStorageFile.AvailableFreeSpace < isolatedStorageFile.UsedSize)
                {
                    clientGuiServices.MessageBoxPopUpQuestion(Catalog.Msg_IncreaseLocalStorageQuotaQuestion, MessageBoxResult.Yes, onIncreaseLocalStorageQuotaQuestionMessageBoxClosed);
                }
            }
            else
            {
                // If isolated storage is disabled, the user is only informed; no quota request is
                // made.
                clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_LocalStorageIsntEnabled);
            }
        }

        static string MakeUsetWatchedDeviceExtendedConfigStorageDirPath(WebUser extUser)
        {
            // Builds a path relative to the storage root. For example, ID 7 and name "ops" give
            // WDECROOT combined with "7_ops". The name enters the path unchanged.
            return Path.Combine(LocalStorageSettingsProvider.WATCHED_DEVICE_EXTENDED_CONFIG_STORAGE_ROOT, extUser.ID + "_" + extUser.Name);
        }

        /// <summary>
        /// Creates the user's directory if it is missing and returns its path. Load and save both
        /// call this first, so neither works against a missing directory.
        /// </summary>
        public string CheckAndCreateWatchedDeviceExtendedConfigStorage(WebUser extUser)
        {
            string usetWatchedDeviceExtendedConfigStorageDirPath = MakeUsetWatchedDeviceExtendedConfigStorageDirPath(extUser);
            if (!isolatedStorageFile.DirectoryExists(usetWatchedDeviceExtendedConfigStorageDirPath))
            {
                isolatedStorageFile.CreateDirectory(usetWatchedDeviceExtendedConfigStorageDirPath);
            }
            return usetWatchedDeviceExtendedConfigStorageDirPath;
        }

        public WatchedDeviceExtendedConfig[] LoadWatchedDeviceExtendedConfigurations(WebUser extUser)
        {
            string usetWatchedDeviceExtendedConfigStorageDirPath = CheckAndCreateWatchedDeviceExtendedConfigStorage(extUser);

            // The pattern keeps only files with the WDEC extension. Each result is joined to the
            // directory again below, so the code treats the results as bare file names.
            string[] watchedDeviceExtendedConfigStorageFilesPathList = isolatedStorageFile.GetFileNames(Path.Combine(usetWatchedDeviceExtendedConfigStorageDirPath, "*." + WATCHED_DEVICE_EXTENDED_CONFIG_FILE_EXTENSION));

            List<WatchedDeviceExtendedConfig> watchedDeviceExtendedConfigList = new List<WatchedDeviceExtendedConfig>(watchedDeviceExtendedConfigStorageFilesPathList.Length);

            // The known-types list lets the serializer read the derived config classes. It must
            // match the list in SaveWatchedDeviceExtendedConfig; otherwise files holding an
            // unlisted subclass fail to load and are deleted below.
            DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(WatchedDeviceExtendedConfig), new Type[]
                {
                typeof(SXMWatchedDeviceExtendedConfig),
                typeof(LevelWatchedDeviceExtendedConfig),
                typeof(CytedorWatchedDeviceExtendedConfig),
                typeof(UniversalWatchedDeviceExtendedConfig)
                });

            foreach (string cfgFilePath in watchedDeviceExtendedConfigStorageFilesPathList)
            {
                try
                {
                    // Locks on the storage wrapper, the same object the save method locks, so
                    // reading a file cannot overlap writing one. This lock is separate from
                    // syncObj.
                    lock (isolatedStorageFile)
                    {
                        using (Stream readStream = isolatedStorageFile.OpenFile(Path.Combine(usetWatchedDeviceExtendedConfigStorageDirPath, cfgFilePath), FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            WatchedDeviceExtendedConfig wdec = (WatchedDeviceExtendedConfig)dataContractSerializer.ReadObject(readStream);

                            readStream.Close();

                            watchedDeviceExtendedConfigList.Add(wdec);
                        }
                    }
                }
                catch
                {
                    // A file that cannot be opened or deserialized is deleted so it does not fail
                    // again on the next load. A failing delete is ignored and the loop moves on,
                    // so one bad file never stops the rest from loading.
                    try
                    {
                        isolatedStorageFile.DeleteFile(Path.Combine(usetWatchedDeviceExtendedConfigStorageDirPath, cfgFilePath));
                    }
                    catch
                    {
                    }
                }
            }            

            return watchedDeviceExtendedConfigList.ToArray();
        }

        public void SaveWatchedDeviceExtendedConfig(WatchedDeviceExtendedConfig extCfg, WebUser extUser)
        {
            string usetWatchedDeviceExtendedConfigStorageDirPath = CheckAndCreateWatchedDeviceExtendedConfigStorage(extUser);

            // Each device gets one file named by its DeviceID; device 42, for example, is saved as
            // 42.WDEC inside the user's directory.
            string fullWatchedDeviceExtendedConfigFilePath = Path.Combine(usetWatchedDeviceExtendedConfigStorageDirPath, extCfg.DeviceID.ToString() + "." + WATCHED_DEVICE_EXTENDED_CONFIG_FILE_EXTENSION);

            lock (isolatedStorageFile)
            {
                // FileMode.Create truncates an existing file, so saving the same device again
                // replaces its earlier config.
                using (Stream writeStream = isolatedStorageFile.OpenFile(fullWatchedDeviceExtendedConfigFilePath, FileMode.Create, FileAccess.Write, FileShare.Write))
                {
                    // Must list the same derived types as the loader, so every subclass written
                    // here can be read back.
                    DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(WatchedDeviceExtendedConfig), new Type[]
                    {
                    typeof(SXMWatchedDeviceExtendedConfig),
                    typeof(LevelWatchedDeviceExtendedConfig),
                    typeof(CytedorWatchedDeviceExtendedConfig),
                    typeof(UniversalWatchedDeviceExtendedConfig)
                    });

                    dataContractSerializer.WriteObject(writeStream, extCfg);

                    writeStream.Close();
                }
            }            
        }
        #endregion

    }
}
