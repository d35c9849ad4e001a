/*
 * Puts isolated storage behind an interface: space and quota figures, a quota increase with a
 * Boolean result, an enabled flag, directory and file operations, and the application settings
 * store.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;

namespace Ixrazo.Utils.Silverlight.Interface
{
    public interface IIsolatedStorageFile
    {
        Int64 AvailableFreeSpace { get; }
        Int64 UsedSize { get; }
        Int64 Quota { get; }
        Boolean IncreaseQuotaTo(Int64 extRequestedQuota);
        Boolean IsEnabled{ get; }
        Boolean DirectoryExists(String extStoregeDir);
        void CreateDirectory(String extStoregeDir);
        String[] GetFileNames(String extSearchPattern);
        Stream OpenFile(String extFilePath, FileMode extMode, FileAccess extAccess, FileShare extShare);
        void DeleteFile(String extFilePath);
        IsolatedStorageSettings ApplicationSettings { get; }
    }
}
