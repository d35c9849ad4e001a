/*
 * Every storage member forwards to the application's user-scoped isolated store, which the Store
 * property opens on first use and caches in the store field for the life of the wrapper. The size,
 * quota and file calls all go through Store. IsEnabled and ApplicationSettings read static members
 * instead, so asking whether storage is enabled or reading settings does not open the store.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// The application's isolated storage (the user's store of this application) and its
    /// settings, behind IIsolatedStorageFile so that callers can be tested without it.
    /// </summary>
    public class IsolatedStorageFileWrapper : IIsolatedStorageFile
    {
        /// <summary>
        /// Null until the first read of Store; after that, every call on this wrapper uses the same
        /// store object.
        /// </summary>
        private IsolatedStorageFile store;

        /// <summary>
        /// Opened at the first use, so that merely making the wrapper touches no storage.
        /// </summary>
        private IsolatedStorageFile Store
        {
            get
            {
                // The null check means the store is opened once, and later reads return the cached
                // object.
                if (store == null)
                    store = IsolatedStorageFile.GetUserStoreForApplication();

                return store;
            }
        }

        public Int64 AvailableFreeSpace
        {
            get { return Store.AvailableFreeSpace; }
        }

        public Int64 UsedSize
        {
            get { return Store.UsedSize; }
        }

        public Int64 Quota
        {
            get { return Store.Quota; }
        }

        /// <summary>
        /// The store's answer is passed through unchanged: false means the larger quota was not
        /// granted.
        /// </summary>
        public Boolean IncreaseQuotaTo(Int64 extRequestedQuota)
        {
            return Store.IncreaseQuotaTo(extRequestedQuota);
        }

        public Boolean IsEnabled
        {
            // This is a static read, so it works before the store is opened and does not open it.
            get { return IsolatedStorageFile.IsEnabled; }
        }

        public Boolean DirectoryExists(String extStoregeDir)
        {
            return Store.DirectoryExists(extStoregeDir);
        }

        public void CreateDirectory(String extStoregeDir)
        {
            Store.CreateDirectory(extStoregeDir);
        }

        public String[] GetFileNames(String extSearchPattern)
        {
            return Store.GetFileNames(extSearchPattern);
        }

        public Stream OpenFile(String extFilePath, FileMode extMode, FileAccess extAccess, FileShare extShare)
        {
            return Store.OpenFile(extFilePath, extMode, extAccess, extShare);
        }

        public void DeleteFile(String extFilePath)
        {
            Store.DeleteFile(extFilePath);
        }

        /// <summary>
        /// These are the application-wide settings, separate from the store field; values written
        /// here are kept only once the settings are saved.
        /// </summary>
        public IsolatedStorageSettings ApplicationSettings
        {
            get { return IsolatedStorageSettings.ApplicationSettings; }
        }
    }
}
