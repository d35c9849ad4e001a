/*
 * Adds a received-message kind and a numeric IMEI to the common received-device message and fixes
 * its device type to ETLOC50.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
   using System;

    using Ixrazo.Utils.CommSIL;
    using System.Xml.Serialization;
    using Ixrazo.Control.InterfaceSIL;

    public class Etloc50BaseFormatRxMsg : WatchedDeviceRxMsg
    {
        private Etloc50RxMsgType _rxMsgType;
        private long _imei;

        /// <summary>
        /// The device type is set after the base constructor runs, so every instance built this way
        /// reports ETLOC50.
        /// </summary>
        public Etloc50BaseFormatRxMsg() :
            base()
        {
            DeviceType = WatchedDeviceType.ETLOC50;
        }

        /// <summary>
        /// The base constructor accepts only GPRS_TCP or GPRS_UDP for extMedium and throws
        /// ArgumentOutOfRangeException otherwise, before RxMsgType and IMEI are assigned.
        /// </summary>
        public Etloc50BaseFormatRxMsg(DateTime extOriginationTimeUTC, CommunicationMedium extMedium, IPAddress extIP, Guid extIPProviderID, Etloc50RxMsgType extRxMsgType, long extIMEI) :
            base(extOriginationTimeUTC, WatchedDeviceType.ETLOC50, extMedium, extIP, extIPProviderID)
        {
            RxMsgType = extRxMsgType;
            IMEI = extIMEI;
        }

        #region Properties (Serializable)
        public virtual Etloc50RxMsgType RxMsgType
        {
            set
            {
                lock (syncObj)
                {
                    _rxMsgType = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _rxMsgType;
                }
            }
        }

        /// <summary>
        /// Held as a number, so any leading zeros of a textual IMEI are not kept.
        /// </summary>
        public virtual long IMEI
        {
            set
            {
                lock (syncObj)
                {
                    _imei = value;
                }
            }

            get
            {
                lock (syncObj)
                {
                    return _imei;
                }
            }
        }
        #endregion
    }
}
