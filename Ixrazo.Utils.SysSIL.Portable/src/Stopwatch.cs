/*
 * Measures elapsed time by keeping start and end instants read from DateTime.UtcNow rather than a
 * running counter. Start, Stop and Reset move these instants and Elapsed derives the interval from
 * them; every access goes through one lock object, which the nested property calls re-enter on the
 * same thread.
 */
namespace Ixrazo.Utils.SysSIL.Portable
{
    using System;

    public class Stopwatch
    {
        private readonly object syncObj = new object();

        public Stopwatch()
        {
        }

        /// <summary>
        /// Null before the first Start and after Reset; Start shifts it forward after a pause so
        /// that the end minus the start counts only running time.
        /// </summary>
        private DateTime? StartUtc
        {
            get { lock (this.syncObj) { return this._startUtc; } }
            set { lock (this.syncObj) { this._startUtc = value; } }
        }

        /// <summary>
        /// Null while running, so Elapsed then measures up to the current time.
        /// </summary>
        private DateTime? EndUtc
        {
            get { lock (this.syncObj) { return this._endUtc; } }
            set { lock (this.syncObj) { this._endUtc = value; } }
        }

        public static readonly bool IsHighResolution = false;
        /// <summary>
        /// GetTimestamp returns DateTime ticks, so the frequency is ticks per second.
        /// </summary>
        public static readonly long Frequency = TimeSpan.TicksPerSecond;

        private DateTime? _startUtc;
        private DateTime? _endUtc;
        private bool _isRunning;

        public virtual TimeSpan Elapsed
        {
            get 
            { 
                lock (this.syncObj) 
                {
                    if (!this.StartUtc.HasValue)
                    {
                        return TimeSpan.Zero;
                    }

                    // An open span is measured to now; a stopped one is frozen at its end.
                    if (!this.EndUtc.HasValue)
                    {
                        return DateTime.UtcNow - this.StartUtc.Value;
                    }

                    return this.EndUtc.Value - this.StartUtc.Value;
                } 
            }
        }

        public virtual long ElapsedMilliseconds
        {
            get
            {
                lock (this.syncObj)
                {
                    // Integer division truncates, so 15,999 ticks give 1 ms.
                    return this.ElapsedTicks / TimeSpan.TicksPerMillisecond;
                }
            }
        }

        public virtual long ElapsedTicks
        {
            get
            {
                lock (this.syncObj)
                {
                    return this.Elapsed.Ticks;
                }
            }
        }

        public virtual bool IsRunning
        {
            get { lock (this.syncObj) { return this._isRunning; } }
            private set { lock (this.syncObj) { this._isRunning = value; } }
        }

        public static long GetTimestamp()
        {
            return DateTime.UtcNow.Ticks;
        }

        public virtual void Reset()
        {
            lock (this.syncObj)
            {
                // Stopping first clears IsRunning; clearing both instants makes Elapsed zero and
                // the next Start begin afresh.
                this.Stop();
                this.EndUtc = null;
                this.StartUtc = null;
            }
        }

        public virtual void Start()
        {
            lock (this.syncObj)
            {
                if (this.IsRunning == true) return;

                if (this.StartUtc.HasValue && this.EndUtc.HasValue)
                {
                    // Started at 10 s, stopped at 15 s and restarted at 20 s gives a start of 15
                    // s, so at 22 s Elapsed is 7 s.
                    this.StartUtc = this.StartUtc.Value + (DateTime.UtcNow - this.EndUtc.Value);
                }
                else
                {
                    this.StartUtc = DateTime.UtcNow;
                }

                this.IsRunning = true;

                this.EndUtc = null;
            }
        }

        public virtual void Stop()
        {
            lock (this.syncObj)
            {
                if (this.IsRunning)
                {
                    this.IsRunning = false;
                    this.EndUtc = DateTime.UtcNow;
                }
            }
        }

        public static Stopwatch StartNew()
        {
            Stopwatch s = new Stopwatch();
            s.Start();
            return s;
        }
    }
}
