using System;
using System.Runtime.Serialization;
using System.Threading;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// zprava levelu na inbox
    /// </summary>
    [KnownType(typeof(LevelDeviceGPSMsg))]                // zprava o GPS souradnicich
    [KnownType(typeof(LevelDeviceReportDataMsg))]         // zprava o datech z pameti
    [KnownType(typeof(LevelDeviceReportInfoMsg))]         // zprava o informacich z pameti
    [KnownType(typeof(LevelDeviceNegResponseMsg))]        // zprava o zamitnuti pozadavku
    [KnownType(typeof(LevelDevicePINGMsg))]               // zprava o stavu zarizeni (odpoved na zadost o PING)
    public class LevelDeviceRxBinaryMsg : WatchedDeviceRxMsg
    {
        #region Properties

        // *******************************************************
        //  RX bajty
        // *******************************************************

        /// <summary>
        /// prvni byte v TCP/PSD z GSM zarizeni
        /// - urcuje typ paketu
        /// </summary>
        private LevelDevicePacketType? _packetType;
        /// <summary>
        /// prvni byte v TCP/PSD z GSM zarizeni
        /// - urcuje typ paketu
        /// </summary>
        public virtual LevelDevicePacketType? PacketType
        {

            // This is the first byte of a TCP/PSD packet from the device. Null means no packet
            // type applies; the report and response constructors always pass null here.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _packetType;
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
                    _packetType = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// byte servisni ID v TCP/PSD
        /// </summary>
        private LevelDeviceService _serviceID;
        /// <summary>
        /// byte servisni ID v TCP/PSD
        /// </summary>
        public virtual LevelDeviceService ServiceID
        {

            // The service ID is not nullable. Subclasses either pin it to a fixed service or take
            // it from the caller.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _serviceID;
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
                    _serviceID = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// byte indexu v paketu v TCP/PSD
        /// </summary>
        private byte? _msgIndex;
        /// <summary>
        /// byte indexu v paketu v TCP/PSD
        /// </summary>
        public virtual byte? MsgIndex
        {

            // The index and the confirm type are nullable. Every subclass constructor shown except
            // the GPS message passes null for both.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _msgIndex;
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
                    _msgIndex = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// byte confirm type v TCP/PSD
        /// </summary>
        private byte? _confirmType;
        /// <summary>
        /// byte confirm type v TCP/PSD
        /// </summary>
        public virtual byte? ConfirmType
        {

            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _confirmType;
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
                    _confirmType = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// zapscada port IP v TCP/PSD
        /// </summary>
        private int _modemID;
        /// <summary>
        /// zapscada port IP v TCP/PSD
        /// </summary>
        public virtual int ModemID
        {

            // Each property locks on the same syncObj taken from the base class, so all fields of
            // one message share a single lock.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _modemID;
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
                    _modemID = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }
        #endregion Properties


        #region ctor

        public LevelDeviceRxBinaryMsg()
            : base()
        {

        }

        /// <summary>
        /// Every message built here is tagged WatchedDeviceType.LevelGC_072. The remaining fields are
        /// assigned through their properties, so each write takes the lock.
        /// </summary>
        public LevelDeviceRxBinaryMsg(DateTime extOriginationTimeUTC,
                                 CommunicationMedium extMedium,
                                 IPAddress extIP,
                                 Guid extIPProviderID,
                                 LevelDevicePacketType? extPacketType,
                                 LevelDeviceService extServiceID,
                                 byte? extMsgIndex,
                                 byte? extConfirmType,
                                 int extModemID)
            : base(extOriginationTimeUTC, WatchedDeviceType.LevelGC_072, extMedium, extIP, extIPProviderID)
        {
            PacketType = extPacketType;
            ServiceID = extServiceID;
            MsgIndex = extMsgIndex;
            ConfirmType = extConfirmType;
            ModemID = extModemID;
        }
        #endregion

    }

}
