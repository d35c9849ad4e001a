// Part of the PollingDuplexHttpBinding stand-in (Silverlight SDK, System.ServiceModel.PollingDuplex.dll):
// the client's duplex session channel. Sending encodes the message (the real WCF encoder of the
// binding) and hands it, with the user name and password of the client's credentials, to the
// server session registered for the address; what the server sends back (replies, faults,
// callbacks) is decoded and queued here for the client's receive loop. A closed session returns
// a null message from Receive.
using System.Collections.Generic;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.PollingDuplex;
using System.Threading;
using System.Threading.Tasks;

// Not in a System.ServiceModel* namespace: WCF takes communication objects there for its own and
// then skips their OnOpen/OnClose.
namespace PollingDuplexStandIn
{
    /// <summary>
    /// Opening the channel connects it to the server side and keeps the session that comes back. A
    /// message from the server either completes the oldest pending receive or waits in a queue.
    /// Every accepted delivery, and the end of input, also wakes all pending WaitForMessage calls.
    /// </summary>
    internal sealed class InProcessDuplexSessionChannel : ChannelBase, IDuplexSessionChannel, IDuplexSession
    {
        static readonly EndpointAddress anonymousAddress = new EndpointAddress("http://www.w3.org/2005/08/addressing/anonymous");

        readonly InProcessChannelFactory factory;
        readonly EndpointAddress remoteAddress;
        readonly Uri via;
        readonly string id = "urn:uuid:" + Guid.NewGuid();
        readonly object sync = new object();
        readonly Queue<Message> received = new Queue<Message>();
        readonly LinkedList<TaskCompletionSource<Message>> receivers = new LinkedList<TaskCompletionSource<Message>>();
        readonly LinkedList<TaskCompletionSource<bool>> watchers = new LinkedList<TaskCompletionSource<bool>>();
        bool inputClosed;
        InProcessClientSession session;

        public InProcessDuplexSessionChannel(InProcessChannelFactory factory, EndpointAddress remoteAddress, Uri via)
            : base(factory)
        {
            this.factory = factory;
            this.remoteAddress = remoteAddress;
            this.via = via;
        }

        #region session

        public IDuplexSession Session
        {
            get { return this; }
        }

        string ISession.Id
        {
            get { return id; }
        }

        public void CloseOutputSession()
        {
            CloseOutputSession(DefaultCloseTimeout);
        }

        public void CloseOutputSession(TimeSpan timeout)
        {
            InProcessClientSession s = session;
            if (s != null)
                s.ClientClosedOutput();
        }

        public IAsyncResult BeginCloseOutputSession(AsyncCallback callback, object state)
        {
            return BeginCloseOutputSession(DefaultCloseTimeout, callback, state);
        }

        public IAsyncResult BeginCloseOutputSession(TimeSpan timeout, AsyncCallback callback, object state)
        {
            CloseOutputSession(timeout);
            return Apm.Completed(callback, state);
        }

        public void EndCloseOutputSession(IAsyncResult result)
        {
            Apm.End(result);
        }

        #endregion

        #region output

        public EndpointAddress RemoteAddress
        {
            get { return remoteAddress; }
        }

        public Uri Via
        {
            get { return via; }
        }

        public void Send(Message message)
        {
            Send(message, DefaultSendTimeout);
        }

        /// <summary>
        /// The timeout is not used here: the encoded message is only queued for the server
        /// session's worker, so Send returns without waiting, unlike a WCF transport channel, which
        /// throws TimeoutException when sending outlasts the timeout.
        /// </summary>
        public void Send(Message message, TimeSpan timeout)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));
            ThrowIfDisposedOrNotOpen();
            if (!factory.ManualAddressing)
                remoteAddress.ApplyTo(message);
            string userName, password;
            factory.GetUserNameAndPassword(out userName, out password);
            byte[] bytes = MessageCoding.Encode(factory.Encoder, message);
            InProcessClientSession s = session;
            if (s == null || !s.IsOpen)
                throw new CommunicationObjectAbortedException("The session with " + via + " has ended.");
            s.ClientSent(bytes, userName, password);
        }

        public IAsyncResult BeginSend(Message message, AsyncCallback callback, object state)
        {
            return BeginSend(message, DefaultSendTimeout, callback, state);
        }

        public IAsyncResult BeginSend(Message message, TimeSpan timeout, AsyncCallback callback, object state)
        {
            Send(message, timeout);
            return Apm.Completed(callback, state);
        }

        public void EndSend(IAsyncResult result)
        {
            Apm.End(result);
        }

        #endregion

        #region input

        public EndpointAddress LocalAddress
        {
            get { return anonymousAddress; }
        }

        /// <summary>Called by the server side: a decoded message for the client.</summary>
        internal bool Deliver(Message message)
        {
            TaskCompletionSource<Message> receiver = null;
            List<TaskCompletionSource<bool>> toWake;
            lock (sync)
            {
                if (inputClosed)
                    return false;
                if (receivers.Count > 0)
                {
                    receiver = receivers.First.Value;
                    receivers.RemoveFirst();
                }
                else
                {
                    received.Enqueue(message);
                    InProcessServiceHost.AddPending(1);
                }
                toWake = new List<TaskCompletionSource<bool>>(watchers);
                watchers.Clear();
            }
            InProcessServiceHost.Delivered();
            if (receiver != null)
                receiver.TrySetResult(message);
            foreach (TaskCompletionSource<bool> w in toWake)
                w.TrySetResult(true);
            return true;
        }

        /// <summary>Ends the input side: pending and later receives return a null message once the queue is empty.</summary>
        internal void CloseInput()
        {
            List<TaskCompletionSource<Message>> toEnd;
            List<TaskCompletionSource<bool>> toWake;
            lock (sync)
            {
                if (inputClosed)
                    return;
                inputClosed = true;
                toEnd = new List<TaskCompletionSource<Message>>(receivers);
                receivers.Clear();
                toWake = new List<TaskCompletionSource<bool>>(watchers);
                watchers.Clear();
            }
            foreach (TaskCompletionSource<Message> r in toEnd)
                r.TrySetResult(null);
            foreach (TaskCompletionSource<bool> w in toWake)
                w.TrySetResult(true);
        }

        static bool IsInfinite(TimeSpan timeout)
        {
            return timeout == TimeSpan.MaxValue || timeout == Timeout.InfiniteTimeSpan || timeout.TotalMilliseconds >= int.MaxValue;
        }

        Task<Tuple<bool, Message>> TryReceiveAsync(TimeSpan timeout)
        {
            TaskCompletionSource<Message> receiver;
            LinkedListNode<TaskCompletionSource<Message>> node;
            lock (sync)
            {
                if (received.Count > 0)
                {
                    InProcessServiceHost.AddPending(-1);
                    return Task.FromResult(Tuple.Create(true, received.Dequeue()));
                }
                if (inputClosed || State == CommunicationState.Closed || State == CommunicationState.Faulted)
                    return Task.FromResult(Tuple.Create(true, (Message)null));
                receiver = new TaskCompletionSource<Message>(TaskCreationOptions.RunContinuationsAsynchronously);
                node = receivers.AddLast(receiver);
            }
            var result = new TaskCompletionSource<Tuple<bool, Message>>(TaskCreationOptions.RunContinuationsAsynchronously);
            receiver.Task.ContinueWith(t => result.TrySetResult(Tuple.Create(true, t.Result)), TaskScheduler.Default);
            if (!IsInfinite(timeout))
            {
                Task.Delay(timeout).ContinueWith(_ =>
                {
                    bool timedOut;
                    lock (sync)
                    {
                        timedOut = node.List != null;
                        if (timedOut)
                            receivers.Remove(node);
                    }
                    if (timedOut)
                        result.TrySetResult(Tuple.Create(false, (Message)null));
                }, TaskScheduler.Default);
            }
            return result.Task;
        }

        public Message Receive()
        {
            return Receive(DefaultReceiveTimeout);
        }

        public Message Receive(TimeSpan timeout)
        {
            Message message;
            if (!TryReceive(timeout, out message))
                throw new TimeoutException("Receive timed out after " + timeout + ".");
            return message;
        }

        public IAsyncResult BeginReceive(AsyncCallback callback, object state)
        {
            return BeginReceive(DefaultReceiveTimeout, callback, state);
        }

        public IAsyncResult BeginReceive(TimeSpan timeout, AsyncCallback callback, object state)
        {
            return BeginTryReceive(timeout, callback, state);
        }

        public Message EndReceive(IAsyncResult result)
        {
            Tuple<bool, Message> r = Apm.End<Tuple<bool, Message>>(result);
            if (!r.Item1)
                throw new TimeoutException("Receive timed out.");
            return r.Item2;
        }

        public bool TryReceive(TimeSpan timeout, out Message message)
        {
            Tuple<bool, Message> r = TryReceiveAsync(timeout).GetAwaiter().GetResult();
            message = r.Item2;
            return r.Item1;
        }

        public IAsyncResult BeginTryReceive(TimeSpan timeout, AsyncCallback callback, object state)
        {
            return Apm.Begin(TryReceiveAsync(timeout), callback, state);
        }

        public bool EndTryReceive(IAsyncResult result, out Message message)
        {
            Tuple<bool, Message> r = Apm.End<Tuple<bool, Message>>(result);
            message = r.Item2;
            return r.Item1;
        }

        Task<bool> WaitForMessageAsync(TimeSpan timeout)
        {
            TaskCompletionSource<bool> watcher;
            LinkedListNode<TaskCompletionSource<bool>> node;
            lock (sync)
            {
                if (received.Count > 0 || inputClosed)
                    return Task.FromResult(true);
                watcher = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                node = watchers.AddLast(watcher);
            }
            if (!IsInfinite(timeout))
            {
                Task.Delay(timeout).ContinueWith(_ =>
                {
                    lock (sync)
                    {
                        if (node.List != null)
                            watchers.Remove(node);
                    }
                    watcher.TrySetResult(false);
                }, TaskScheduler.Default);
            }
            return watcher.Task;
        }

        public bool WaitForMessage(TimeSpan timeout)
        {
            return WaitForMessageAsync(timeout).GetAwaiter().GetResult();
        }

        public IAsyncResult BeginWaitForMessage(TimeSpan timeout, AsyncCallback callback, object state)
        {
            return Apm.Begin(WaitForMessageAsync(timeout), callback, state);
        }

        public bool EndWaitForMessage(IAsyncResult result)
        {
            return Apm.End<bool>(result);
        }

        #endregion

        #region communication object

        public override T GetProperty<T>()
        {
            if (typeof(T) == typeof(IDuplexSession) || typeof(T) == typeof(ISession))
                return (T)(object)this;
            if (typeof(T) == typeof(MessageVersion))
                return (T)(object)factory.MessageVersion;
            return base.GetProperty<T>();
        }

        protected override void OnOpen(TimeSpan timeout)
        {
            session = InProcessServiceHost.Connect(this, via, factory.Encoder);
        }

        protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
        {
            return Apm.Run(() => OnOpen(timeout), callback, state);
        }

        protected override void OnEndOpen(IAsyncResult result)
        {
            Apm.End(result);
        }

        protected override void OnClose(TimeSpan timeout)
        {
            InProcessClientSession s = session;
            if (s != null)
                s.ClientClosed();
            CloseInput();
            DropReceived();
        }

        void DropReceived()
        {
            lock (sync)
            {
                InProcessServiceHost.AddPending(-received.Count);
                received.Clear();
            }
        }

        protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state)
        {
            OnClose(timeout);
            return Apm.Completed(callback, state);
        }

        protected override void OnEndClose(IAsyncResult result)
        {
            Apm.End(result);
        }

        protected override void OnAbort()
        {
            InProcessClientSession s = session;
            if (s != null)
                s.ClientClosed();
            CloseInput();
            DropReceived();
        }

        #endregion
    }
}
