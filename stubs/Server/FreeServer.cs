// Stand-in for the server's IWebUIServicesFree service (no login needed): the version of the
// client that the server offers, which the login page compares with its own.
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Host;

namespace Ixrazo.Server.StandIn
{
    public sealed class FreeServer
    {
        public VersionInfo GetVersion()
        {
            ServerData data = ServerStandIn.Data;
            lock (data.SyncRoot)
            {
                VersionInfo v = data.ClientVersion ?? ServerDataFile.ServedClientVersion();
                return new VersionInfo { Major = v.Major, Minor = v.Minor, Build = v.Build, Revision = v.Revision };
            }
        }
    }
}
