// Part of the PollingDuplexHttpBinding stand-in (Silverlight SDK, System.ServiceModel.PollingDuplex.dll):
// the server's end of one client channel. The server sends replies, faults and callbacks to the
// client with Send; they are encoded and decoded with the binding's encoder and queued for the
// client's receive loop. The client's messages reach the server session one at a time, in order,
// on a worker thread.
using System.Collections.Generic;
using System.ServiceModel.Channels;
using System.Threading;

using PollingDuplexStandIn;

namespace System.ServiceModel.PollingDuplex
{
    public sealed class InProcessClientSession
    {
        readonly InProcessDuplexSessionChannel channel;
        readonly MessageEncoder encoder;
        readonly object sync = new object();
        readonly Queue<Action> work = new Queue<Action>();
        bool working;
        volatile bool closed;
        int closedNotified;
        IInProcessSession server;

        internal InProcessClientSession(InProcessDuplexSessionChannel channel, Uri address, MessageEncoder encoder)
        {
            this.channel = channel;
            this.encoder = encoder;
            Address = address;
            Id = ((ISession)channel).Id;
        }

        /// <summary>The client channel's session id.</summary>
        public string Id { get; private set; }

        /// <summary>The endpoint address that the client opened.</summary>
        public Uri Address { get; private set; }

        /// <summary>The message version every message to the client must have (SOAP 1.2, WS-Addressing 1.0).</summary>
        public MessageVersion MessageVersion
        {
            get { return encoder.MessageVersion; }
        }

        public bool IsOpen
        {
            get { return !closed; }
        }

        /// <summary>
        /// Sends a message to the client (a reply with RelatesTo, a fault, a one-way callback).
        /// Returns false when the session has ended (the message is then dropped).
        /// </summary>
        public bool Send(Message message)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));
            if (closed)
            {
                message.Close();
                return false;
            }
            byte[] bytes = MessageCoding.Encode(encoder, message);
            return channel.Deliver(MessageCoding.Decode(encoder, bytes));
        }

        /// <summary>Ends the session from the server's side: the client receives what was already sent, then the end of the session.</summary>
        public void Close()
        {
            closed = true;
            channel.CloseInput();
            Post(NotifyClosed);
        }

        internal void Attach(IInProcessSession serverSession)
        {
            server = serverSession;
        }

        internal void ClientSent(byte[] bytes, string userName, string password)
        {
            InProcessServiceHost.AddPending(1);
            Post(() =>
            {
                try
                {
                    Message message = MessageCoding.Decode(encoder, bytes);
                    server.OnMessage(message, userName, password);
                }
                finally
                {
                    InProcessServiceHost.AddPending(-1);
                }
            });
        }

        internal void ClientClosedOutput()
        {
            Post(() =>
            {
                closed = true;
                NotifyClosed();
                channel.CloseInput();
            });
        }

        internal void ClientClosed()
        {
            closed = true;
            Post(NotifyClosed);
        }

        void NotifyClosed()
        {
            if (Interlocked.Exchange(ref closedNotified, 1) != 0)
                return;
            InProcessServiceHost.Remove(this);
            if (server != null)
                server.OnClosed();
        }

        void Post(Action action)
        {
            lock (sync)
            {
                work.Enqueue(action);
                if (working)
                    return;
                working = true;
            }
            ThreadPool.QueueUserWorkItem(_ => Work());
        }

        void Work()
        {
            while (true)
            {
                Action action;
                lock (sync)
                {
                    if (work.Count == 0)
                    {
                        working = false;
                        return;
                    }
                    action = work.Dequeue();
                }
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("InProcessClientSession " + Address + ": server side failed: " + ex);
                }
            }
        }
    }
}
