/*
 * Holds the fields shared by every Cytedor message: whether an acknowledgement is requested, the
 * message type, the message index and the IMEI. Both constructors make the device type Cytedor,
 * and each property reads or writes its field under syncObj.
 */
using System;
using System.Diagnostics.Contracts;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// The base for all Cytedor device messages. The device type is always CYTEDOR, whichever
    /// constructor runs.
    /// </summary>
    public class SyvaNiaviceRxMsg : WatchedDeviceRxMsg
    {
        /// <summary>
        /// The device type is assigned after the base constructor runs, so Cytedor replaces
        /// whatever the base set.
        /// </summary>
        public SyvaNiaviceRxMsg() : base() 
        {
            DeviceType = WatchedDeviceType.Cytedor;
        }

        /// <summary>
        /// The device type is fixed to CYTEDOR in the base call, so callers cannot pass another
        /// type.
        /// </summary>
        public SyvaNiaviceRxMsg(DateTime extOriginationTimeUTC, CommunicationMedium extMedium, IPAddress extIP, Guid extIPProviderID, 
            bool extACKReqested, SyvaNiaviceRxMsgType extRxMsgType, short extMsgIndex, long extIMEI) :
            base(extOriginationTimeUTC, WatchedDeviceType.Cytedor, extMedium, extIP, extIPProviderID)
        {
            // The four values are assigned through the locked property setters after the base has
            // stored the time, medium, IP and provider ID.
            ACKReqested = extACKReqested;
            RxMsgType = extRxMsgType;
            MsgIndex = extMsgIndex;
            IMEI = extIMEI;            
        }

        private bool _ackReqested;
        public virtual bool ACKReqested
        {
            get
            {
                lock (syncObj)
                    return _ackReqested;
            }
            set
            {
                lock (syncObj)
                    _ackReqested = value;
            }
        }

        private SyvaNiaviceRxMsgType _rxMsgType;
        public virtual SyvaNiaviceRxMsgType RxMsgType
        {
            get
            {
                lock (syncObj)
                    return _rxMsgType;
            }
            set
            {
                lock (syncObj)
                    _rxMsgType = value;
            }
        }

        /// <summary>
        /// MsgIndex is a signed 16-bit value, so it holds -32768 to 32767.
        /// </summary>
        private Int16 _msgIndex;
        public virtual Int16 MsgIndex
        {
            get
            {
                lock (syncObj)
                    return _msgIndex;
            }
            set
            {
                lock (syncObj)
                    _msgIndex = value;
            }
        }

        /// <summary>
        /// The IMEI is stored as a long, so a number kept this way has no leading zeros.
        /// </summary>
        private long _imei;
        public virtual long IMEI
        {
            get
            {
                lock (syncObj)
                    return _imei;
            }
            set
            {
                lock (syncObj)
                    _imei = value;
            }
        }
    }
}
