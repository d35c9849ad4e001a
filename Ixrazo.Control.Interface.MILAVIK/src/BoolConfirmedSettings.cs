/*
 * Holds a flag together with an optional confirmation time, guarding both fields with one private
 * lock so threads never see a half-written value; DeepCopy builds a separate instance carrying the
 * same two values.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class BoolConfirmedSettings
    {

        #region Private members
        private DateTime? _confirmTime;
        private bool _active;
        /// <summary>
        /// Single lock shared by both properties; each get or set takes it on its own, so reading
        /// ConfirmTime and then Active is two separate locked steps, not one.
        /// </summary>
        private object syncObj = new object();
        #endregion

        #region Constructors
        public BoolConfirmedSettings() {}

        public BoolConfirmedSettings(DateTime? extConfirmTime, bool extActive)
        {
            ConfirmTime = extConfirmTime;
            Active = extActive;
        }
        #endregion

        #region Public properties
        public virtual DateTime? ConfirmTime
        {
            get
            {
                lock (syncObj)
                {
                    return _confirmTime;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _confirmTime = value;
                }
            }
        }

        public virtual bool Active
        {
            get
            {
                lock (syncObj)
                {
                    return _active;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _active = value;
                }
            }
        }
        #endregion

        #region Public methods
        public virtual BoolConfirmedSettings DeepCopy()
        {
            // Reads each value through its locked getter in turn, so if another thread writes
            // between the two reads the copy can pair values from different moments.
            return new BoolConfirmedSettings(ConfirmTime, Active);
        }

        #endregion
    }


}
