/*
 * Describes a watched-device transmit event that carries a password. The full constructor always
 * passes WatchedDeviceType.Level13 to the base, so every event built through it is tagged with
 * that device type whatever the other arguments are.
 */
using System;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// This version is like <seealso cref="WatchedDeviceTxEvent"/>, but has password instead of MessageContent.
    /// </summary>
    public class LevelWatchedDevice_Awb_TxEvent
        : WatchedDeviceTxEvent
    {
        /// <summary>
        /// Leaves Password unset; it still reads as an empty string.
        /// </summary>
        public LevelWatchedDevice_Awb_TxEvent()
        {
        }

        public LevelWatchedDevice_Awb_TxEvent(EventType extEventType, Guid extDeviceID, string extTlfNum, GSMOperator extGSMOperator, DateTime extEventTime,
            string extPassword)
            : base(extEventType, extDeviceID, WatchedDeviceType.Level13, extTlfNum, extGSMOperator, extEventTime)
        {
            Password = extPassword;
        }

        /// <summary>
        /// Password never returns null: an unset field and a null assignment both become
        /// string.Empty, so callers can read Length or compare without a null check.
        /// </summary>
        private string _password;
        public virtual string Password
        {
            get
            {
                lock (syncObj)
                {
                    if (_password == null)
                    {
                        _password = string.Empty;
                    }
                    return _password;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        _password = value;
                    }
                    else
                    {
                        _password = string.Empty;
                    }
                }
            }
        }
    }
}
