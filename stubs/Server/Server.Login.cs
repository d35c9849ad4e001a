// Stand-in for the server's login area of WebUIServices: Login (the credentials that came with
// the message, checked against the data), Logout and the keep-alive ServerConnectionTest. After a
// login the server pushes what the client waits for: each of the user's vehicles by DeviceChanged
// and the user's routes by AllGuardedRoutesForUser.
using System;
using System.Linq;

using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        /// <summary>
        /// True and the user when the name and password that came with the message are a user's
        /// and the user may log in now; false (and no user) otherwise.
        /// </summary>
        public bool Login(out WebUser extUser)
        {
            extUser = null;
            WatchedDevice[] devices;
            GuardedRouteData[] routes = null;
            lock (Data.SyncRoot)
            {
                ServerAccount account = CallingAccount();
                if (account == null)
                {
                    Session.LogOut();
                    return false;
                }
                WebUser user = account.User;
                Session.LogIn(user.ID);
                extUser = user;
                devices = Data.DevicesOf(user).ToArray();
                if (MayReadRoutes(user))
                    routes = Data.OwnedAndSharedRoutesOf(user).ToArray();
            }
            foreach (WatchedDevice device in devices)
            {
                WatchedDevice d = device;
                Session.Push(cb => cb.DeviceChanged(d));
            }
            if (routes != null)
                Session.Push(cb => cb.AllGuardedRoutesForUser(routes));
            return true;
        }

        /// <summary>Ends the login of this session (no more pushes to it); true when someone was logged in on it.</summary>
        public bool Logout()
        {
            lock (Data.SyncRoot)
                RequireUser();
            bool was = Session.LoggedIn;
            Session.LogOut();
            return was;
        }

        /// <summary>The client's keep-alive: true while its credentials are valid (else a GeneralFault).</summary>
        public bool ServerConnectionTest()
        {
            lock (Data.SyncRoot)
                RequireUser();
            return true;
        }
    }
}
