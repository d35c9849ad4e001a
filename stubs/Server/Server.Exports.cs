// Stand-in for the server's automatic-exports area of WebUIServices: the user's automatic export
// settings and the files they wrote (the config page loads both after each login; the files are
// then fetched from Download.ashx, DownloadHandler).
using System.Linq;

using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        static readonly UserPermision[] AutomaticExportPermissions = { UserPermision.AutomaticExport, UserPermision.AutoDataExport };

        public AutomaticExportItem[] ReadAllAutomaticExportItems()
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(AutomaticExportPermissions);
                return Data.AutomaticExportItems.Where(i => i.UserID == user.ID).ToArray();
            }
        }

        /// <summary>The files that the user's automatic exports wrote, newest first.</summary>
        public AutomaticallyExportedFileInfo[] GetAutomaticallyExportedFilesInfo()
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(AutomaticExportPermissions);
                return Data.ExportedFiles
                    .Where(f => f.Automatic && f.UserID == user.ID)
                    .OrderByDescending(f => f.ExportTime)
                    .Select(f => new AutomaticallyExportedFileInfo(f.FileName, f.ExportTime))
                    .ToArray();
            }
        }
    }
}
