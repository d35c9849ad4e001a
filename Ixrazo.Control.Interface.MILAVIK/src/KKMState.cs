/*
 * Records a vehicle state snapshot: a time, an ignition flag and a moving flag. Each property
 * reads or writes its field under one private lock. DeepCopy builds a new instance from the
 * current values.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    using System;

    public class KKMState
    {
        #region Needed for thread safety

        private object syncObj = new object();

        #endregion

        #region members

        #region Fields

        /// <summary>
        /// Not nullable, so a new instance reports default(DateTime), DateTime.MinValue, until a
        /// time is set.
        /// </summary>
        private System.DateTime _stateTime;

        private bool _ignitionOn;

        private bool _moving;
        #endregion

        #endregion

        #region Construction

        #region Standard constructor needed by serializer
        /// <summary>
        /// Leaves StateTime at DateTime.MinValue and both flags false.
        /// </summary>
        public KKMState()
        {
        }
        #endregion
        #endregion

        #region Properties

        public virtual System.DateTime StateTime
        {
            get
            {
                lock (syncObj)
                {
                    return _stateTime;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _stateTime = value;
                }
            }
        }

        public virtual bool IgnitionOn
        {
            get
            {
                lock (syncObj)
                {
                    return _ignitionOn;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _ignitionOn = value;
                }
            }
        }

        public virtual bool Moving
        {
            get
            {
                lock (syncObj)
                {
                    return _moving;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _moving = value;
                }
            }
        }

        #endregion


        /// <summary>
        /// Takes the lock once for each of the three reads, so a concurrent writer can change a
        /// field between them; the copy gets its own lock.
        /// </summary>
        public virtual KKMState DeepCopy()
        {
            KKMState kkmState = new KKMState();

            kkmState.StateTime = this.StateTime;
            kkmState.IgnitionOn = this.IgnitionOn;
            kkmState.Moving = this.Moving;

            return kkmState;
        }
    }
}
