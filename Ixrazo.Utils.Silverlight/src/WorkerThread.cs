using System;
using System.Threading;

namespace Ixrazo.Utils.SysSIL
{
    /// <summary>
    /// A thread that calls one method periodically, every extTimingIntervalMs, from its creation
    /// until Dispose. The method runs on this thread, never on the UI thread, so it has to
    /// dispatch UI work itself. An exception thrown by the method is written to standard error
    /// and the calls go on.
    /// </summary>
    public class WorkerThread : IDisposable
    {
        private readonly Int32 timingIntervalMs;
        private readonly Action workerMethod;
        private readonly ManualResetEvent stopRequest = new ManualResetEvent(false);
        private readonly Thread thread;
        private volatile Boolean alreadyDisposed = false;

        /// <param name="extTimingIntervalMs">the pause before each call, in milliseconds</param>
        /// <param name="extWorkerMethod">the method called on each pass</param>
        /// <param name="extIsBackground">a background thread does not keep the process alive</param>
        public WorkerThread(Int32 extTimingIntervalMs, Action extWorkerMethod, Boolean extIsBackground)
        {
            if (extTimingIntervalMs <= 0)
                throw new ArgumentOutOfRangeException("extTimingIntervalMs");

            if (extWorkerMethod == null)
                throw new ArgumentNullException("extWorkerMethod");

            timingIntervalMs = extTimingIntervalMs;
            workerMethod = extWorkerMethod;

            thread = new Thread(Run);
            thread.IsBackground = extIsBackground;
            thread.Name = "WorkerThread " + extWorkerMethod.Method.Name;
            thread.Start();
        }

        private void Run()
        {
            // WaitOne returns true once Dispose asks to stop; until then each timeout is one pass.
            while (!stopRequest.WaitOne(timingIntervalMs))
            {
                if (alreadyDisposed)
                    break;

                try
                {
                    workerMethod();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("WorkerThread " + workerMethod.Method.Name + ": " + ex);
                }
            }
        }

        /// <summary>
        /// Stops the calls; no new call starts afterwards. A call already under way is not waited
        /// for, since it may itself wait for the thread that disposes (a lock, the UI thread).
        /// </summary>
        public void Dispose()
        {
            if (alreadyDisposed)
                return;

            alreadyDisposed = true;
            stopRequest.Set();
        }
    }
}
