/*
 * Describes an event sent toward the monitoring centre that records how a device connects, either
 * over a GSM modem or over UDP/TCP. Each constructor fills one path and clears the other. The GSM
 * path requires a phone number, forces MODEM_GSM, and leaves the IP null and the provider empty.
 * The IP path accepts only UDP or TCP with a non-null IP, and sets the operator to UNDETECTED and
 * the phone to empty. Etloc50WatchedDeviceRecorderDataRequestTxEvent always uses the IP path with
 * device type ETLOC50, and adds a starting index and a count of up to 255 records.
 */
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Utils.SysSIL.Portable;
using System;
using System.Runtime.Serialization;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// pdt: zdarzenie wysłane w kierunku ośrodka monitorującego. zawiera informację o połączeniu GSM
	/// </summary>
    [KnownType( typeof( LxxWatchesTxEvent ))]
    [KnownType( typeof( LevelWatchedDeviceTxEvent ))]
    [KnownType( typeof( LevelWatchedDevice_SET_ACCESS_TxEvent ))]
    [KnownType( typeof( LevelWatchedDevice_Awb_TxEvent ))]
    [KnownType( typeof( LevelWatchedDevice_OR_ONE_TxEvent ))]
    [KnownType( typeof( LevelWatchedDevice_Awb_ChangeOut_TxEvent ))]
    [KnownType( typeof( LevelWatchedDevice_Awb_BoolValue_TxEvent ))]
    [KnownType( typeof( TeltonikaWatchedDeviceUDPTxEvent ))]
    [KnownType( typeof( TeltonikaWatchedDeviceUDP_AVL_ACK_TxEvent ))]
    [KnownType( typeof( Etloc50WatchedDeviceRecorderDataRequestTxEvent ))]
    [KnownType( typeof( LevelWatchedDevice_CR_ACK_TxEvent ))]
    [KnownType( typeof( SXMWatchedDeviceTxEvent ))]
	[KnownType( typeof( LxxWatchesRRIintervalTxEvent ))]
	public class WatchedDeviceTxEvent : WatchedDeviceEvent
	{
		private WatchedDeviceType deviceType;
        private CommunicationMedium medium;
		/// <summary>
		/// pdt: numer tlf GSM nadawcy
		/// </summary>
		private string tlfNum;
        private GSMOperator _gsmOperator;
        private IPAddress _ip;
        private Guid _ipProvider;

		/// <summary>
		/// All fields keep their defaults, so TlfNum and IP are null until set.
		/// </summary>
		public WatchedDeviceTxEvent() : base() { }
        public WatchedDeviceTxEvent( EventType extEventType, Guid extDeviceID, WatchedDeviceType extDeviceType, string extTlfNum, GSMOperator extGSMOperator, DateTime extEventTime )
			: base( extEventType, extDeviceID, extEventTime )
		{
			// The base constructor has already run by this point, but the exception stops
			// construction before any field here is set.
			if( extTlfNum == null )
				throw new ArgumentNullException( "extTlfNum" );
			DeviceType = extDeviceType;
			TlfNum = extTlfNum;
            GSMOperator = extGSMOperator;
            // The medium is fixed to MODEM_GSM whatever the device type is.
            Medium = CommunicationMedium.MODEM_GSM;
            IP = null;
            IPProviderID = Guid.Empty;
        }
        public WatchedDeviceTxEvent( EventType extEventType, Guid extDeviceID, WatchedDeviceType extDeviceType, CommunicationMedium extCommMedium, IPAddress extIP, Guid extIPProviderID, DateTime extEventTime )
            : base( extEventType, extDeviceID, extEventTime )
        {
            // Any medium other than UDP or TCP is rejected, so passing MODEM_GSM to this
            // constructor throws ArgumentOutOfRangeException.
            if( extCommMedium != CommunicationMedium.UDP && extCommMedium != CommunicationMedium.TCP )
                throw new ArgumentOutOfRangeException( "extCommMedium" );
            if( extIP == null )
                throw new ArgumentNullException( "extIP" );
            DeviceType = extDeviceType;
            Medium = extCommMedium;
            IP = extIP;
            IPProviderID = extIPProviderID;
            GSMOperator = GSMOperator.UNDETECTED;
            // An empty string rather than null keeps TlfNum non-null on the IP path.
            TlfNum = string.Empty;
        }

        public virtual WatchedDeviceType DeviceType
        {
		    get
		    {
                lock (syncObj)
                {
                    return deviceType;
                }
		    }
		    set
		    {
                lock (syncObj)
                {
                    deviceType = value;
                }
		    }
        }
        public virtual CommunicationMedium Medium
        {
            get
            {
                lock( syncObj )
                {
                    return medium;
                }
            }
            set
            {
                lock( syncObj )
                {
                    medium = value;
                }
            }
        }
        /// <summary>
        /// pdt: numer tlf GSM nadawcy
        /// </summary>
        public virtual string TlfNum
        {
            get
            {
                lock( syncObj )
                {
                    return tlfNum;
                }
            }
            // The setter stores any value, including null; only the GSM constructor rejects null.
            set
            {
                lock( syncObj )
                {
                    tlfNum = value;
                }
            }
        }
        /// <summary>
        /// pdt: operator GSM nadawcy
        /// </summary>
		public virtual GSMOperator GSMOperator
        {
		    get
		    {
                lock (syncObj)
                {
                    return _gsmOperator;
                }
		    }
		    set
		    {
                lock (syncObj)
                {
                    _gsmOperator = value;
                }
		    }
		}
        public virtual IPAddress IP
        {
            get
            {
                lock( syncObj )
                {
                    return _ip;
                }
            }
            // Like TlfNum, the setter takes null, which the GSM constructor itself stores.
            set
            {
                lock( syncObj )
                {
                    _ip = value;
                }
            }
        }
        /// <summary>
        /// pdt: id providera od którego urządzenie otrzymało informację z adresem IP
        /// </summary>
        public virtual Guid IPProviderID
        {
            get
            {
                lock( syncObj )
                {
                    return _ipProvider;
                }
            }
            set
            {
                lock( syncObj )
                {
                    _ipProvider = value;
                }
            }
        }

        /// <summary>
        /// The log text adds device ID, medium, phone and IP, but leaves out DeviceType,
        /// GSMOperator and IPProviderID. A null IP is printed as empty text by string.Format.
        /// </summary>
        public override string DetailsForLog()
        {
            lock (syncObj)
            {
                return string.Format( "WatchedDeviceTxEvent details: type: {0}, event time: {1}, device ID: {2}, medium: {3}, tlfNum: {4}, IP: {5}, event data: {6}",
                    Type, EventTime, DeviceID, Medium,TlfNum, IP, EventData );
            }
        }
	}

    /// <summary>
    /// pdt: zdarzenie wysłane w kierunku ośrodka monitorującego. Zawiera informację o żądaniu przesłania danych zapisanych w rejestratorze. Dane w formacie rejestratora etloc.
    /// </summary>
    public class Etloc50WatchedDeviceRecorderDataRequestTxEvent : WatchedDeviceTxEvent
    {
        /// <summary>
        /// Index of the first recorder record being requested.
        /// </summary>
        private int _missingDataBeginIndex;
        /// <summary>
        /// Being a byte, the count limits one request to at most 255 records.
        /// </summary>
        private byte _missingRecordsCount;
        
        public Etloc50WatchedDeviceRecorderDataRequestTxEvent() : base() { }
        /// <summary>
        /// This goes through the IP constructor, so the medium must be UDP or TCP and the IP must
        /// be non-null, or the base throws before the index and count are stored.
        /// </summary>
        public Etloc50WatchedDeviceRecorderDataRequestTxEvent( EventType extEventType, Guid extDeviceID, CommunicationMedium extCommMedium, IPAddress extIP, Guid extIPProviderID, DateTime extEventTime, int extMissingDataBeginIndex, byte extMissingRecordsCount )
            : base( extEventType, extDeviceID, WatchedDeviceType.ETLOC50, extCommMedium, extIP, extIPProviderID, extEventTime )
        {
            MissingDataBeginIndex = extMissingDataBeginIndex;
            MissingRecordsCount = extMissingRecordsCount;
        }

        public virtual int MissingDataBeginIndex
        {
            get
            {
                lock( syncObj )
                {
                    return _missingDataBeginIndex;
                }
            }
            set
            {
                lock( syncObj )
                {
                    _missingDataBeginIndex = value;
                }
            }
        }
        /// <summary>
        /// Values above 255 cannot be stored, because the count is a byte.
        /// </summary>
        public virtual byte MissingRecordsCount
        {
            get
            {
                lock( syncObj )
                {
                    return _missingRecordsCount;
                }
            }
            set
            {
                lock( syncObj )
                {
                    _missingRecordsCount = value;
                }
            }
        }
    }
}
