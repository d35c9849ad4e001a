/*
 * Carries one received device message as an event. The base WatchedDeviceRxEvent takes the type,
 * device id, state, message and time, while this class keeps the raw bytes, the decoded
 * LevelDeviceRxBasicAwbMsg, a GSMOperator and the originator number string. Each added property
 * reads or writes its field under syncObj, which comes from a base class because this class
 * declares none.
 */
using System;
using System.Linq;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	public class WatchedDeviceRxEventLevelDeviceRxBasicAwbMsg : WatchedDeviceRxEvent
	{
		#region Constructors - WatchedDeviceRxEventLevelDeviceRxBasicAwbMsg()

		public WatchedDeviceRxEventLevelDeviceRxBasicAwbMsg()
		{}

        public WatchedDeviceRxEventLevelDeviceRxBasicAwbMsg(EventType extEventType, Guid extDeviceID, WatchedDeviceStateArchive extDeviceState, WatchedDeviceRxMsg extDeviceMsg,
                                                           DateTime extEventTime, byte[] extMsgRawData, LevelDeviceRxBasicAwbMsg extDecodedMsg, GSMOperator extRegistributionOperator, string extOriginatorTlgNumber) 
            : base(extEventType, extDeviceID, extDeviceState, extDeviceMsg, extEventTime)
    		{
                // ToArray copies the buffer, so later changes the caller makes to extMsgRawData do
                // not reach this event. A null buffer makes ToArray throw ArgumentNullException
                // after the base constructor has already run.
                MsgRawData = extMsgRawData.ToArray();
    			DecodedMsg = extDecodedMsg;
                RegistributionOperator = extRegistributionOperator;
                OriginatorTlgNumber = extOriginatorTlgNumber;
    		}
		#endregion

		/// <summary>
		/// The getter and the setter pass the array reference on without copying, so only the
		/// constructor path isolates the stored bytes. The parameterless constructor leaves this
		/// array and the two strings null.
		/// </summary>
		public virtual byte[] MsgRawData
		{
			get
			{
				lock (syncObj)
					return _msgRawData;
			}
			set
			{
				lock (syncObj)
					_msgRawData = value;
			}
		}

		public virtual LevelDeviceRxBasicAwbMsg DecodedMsg
		{
			get
			{
				lock (syncObj)
					return _decodedMsg;
			}
			set
			{
				lock (syncObj)
					_decodedMsg = value;
			}
		}

        public virtual string OriginatorTlgNumber
        {
            get
            {
                lock (syncObj)
                    return _originatorTlgNumber;
            }
            set
            {
                lock (syncObj)
                    _originatorTlgNumber = value;
            }
        }

        public virtual GSMOperator RegistributionOperator
        {
            get
            {
                lock (syncObj)
                    return _registributionOperator;
            }
            set
            {
                lock (syncObj)
                    _registributionOperator = value;
            }
        }

		private byte[] _msgRawData;
		private LevelDeviceRxBasicAwbMsg _decodedMsg;
        private string _originatorTlgNumber;
        private GSMOperator _registributionOperator;
	}
}
