/*
 * Defines the base system event and its device-bound subclass. Each event has a type, a time, a
 * responsible user (kept both as an object and as a separate ID that nothing here keeps in sync),
 * a link to a related event, and text data capped at a column length. The KnownType attributes
 * name derived event types so DataContract serialization can handle them where a SystemEvent is
 * declared. SummarizedInfo derives a category from the event type. WatchedDeviceEvent adds a
 * device ID and takes the event time from its caller instead of the current clock. Most accessors
 * lock the inherited syncObj.
 */
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.SysSIL.Portable;
using System;
using System.Runtime.Serialization;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// pdt: opis zdarzenia systemowego
    /// </summary>
    [KnownType( typeof( LevelWatchedDevice_SET_ACCESS_TxEvent ))]
    [KnownType( typeof( LevelWatchedDevice_Awb_BoolValue_TxEvent ))]
    [KnownType( typeof( LevelWatchedDevice_Awb_ChangeOut_TxEvent ))]
    [KnownType( typeof( LevelWatchedDevice_OR_ONE_TxEvent ))]
    [KnownType( typeof( LevelWatchedDeviceTxEvent ))]
    [KnownType( typeof( LevelWatchedDevice_CR_ACK_TxEvent ))]
    [KnownType( typeof( WatchedDeviceEvent ))]
    [KnownType( typeof( WatchedDeviceRxEvent ))]
    [KnownType( typeof( SXMWatchedDeviceRxEvent ))]
    [KnownType( typeof( WatchedDeviceTxEvent ))]
    [KnownType( typeof( SXMWatchedDeviceTxEvent ))]
    [KnownType( typeof( WatchedDeviceEventWithArchiveState ))]
    [KnownType( typeof( WatchedDeviceRecorderSXMFormatEvent ))]
    [KnownType( typeof( LevelWatchedDevice_Awb_TxEvent ))]
    public class SystemEvent : VersionedBusinessObjectBase
    {
        /// <summary>
        /// pdt: typ zdarzenia
        /// </summary>
        private EventType _type;
        /// <summary>
        /// pdt: czas, kiedy wystąpiło zdarzenie
        /// </summary>
        private DateTime _eventTime;
        /// <summary>
        /// pdt: obiekt użytkownika odpowiedzialnego za zdarzenie
        /// </summary>
        private User _responsibleUser;
        /// <summary>
        /// pdt: ID użytkownika odpowiedzialnego za zdarzenie
        /// </summary>
        private Guid _responsibleUserID;
        /// <summary>
        /// pdt: powiązane zdarzenie
        /// </summary>
        private SystemEvent _relatedEvent;
        /// <summary>
        /// pdt: dane zdarzenia
        /// </summary>
        private string _eventData;

        /// <summary>
        /// All fields keep their defaults here: EventTime is DateTime.MinValue, ResponsibleUserID
        /// is Guid.Empty, and EventData reads as empty.
        /// </summary>
        public SystemEvent() { }
        public SystemEvent( EventType extEventType )
        {
            Type = extEventType;
            // DateTime.Now is local time, not UTC. Subclass constructors may overwrite it
            // afterwards.
            EventTime = DateTime.Now;
            // Only the user object is cleared; ResponsibleUserID stays Guid.Empty.
            ResponsibleUser = null;
        }

        /// <summary>
        /// pdt: typ zdarzenia
        /// </summary>
        public virtual EventType Type
        {
            get
            {
                lock (syncObj)
                {
                    return _type;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _type = value;
                }
            }
        }
        /// <summary>
        /// trybv: rdo
        /// pdt: podsumowanie rodzaju zdarzenia (alarm, błąd, ostrzeżenie, potwierdzenie, informacja)
        /// </summary>
        public virtual EventSummarizedInfo SummarizedInfo
        {
            get
            {

                // The checks run in a fixed order and the first match wins. A type that counts as
                // both an alarm and a warning reports ALARM. This getter takes no lock itself;
                // each Type read takes it separately.
                if (Type.IsAlarm())
                    return EventSummarizedInfo.ALARM;
                if (Type.IsSystemError())
                    return EventSummarizedInfo.SYSTEM_ERROR;
                if (Type.IsWarning())
                    return EventSummarizedInfo.WARNING;
                if (Type.IsAck())
                    return EventSummarizedInfo.ACK;
                if (Type.IsNoAck())
                    return EventSummarizedInfo.NACK;
                if (Type.IsInformation())
                    return EventSummarizedInfo.INFORMATION;
                // Returned when the type matches none of the six predicates.
                return EventSummarizedInfo.DEFAULT;
            }
        }
        /// <summary>
        /// pdt: czas, kiedy wystąpiło zdarzenie
        /// </summary>
        public virtual DateTime EventTime
        {
            get
            {
                lock (syncObj)
                {
                    return _eventTime;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _eventTime = value;
                }
            }
        }
        /// <summary>
        /// pdt: obiekt użytkownika odpowiedzialnego za zdarzenie
        /// </summary>
        public virtual User ResponsibleUser
        {
            get
            {
                lock (syncObj)
                {
                    return _responsibleUser;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _responsibleUser = value;
                }
            }
        }
        /// <summary>
        /// pdt: ID użytkownika odpowiedzialnego za zdarzenie
        /// </summary>
        public virtual Guid ResponsibleUserID
        {
            get
            {
                lock (syncObj)
                {
                    return _responsibleUserID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _responsibleUserID = value;
                }
            }
        }
        /// <summary>
        /// pdt: powiązane zdarzenie
        /// </summary>
        public virtual SystemEvent RelatedEvent
        {
            get
            {
                lock (syncObj)
                {
                    return _relatedEvent;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _relatedEvent = value;
                }
            }
        }
        /// <summary>
        /// pdt: dane zdarzenia
        /// </summary>
        public virtual string EventData
        {
            get
            {
                lock (syncObj)
                {
                    // A null field is replaced on read, so EventData never returns null.
                    if (_eventData == null)
                        _eventData = string.Empty;
                    return _eventData;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // A longer value keeps only its first EventDataColumnLength characters. A
                        // value exactly at the limit is stored whole.
                        if (value.Length > StringPropertiesLengthLimits.EventDataColumnLength)
                            _eventData = value.Substring(0, StringPropertiesLengthLimits.EventDataColumnLength);
                        else
                            _eventData = value;
                    }
                    else
                    {
                        // Null is stored as an empty string, so the field stays non-null.
                        _eventData = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// pdt: opis zdarzenia do logu
        /// </summary>
        /// <returns></returns>
        public virtual string DetailsForLog()
        {
            // Type, EventTime and EventData each lock syncObj again while the lock is already held
            // here. This works because C# lock is reentrant on the same thread.
            lock (syncObj)
            {
                // EventTime is formatted with the current culture, so the log text can vary
                // between machines.
                return string.Format( "SystemEvent details: type: {0}, event time: {1}, event data: {2}", Type, EventTime, EventData );
            }
        }
    }

	/// <summary>
	/// pdt: zdarzenie ośrodka monitorującego
	/// </summary>
	public class WatchedDeviceEvent : SystemEvent
    {
        /// <summary>
        /// pdt: id urządzenia monitorującego, którego dotyczy zdarzenie
        /// </summary>
        private Guid _deviceID;

        /// <summary>
        /// DeviceID stays Guid.Empty until it is set.
        /// </summary>
        public WatchedDeviceEvent() { }
        /// <summary>
        /// pdt: konstruktor klasy WatchedDeviceEvent
        /// </summary>
        /// <param name="extEventType"></param>
        /// <param name="extDeviceID"></param>
        public WatchedDeviceEvent( EventType extEventType, Guid extDeviceID, DateTime extEventTime )
            : base( extEventType )
        {
            DeviceID = extDeviceID;
            // The base constructor stamped DateTime.Now, and this replaces it with the caller's
            // time.
            EventTime = extEventTime;
        }

        /// <summary>
        /// pdt: id urządzenia monitorującego, którego dotyczy zdarzenie
        /// </summary>
        public virtual Guid DeviceID
        {
            get
            {
                lock (syncObj)
                {
                    return _deviceID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _deviceID = value;
                }
            }
        }
	}
}
