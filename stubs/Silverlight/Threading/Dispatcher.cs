// Stand-in for Silverlight's System.Windows.Threading.Dispatcher: one UI thread whose queue the
// host's loop runs; BeginInvoke queues work on it, and DispatcherSynchronizationContext posts to
// the same queue so that async completions come back on the UI thread as in Silverlight.
using System;
using System.Collections.Generic;
using System.Threading;

namespace System.Windows.Threading
{
    public sealed class Dispatcher
    {
        private static Dispatcher main = new Dispatcher();
        private static readonly AsyncLocal<Dispatcher> page = new AsyncLocal<Dispatcher>();
        private readonly Queue<DispatcherOperation> queue = new Queue<DispatcherOperation>();
        private readonly object gate = new object();
        private bool shutDown;

        /// <summary>
        /// The dispatcher of the one UI thread. Threads that a page started keep that page's
        /// dispatcher, so that their work does not reach a later page.
        /// </summary>
        public static Dispatcher Main { get { return page.Value ?? main; } }

        /// <summary>Host: starts a fresh UI dispatcher on the UI thread (each start of the program).</summary>
        public static Dispatcher ResetMain()
        {
            main = new Dispatcher();
            page.Value = main;
            return main;
        }

        /// <summary>True once the host has unloaded this dispatcher's page.</summary>
        public bool IsShutDown
        {
            get { lock (gate) return shutDown; }
        }

        /// <summary>Host: the page is gone, as the plug-in unloads it; work posted to it is dropped.</summary>
        public void ShutDown()
        {
            lock (gate)
            {
                shutDown = true;
                queue.Clear();
            }
        }

        /// <summary>The UI thread; set when the host's loop first runs the queue.</summary>
        public Thread Thread { get; private set; }

        public bool CheckAccess()
        {
            return Thread == null || Thread == Thread.CurrentThread;
        }

        public DispatcherOperation BeginInvoke(Action a)
        {
            return BeginInvoke((Delegate)a);
        }

        public DispatcherOperation BeginInvoke(Delegate d, params object[] args)
        {
            var op = new DispatcherOperation(d, args);
            lock (gate)
            {
                if (shutDown) return op;
                queue.Enqueue(op);
                Monitor.PulseAll(gate);
            }
            return op;
        }

        public int PendingCount
        {
            get { lock (gate) return queue.Count; }
        }

        /// <summary>Host: makes the calling thread the UI thread and installs the synchronization context.</summary>
        public void Attach()
        {
            Thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(this));
        }

        /// <summary>Host: runs queued work until the queue is empty; true if anything ran.</summary>
        public bool RunPending()
        {
            if (Thread == null) Attach();
            bool any = false;
            while (true)
            {
                DispatcherOperation op;
                lock (gate)
                {
                    if (queue.Count == 0) return any;
                    op = queue.Dequeue();
                }
                any = true;
                op.Invoke();
            }
        }

        /// <summary>Host: waits up to the timeout for queued work; true if there is some.</summary>
        public bool WaitForWork(int millisecondsTimeout)
        {
            lock (gate)
            {
                if (queue.Count > 0) return true;
                Monitor.Wait(gate, millisecondsTimeout);
                return queue.Count > 0;
            }
        }

        /// <summary>Raised when a queued operation throws; the host reports it (Application.UnhandledException).</summary>
        public static event EventHandler<UnhandledExceptionEventArgs> UnhandledException;

        internal static void Report(Exception ex)
        {
            var h = UnhandledException;
            if (h != null) h(null, new UnhandledExceptionEventArgs(ex, false));
            else Console.Error.WriteLine("Unhandled exception on the UI thread: " + ex);
        }
    }

    public sealed class DispatcherOperation
    {
        private readonly Delegate method;
        private readonly object[] args;

        internal DispatcherOperation(Delegate method, object[] args)
        {
            this.method = method;
            this.args = args;
        }

        internal void Invoke()
        {
            try
            {
                method.DynamicInvoke(args == null || args.Length == 0 ? null : args);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                Dispatcher.Report(ex.InnerException ?? ex);
            }
            catch (Exception ex)
            {
                Dispatcher.Report(ex);
            }
        }
    }

    public class DispatcherSynchronizationContext : SynchronizationContext
    {
        private readonly Dispatcher dispatcher;

        public DispatcherSynchronizationContext(Dispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            dispatcher.BeginInvoke(new Action(() => d(state)));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (dispatcher.CheckAccess()) d(state);
            else
            {
                using (var done = new ManualResetEventSlim())
                {
                    dispatcher.BeginInvoke(new Action(() => { try { d(state); } finally { done.Set(); } }));
                    done.Wait();
                }
            }
        }

        public override SynchronizationContext CreateCopy()
        {
            return new DispatcherSynchronizationContext(dispatcher);
        }
    }
}
