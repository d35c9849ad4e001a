// Stand-in for the server's drivers area of WebUIServices: the rides-book drivers of the user's
// account (its own and those of the users above it).
using System.Linq;

using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        public RidesBookDriver[] GetAllDrivers()
        {
            lock (Data.SyncRoot)
                return Data.DriversOf(RequireUser()).ToArray();
        }
    }
}
