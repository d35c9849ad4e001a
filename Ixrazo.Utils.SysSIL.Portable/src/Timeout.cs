using System;
using System.Linq;
using Ixrazo.Utils.SysSIL.Portable.Interface;

namespace Ixrazo.Utils.SysSIL.Portable
{
    /// <summary>
    /// Timeout measured by a stopwatch. Anything not running counts as timed out.
    /// </summary>
    public class Timeout : ITimeout
    {
        /// <summary>
        /// Single instance of the stopwatch used for timeout counting.
        /// </summary>
        private Stopwatch sw = new Stopwatch();

        /// <summary>
        /// Constructor.
        /// </summary>
        public Timeout()
        {
            sw = new Stopwatch();
        }

        /// <summary>
        /// Restarts the timer from 0.
        /// </summary>
        public void Restart()
        {
            // The lock is on the stopwatch object, so Reset and Start run as one step against
            // other Timeout calls.
            lock (sw)
            {
                sw.Reset();
                sw.Start();
            }
        }

        /// <summary>
        /// Stops the timer.
        /// </summary>
        public void Stop()
        {
            lock (sw)
            {
                sw.Stop();
            }
        }

        /// <summary>
        /// Checks whether is timeout done.
        /// </summary>
        /// <param name="extTimeoutMs">Expected timeout in milliseconds.</param>
        /// <returns>True if performed.</returns>
        public bool TimedOut(int extTimeoutMs)
        {
            lock (sw)
            {
                if (sw.IsRunning)
                {
                    // Strictly greater than: with a 100 ms limit, exactly 100 elapsed ms is not
                    // yet a timeout.
                    return (sw.ElapsedMilliseconds > extTimeoutMs);
                }
                else
                {
                    //never actioned? means needs update!!
                    return true;
                }
            }
        }

        /// <summary>
        /// Get that whether the timer is running.
        /// </summary>
        public bool IsRunning
        {
            // Read without the Timeout lock; the stopwatch guards this value with its own lock.
            get { return sw.IsRunning; }
        }
    }
}
