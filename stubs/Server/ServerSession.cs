// Stand-in for one client connection on the server (what the WCF service runtime kept per duplex
// session): the user logged in on it and its callback channel. Pushes to the session that is being
// served wait until its reply has gone, so the client gets the reply first (e.g. Login's user
// before the DeviceChanged pushes of its vehicles); pushes to other sessions go at once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel.PollingDuplex;

using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;

namespace Ixrazo.Server.StandIn
{
    public sealed class ServerSession : DispatchingSession
    {
        static readonly object openSync = new object();
        static readonly List<ServerSession> open = new List<ServerSession>();

        readonly object sync = new object();
        readonly List<Action<WebUIServicesCallback>> afterReply = new List<Action<WebUIServicesCallback>>();
        readonly CallbackSender<WebUIServicesCallback> callbacks;
        bool serving;
        bool seenLogin;
        Guid userID;

        ServerSession(InProcessClientSession client, Server server)
            : base(client, new ServiceDispatcher(typeof(WebUIServices), server))
        {
            callbacks = new CallbackSender<WebUIServicesCallback>(client);
        }

        /// <summary>Opens the server's side of a new client channel to WebUIServices.</summary>
        public static IInProcessSession Open(InProcessClientSession client)
        {
            var server = new Server();
            var session = new ServerSession(client, server);
            server.Session = session;
            lock (openSync)
                open.Add(session);
            return session;
        }

        /// <summary>The sessions open now.</summary>
        public static IList<ServerSession> OpenSessions
        {
            get { lock (openSync) return open.ToArray(); }
        }

        /// <summary>The user logged in on this session (Guid.Empty: nobody).</summary>
        public Guid UserID
        {
            get { lock (sync) return userID; }
        }

        public bool LoggedIn
        {
            get { return UserID != Guid.Empty; }
        }

        public void LogIn(Guid user)
        {
            lock (sync)
            {
                userID = user;
                seenLogin = true;
            }
        }

        public void LogOut()
        {
            lock (sync)
                userID = Guid.Empty;
        }

        /// <summary>Sends a callback to this session's client (after the reply when this session is being served).</summary>
        public void Push(Action<WebUIServicesCallback> push)
        {
            lock (sync)
            {
                if (serving)
                {
                    afterReply.Add(push);
                    return;
                }
            }
            Send(push);
        }

        /// <summary>Sends a callback to every session on which one of the users is logged in, except the one given.</summary>
        public static void PushToUsers(IEnumerable<Guid> users, Action<WebUIServicesCallback> push, ServerSession except = null)
        {
            var targets = new HashSet<Guid>(users);
            foreach (ServerSession s in OpenSessions.Where(s => s != except && s.LoggedIn && targets.Contains(s.UserID)))
                s.Push(push);
        }

        public override void OnMessage(Message message, string userName, string password)
        {
            // A channel that the client rebuilds (after a password change, or after its channel
            // closed) sends no Login again: the user whose credentials it carries is logged in on it.
            if (!seenLogin)
            {
                ServerAccount account;
                lock (Ixrazo.Host.ServerStandIn.Data.SyncRoot)
                    account = Ixrazo.Host.ServerStandIn.Data.Authenticate(userName, password);
                if (account != null && account.MayLogIn(DateTime.UtcNow))
                    LogIn(account.User.ID);
            }
            lock (sync)
                serving = true;
            try
            {
                base.OnMessage(message, userName, password);
            }
            finally
            {
                List<Action<WebUIServicesCallback>> pushes;
                lock (sync)
                {
                    serving = false;
                    pushes = new List<Action<WebUIServicesCallback>>(afterReply);
                    afterReply.Clear();
                }
                foreach (Action<WebUIServicesCallback> push in pushes)
                    Send(push);
            }
        }

        public override void OnClosed()
        {
            lock (openSync)
                open.Remove(this);
            LogOut();
            base.OnClosed();
        }

        void Send(Action<WebUIServicesCallback> push)
        {
            if (!Client.IsOpen)
                return;
            try
            {
                push(callbacks.Proxy);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Server stand-in: a callback to " + Client.Address + " failed: " + ex.Message);
            }
        }
    }
}
