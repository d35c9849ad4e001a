// Stand-in for the server's WebUIServices service (the duplex service the client's
// ServerWebServicesConnector calls): one instance per client session. Each public method serves
// the operation of its name (ServiceDispatcher binds parameters by name; out parameters as the
// End method has them). The user is the one whose name and password came with the message (the
// transport carries them, as HTTPS did); a call without a valid user, or without the permission
// it needs, gets a GeneralFault. The operations live in one file per area (Server.Login.cs,
// Server.User.cs, Server.Devices.cs, ...); later operations go beside them.
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.PollingDuplex;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Host;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        public const string Msg_NotAuthenticated = "The user name or password is not valid.";
        public const string Msg_AccessDenied = "The user has no permission for this operation.";

        /// <summary>The session this instance serves.</summary>
        public ServerSession Session { get; internal set; }

        static ServerData Data
        {
            get { return ServerStandIn.Data; }
        }

        /// <summary>The account whose name and password came with the message being served, or null.</summary>
        static ServerAccount CallingAccount()
        {
            ServiceCallContext call = ServiceCallContext.Current;
            if (call == null)
                return null;
            ServerAccount account = Data.Authenticate(call.UserName, call.Password);
            return account != null && account.MayLogIn(DateTime.UtcNow) ? account : null;
        }

        /// <summary>The calling user; a GeneralFault when the credentials are not valid. Call inside lock (Data.SyncRoot).</summary>
        static WebUser RequireUser()
        {
            ServerAccount account = CallingAccount();
            if (account == null)
                throw Fault(Msg_NotAuthenticated);
            return account.User;
        }

        /// <summary>The calling user, who must hold one of the permissions; else a GeneralFault.</summary>
        static WebUser RequireUser(params UserPermision[] anyOf)
        {
            WebUser user = RequireUser();
            if (anyOf.Length > 0 && !anyOf.Any(p => user.Permisions.Contains(p)))
                throw Fault(Msg_AccessDenied);
            return user;
        }

        /// <summary>The calling user, who must see the vehicle; else a GeneralFault.</summary>
        static WatchedDevice RequireDevice(WebUser user, Guid deviceID)
        {
            WatchedDevice device = Data.FindDevice(deviceID);
            if (device == null || !Data.UserSeesDevice(user, deviceID))
                throw Fault(Msg_AccessDenied);
            return device;
        }

        /// <summary>The fault the operations declare: the client gets FaultException&lt;GeneralFault&gt; with this reason.</summary>
        public static FaultException<GeneralFault> Fault(string reason)
        {
            return new FaultException<GeneralFault>(new GeneralFault(), new FaultReason(reason));
        }

        /// <summary>
        /// Tells every session of the user, the calling one included, that the user changed
        /// (WebUserChanged): the client takes the pushed user as its current user.
        /// </summary>
        void PushUserChanged(WebUser user)
        {
            ServerSession.PushToUsers(new[] { user.ID }, cb => cb.WebUserChanged(user));
        }
    }
}
