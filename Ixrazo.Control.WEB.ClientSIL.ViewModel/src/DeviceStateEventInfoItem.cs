/*
 * Holds one device event for display: which device, when it happened, its type, an optional
 * position and height, and a place name, with change notification through the base class. Every
 * property reads and writes its field under one shared lock. A setter raises a notification only
 * when the new value differs from the stored one, so setting the same value twice notifies once.
 * The dispatcher given to the constructor goes straight to the base class.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// События
    /// </summary>
    public class DeviceStateEventInfoItem : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Single lock object shared by all properties, so a read never sees a field halfway
        /// through a write from another thread.
        /// </summary>
        private object syncObj = new object();

        #region Properties

        /// <summary>
        /// ID
        /// </summary>
        private Guid _deviceID;
        /// <summary>
        /// Guid compares by value, so assigning an equal Guid built separately does not raise a
        /// notification.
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
                    if (value != _deviceID)
                    {
                        _deviceID = value;
                        // The notification is raised while the lock is still held, so a handler
                        // that reads another property of this item on the same thread re-enters
                        // the lock rather than blocking.
                        CallPropertyChanged("DeviceID");
                    }
                }
            }
        }

        /// <summary>
        /// Время наступление события
        /// </summary>
        private DateTime _eventTime;
        /// <summary>
        /// DateTime equality compares ticks only, so two times that differ only in Kind count as
        /// equal and raise no notification.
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
                    if (value != _eventTime)
                    {
                        _eventTime = value;
                        CallPropertyChanged("EventTime");
                    }
                }
            }
        }

        /// <summary>
        /// Тип события
        /// </summary>
        private EventType _type;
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
                    if (value != _type)
                    {
                        _type = value;
                        CallPropertyChanged("Type");
                    }
                }
            }
        }

        /// <summary>
        /// Координаты (градусная мера).
        /// </summary>
        private int? _latitudeMs;
        /// <summary>
        /// Nullable value where null means no value was given; the unit suffix is kept as named.
        /// </summary>
        public virtual int? LatitudeMs
        {
            get
            {
                lock (syncObj)
                {
                    return _latitudeMs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // A change counts when the numbers differ or when the value goes from null to
                    // a number or back. For example, null to 0 notifies, and 0 to 0 does not.
                    if ((value != _latitudeMs) || (value.HasValue != _latitudeMs.HasValue))
                    {
                        _latitudeMs = value;
                        CallPropertyChanged("LatitudeMs");
                    }
                }
            }
        }

        /// <summary>
        /// Долгота (градусная мера)
        /// </summary>
        private int? _longitudeMs;
        public virtual int? LongitudeMs
        {
            get
            {
                lock (syncObj)
                {
                    return _longitudeMs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if ((value != _longitudeMs) || (value.HasValue != _longitudeMs.HasValue))
                    {
                        _longitudeMs = value;
                        CallPropertyChanged("LongitudeMs");
                    }
                }
            }
        }

        /// <summary>
        /// Высота (ед. измерения - метр)
        /// </summary>
        private int? _heightM;
        /// <summary>
        /// Height in metres; null means no height is known.
        /// </summary>
        public virtual int? HeightM
        {
            get
            {
                lock (syncObj)
                {
                    return _heightM;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Same change rule as the other nullable properties: null to 120 notifies, and
                    // 120 to 120 does not.
                    if ((value != _heightM) || (value.HasValue != _heightM.HasValue))
                    {
                        _heightM = value;
                        CallPropertyChanged("HeightM");
                    }
                }
            }
        }

        /// <summary>
        /// Место наступления события
        /// </summary>
        private string _placeName;
        public virtual string PlaceName
        {
            get
            {
                lock (syncObj)
                {
                    return _placeName;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // String comparison is by content and case-sensitive, so "Gate" to "gate"
                    // notifies, and null to empty string also notifies.
                    if (value != _placeName)
                    {
                        _placeName = value;
                        CallPropertyChanged("PlaceName");
                    }
                }
            }
        } 
        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        public DeviceStateEventInfoItem(IUIDispatcher extUIDispatcher)
            : base(extUIDispatcher)
        {
        }
    }
}
