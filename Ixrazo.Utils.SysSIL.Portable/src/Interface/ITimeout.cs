using System.Linq;

namespace Ixrazo.Utils.SysSIL.Portable.Interface
{
    /// <summary>
    /// Restartable timeout. TimedOut takes the limit on each call, so one timer can be checked
    /// against different limits.
    /// </summary>
    public interface ITimeout
    {
        /// <summary>
        /// Restarts the timer from 0.
        /// </summary>
        void Restart();

        /// <summary>
        /// Stops the timer.
        /// </summary>
        void Stop();

        /// <summary>
        /// Checks whether is timeout done.
        /// </summary>
        /// <param name="extTimeoutMs">Expected timeout in milliseconds.</param>
        /// <returns>True if performed.</returns>
        bool TimedOut(int extTimeoutMs);

        /// <summary>
        /// Get that whether the timer is running.
        /// </summary>
        bool IsRunning { get; }
    }
}
