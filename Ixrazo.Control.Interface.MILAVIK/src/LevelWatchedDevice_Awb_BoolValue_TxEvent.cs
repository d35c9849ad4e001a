/*
 * An outgoing event for an AWB device that carries one boolean, Active.
 * LevelWatchedDevice_Awb_TxEvent handles the event type, device ID, phone number, GSM operator,
 * event time and password. Active is read and written under the inherited syncObj lock, and the
 * parameterless constructor leaves it false.
 */
using System;
using System.Threading;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class LevelWatchedDevice_Awb_BoolValue_TxEvent : LevelWatchedDevice_Awb_TxEvent
    {
        #region Properties


        /// <summary>
        /// poskytuje soucasnou hodnotu bool promenne
        /// </summary>
        private bool _active;
        /// <summary>
        /// poskytuje soucasnou hodnotu bool promenne
        /// </summary>
        public virtual bool Active
        {
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _active;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _active = value;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
        }

        #endregion Properties

        #region ctor

        public LevelWatchedDevice_Awb_BoolValue_TxEvent()
            : base()
        {

        }

        /// <summary>
        /// The base takes the event type before the device ID, the reverse of this constructor's
        /// parameter order, so the two arguments are passed in swapped order. Unlike in the outputs
        /// request, the caller chooses the event type.
        /// </summary>
        public LevelWatchedDevice_Awb_BoolValue_TxEvent(Guid extDeviceID,
                                                   EventType extEventType,
                                                   String extTlfNum,
                                                   GSMOperator extGSMOperator,
                                                   DateTime extEventTime,
                                                   String extPassword,
                                                   bool extActive)
            : base(extEventType, extDeviceID, extTlfNum, extGSMOperator, extEventTime, extPassword)
        {
            // Active is set after the base constructor has run, through the locked setter.
            Active = extActive;
        }
        #endregion
    }
}
