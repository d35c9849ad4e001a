/*
 * Wraps one BYTE of route-check status flags and turns its indexed bits into named boolean
 * properties, with the byte reachable through Data and through an implicit byte conversion.
 * Indexes 3 and 4 act as "check in progress" switches: the checkpoint flags at 2, 5 and 6 read
 * true only while index 3 is set, and OutOfRoute at 7 only while index 4 is set. Index 1 is never
 * read. Every read and write goes through a lock on a lazily created sync object.
 */
using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Control.InterfaceSIL
{
    /// <summary>
    /// 
    /// Reprezentuje SXM_RouteCheckState rozsireni spravy.
    /// 
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class SXM_RouteCheckState
    {
        #region Member variables

        private object _syncObj = null;
        /// <summary>
        /// Created on first use, so an instance whose fields were never initialised by a
        /// constructor still gets a lock object; lock(this) keeps two threads from each creating
        /// their own.
        /// </summary>
        private object syncObj
        {
            get
            {
                lock (this)
                {
                    if (this._syncObj == null) 
                        this._syncObj = new object();

                    return this._syncObj;
                }
            }
        }

        /// <summary>
        /// Holds 0 (every flag clear) until set by the byte constructor or the Data setter; the
        /// flag getters and the byte conversion read it.
        /// </summary>
        private BYTE data;

        #endregion

        #region Properties

        /// <summary>
		/// 
		/// Vrati data rozsireni SXM_RouteCheckState.
		/// 
		/// </summary>
        [System.Runtime.Serialization.DataMember]
        public BYTE Data
        {
            get
            {
                // Flag getters take this same lock and then call Data, which locks it again on the
                // same thread; Monitor is re-entrant, so this does not block.
                lock (this.syncObj)
                    return this.data;
            }
            set
            {
                lock (this.syncObj)
                    this.data = value;
            }
        }

        #endregion

        #region Konstruktor

        /// <summary>
        /// 
        /// Creates a new instance of the SXM_RouteCheckState class.
        /// 
        /// </summary>
        public SXM_RouteCheckState() { }

        /// <summary>
        /// 
        /// Creates a new instance of the SXM_RouteCheckState class.
        /// 
        /// </summary>
        public SXM_RouteCheckState(byte extValue)
        {
            // Goes through the Data setter, so the assignment happens under the lock.
            this.Data = new BYTE(extValue);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Index 0 is not gated by either in-progress flag.
        /// </summary>
        public bool SpeedLimitExceeded
        {
            get
            {
                lock (this.syncObj)
                    return this.Data[0];

            }
        }

        public bool InCheckPoint
        {
            get
            {
                lock (this.syncObj)
                {
                    // Gated by index 3: with index 2 set but index 3 clear, this returns false.
                    if (this.CheckPointsCheckInProgress)
                        return this.Data[2];
                    else
                        return false;
                }
            }
        }

        /// <summary>
        /// Index 3 also decides whether InCheckPoint, InCheckPointTime and InCheckPointSpace report
        /// their own bits.
        /// </summary>
        public bool CheckPointsCheckInProgress
        {
            get
            {
                lock (this.syncObj)
                    return this.Data[3];
            }
        }

        /// <summary>
        /// Index 4 decides whether OutOfRoute reports its bit.
        /// </summary>
        public bool CheckRouteInProgress
        {
            get
            {
                lock (this.syncObj)
                    return this.Data[4];
            }
        }

        public bool InCheckPointTime
        {
            get
            {
                lock (this.syncObj)
                {
                    // Same index 3 gate as InCheckPoint, here over index 5.
                    if (this.CheckPointsCheckInProgress)
                        return this.Data[5];
                    else
                        return false;
                }
            }
        }

        public bool InCheckPointSpace
        {
            get
            {
                lock (this.syncObj)
                {
                    // Same index 3 gate, here over index 6.
                    if (this.CheckPointsCheckInProgress)
                        return this.Data[6];
                    else
                        return false;
                }
            }
        }

        public bool OutOfRoute
        {
            get 
            {
                lock (this.syncObj)
                {
                    // With index 7 set but index 4 clear, this returns false.
                    if (this.CheckRouteInProgress)
                        return this.Data[7];
                    else
                        return false;
                }
            }
        }

        #endregion

        #region Public implicit operators

        public static implicit operator byte(SXM_RouteCheckState extRouteCheckState)
        {
            // Reads through Data, so the conversion takes the lock and returns the whole stored
            // byte, gated flags included.
            return (byte)extRouteCheckState.Data;
        }

        #endregion
    }
}
