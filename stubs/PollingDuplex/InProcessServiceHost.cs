// Part of the PollingDuplexHttpBinding stand-in (Silverlight SDK, System.ServiceModel.PollingDuplex.dll):
// the registry of in-process servers. Where the Silverlight binding reached a web server by its
// address, the stand-in finds the server registered here for that address and opens a session
// with it for each client channel.
using System.Collections.Generic;
using System.ServiceModel.Channels;
using System.Threading;

using PollingDuplexStandIn;

namespace System.ServiceModel.PollingDuplex
{
    public static class InProcessServiceHost
    {
        static readonly object sync = new object();
        static readonly List<KeyValuePair<Uri, Func<InProcessClientSession, IInProcessSession>>> registrations = new List<KeyValuePair<Uri, Func<InProcessClientSession, IInProcessSession>>>();
        static readonly List<InProcessClientSession> sessions = new List<InProcessClientSession>();
        static int pending;

        /// <summary>
        /// Registers the server for an endpoint address (replacing one registered before for it).
        /// An absolute address matches a client address with the same scheme, host, port and path
        /// (case-insensitive, query ignored); a relative one (e.g. "WebUIServices.svc") matches any
        /// client address whose path ends with it. createSession is called once for each client
        /// channel that opens.
        /// </summary>
        public static void Register(Uri address, Func<InProcessClientSession, IInProcessSession> createSession)
        {
            if (address == null)
                throw new ArgumentNullException(nameof(address));
            if (createSession == null)
                throw new ArgumentNullException(nameof(createSession));
            lock (sync)
            {
                registrations.RemoveAll(r => SameRegistration(r.Key, address));
                registrations.Add(new KeyValuePair<Uri, Func<InProcessClientSession, IInProcessSession>>(address, createSession));
            }
        }

        public static bool Unregister(Uri address)
        {
            lock (sync)
            {
                return registrations.RemoveAll(r => SameRegistration(r.Key, address)) > 0;
            }
        }

        /// <summary>The sessions now open (one per open client channel).</summary>
        public static IList<InProcessClientSession> Sessions
        {
            get
            {
                lock (sync)
                {
                    return sessions.ToArray();
                }
            }
        }

        /// <summary>
        /// Messages under way: sent by a client and not yet handled by its server session, or sent
        /// by a server and not yet taken by the client's receive loop. 0 when the wire is quiet.
        /// </summary>
        public static int PendingMessages
        {
            get { return Volatile.Read(ref pending); }
        }

        /// <summary>
        /// Runs work that the server does later (e.g. what a vehicle answers after a while), counted
        /// as under way in PendingMessages until it has run.
        /// </summary>
        public static void Later(TimeSpan delay, Action action)
        {
            AddPending(1);
            System.Threading.Tasks.Task.Delay(delay).ContinueWith(_ =>
            {
                try { action(); }
                catch (Exception ex) { Console.Error.WriteLine("InProcessServiceHost: later work failed: " + ex); }
                finally { AddPending(-1); }
            });
        }

        static long lastDeliveryTicks;

        /// <summary>
        /// When a message last reached a client's channel: WCF's work on it until it posts the
        /// reply or callback to the UI thread is not counted in PendingMessages.
        /// </summary>
        public static DateTime LastDeliveryUtc
        {
            get { return new DateTime(Interlocked.Read(ref lastDeliveryTicks), DateTimeKind.Utc); }
        }

        internal static void Delivered()
        {
            Interlocked.Exchange(ref lastDeliveryTicks, DateTime.UtcNow.Ticks);
        }

        internal static void AddPending(int count)
        {
            Interlocked.Add(ref pending, count);
        }

        /// <summary>Set by the host: true when the calling code belongs to a page that is gone, whose channels no longer open.</summary>
        public static Func<bool> CallerGone { get; set; }

        internal static InProcessClientSession Connect(InProcessDuplexSessionChannel channel, Uri address, MessageEncoder encoder)
        {
            if (CallerGone != null && CallerGone())
                throw new CommunicationObjectAbortedException("The page that opens this channel is gone.");
            Func<InProcessClientSession, IInProcessSession> createSession = Find(address);
            if (createSession == null)
                throw new EndpointNotFoundException("There was no endpoint listening at " + address + " (no in-process server is registered for it).");
            var session = new InProcessClientSession(channel, address, encoder);
            session.Attach(createSession(session));
            lock (sync)
            {
                sessions.Add(session);
            }
            return session;
        }

        internal static void Remove(InProcessClientSession session)
        {
            lock (sync)
            {
                sessions.Remove(session);
            }
        }

        static Func<InProcessClientSession, IInProcessSession> Find(Uri address)
        {
            string key = Key(address);
            lock (sync)
            {
                foreach (KeyValuePair<Uri, Func<InProcessClientSession, IInProcessSession>> r in registrations)
                    if (r.Key.IsAbsoluteUri && string.Equals(Key(r.Key), key, StringComparison.OrdinalIgnoreCase))
                        return r.Value;
                foreach (KeyValuePair<Uri, Func<InProcessClientSession, IInProcessSession>> r in registrations)
                    if (!r.Key.IsAbsoluteUri && address.AbsolutePath.TrimEnd('/').EndsWith("/" + r.Key.OriginalString.Trim('/'), StringComparison.OrdinalIgnoreCase))
                        return r.Value;
            }
            return null;
        }

        static string Key(Uri address)
        {
            return address.GetLeftPart(UriPartial.Path).TrimEnd('/');
        }

        static bool SameRegistration(Uri a, Uri b)
        {
            if (a.IsAbsoluteUri != b.IsAbsoluteUri)
                return false;
            return a.IsAbsoluteUri
                ? string.Equals(Key(a), Key(b), StringComparison.OrdinalIgnoreCase)
                : string.Equals(a.OriginalString.Trim('/'), b.OriginalString.Trim('/'), StringComparison.OrdinalIgnoreCase);
        }
    }
}
