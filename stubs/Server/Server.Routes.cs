// Stand-in for the server's guarded-routes area of WebUIServices: the routes the user owns and
// those shared with it by a user above it.
using System.Linq;

using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        /// <summary>The permissions that let a user read routes (as the client's GuardedRoutesDataProvider asks).</summary>
        static readonly UserPermision[] RouteReadPermissions = { UserPermision.ReadGuardedRoute, UserPermision.UpdateGuardedRoute, UserPermision.CreateGuardedRoute };

        static bool MayReadRoutes(WebUser user)
        {
            return RouteReadPermissions.Any(p => user.Permisions.Contains(p));
        }

        public GuardedRouteData[] ReadOwnedAndSharedRoutes()
        {
            lock (Data.SyncRoot)
                return Data.OwnedAndSharedRoutesOf(RequireUser(RouteReadPermissions)).ToArray();
        }
    }
}
