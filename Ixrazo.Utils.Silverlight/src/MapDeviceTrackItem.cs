namespace Ixrazo.Utils.Silverlight
{
    #region Using Directives

    using System;
    using Ixrazo.Utils.Silverlight.Interface;

    #endregion

    /// <summary>
    /// One point of a device's track on the map, made from one position record of the device:
    /// where and when it was (milliseconds of arc, metres, GPS time), its speed and ignition, its
    /// image and an optional flag (a short text with its brushes) shown above it. MustBeVisible
    /// marks a point of interest (e.g. a ride begins or ends there) that the map always shows,
    /// while ordinary points may be left out when the track has many. The image and the brushes
    /// are kept as objects, so this model needs no UI types; the map casts them.
    /// </summary>
    public class MapDeviceTrackItem : NotifyPropertyChangedBase
    {
        #region Fields

        private string _description;
        private string _deviceRegNo;
        private DateTime _gpsTime;
        private int _latitudeMS;
        private int _longitudeMS;
        private int _heightM;
        private short _speedKmPerH;
        private bool? _ignitionOn;
        private double? _canFuelConsumptionAverageL100km;
        private object _pushpinImage;
        private string _flagText;
        private object _flagBackground;
        private object _flagForeground;
        private bool _mustBeVisible;

        #endregion

        #region Constructors

        public MapDeviceTrackItem(IUIDispatcher extUIDispatcher, Guid extID, bool extMustBeVisible)
            : base(extUIDispatcher)
        {
            ID = extID;
            _mustBeVisible = extMustBeVisible;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The ID of the position record the point was made from.
        /// </summary>
        public Guid ID { get; private set; }

        public virtual string Description
        {
            get { return _description; }
            set
            {
                if (value != _description)
                {
                    _description = value;
                    CallPropertyChanged("Description");
                }
            }
        }

        public virtual string DeviceRegNo
        {
            get { return _deviceRegNo; }
            set
            {
                if (value != _deviceRegNo)
                {
                    _deviceRegNo = value;
                    CallPropertyChanged("DeviceRegNo");
                }
            }
        }

        public virtual DateTime GPSTime
        {
            get { return _gpsTime; }
            set
            {
                if (value != _gpsTime)
                {
                    _gpsTime = value;
                    CallPropertyChanged("GPSTime");
                }
            }
        }

        public virtual int LatitudeMS
        {
            get { return _latitudeMS; }
            set
            {
                if (value != _latitudeMS)
                {
                    _latitudeMS = value;
                    CallPropertyChanged("LatitudeMS");
                }
            }
        }

        public virtual int LongitudeMS
        {
            get { return _longitudeMS; }
            set
            {
                if (value != _longitudeMS)
                {
                    _longitudeMS = value;
                    CallPropertyChanged("LongitudeMS");
                }
            }
        }

        public virtual int HeightM
        {
            get { return _heightM; }
            set
            {
                if (value != _heightM)
                {
                    _heightM = value;
                    CallPropertyChanged("HeightM");
                }
            }
        }

        public virtual short SpeedKmPerH
        {
            get { return _speedKmPerH; }
            set
            {
                if (value != _speedKmPerH)
                {
                    _speedKmPerH = value;
                    CallPropertyChanged("SpeedKmPerH");
                }
            }
        }

        public virtual bool? IgnitionOn
        {
            get { return _ignitionOn; }
            set
            {
                if (value != _ignitionOn)
                {
                    _ignitionOn = value;
                    CallPropertyChanged("IgnitionOn");
                }
            }
        }

        /// <summary>
        /// Average fuel consumption (CAN) of the ride the point belongs to; null when not known.
        /// </summary>
        public virtual double? CANFuelConsumptionAverageL100km
        {
            get { return _canFuelConsumptionAverageL100km; }
            set
            {
                if (value != _canFuelConsumptionAverageL100km)
                {
                    _canFuelConsumptionAverageL100km = value;
                    CallPropertyChanged("CANFuelConsumptionAverageL100km");
                }
            }
        }

        public virtual object PushpinImage
        {
            get { return _pushpinImage; }
            set
            {
                if (value != _pushpinImage)
                {
                    _pushpinImage = value;
                    CallPropertyChanged("PushpinImage");
                }
            }
        }

        public virtual string FlagText
        {
            get { return _flagText; }
            set
            {
                if (value != _flagText)
                {
                    _flagText = value;
                    CallPropertyChanged("FlagText");
                }
            }
        }

        public virtual object FlagBackground
        {
            get { return _flagBackground; }
            set
            {
                if (value != _flagBackground)
                {
                    _flagBackground = value;
                    CallPropertyChanged("FlagBackground");
                }
            }
        }

        public virtual object FlagForeground
        {
            get { return _flagForeground; }
            set
            {
                if (value != _flagForeground)
                {
                    _flagForeground = value;
                    CallPropertyChanged("FlagForeground");
                }
            }
        }

        public virtual bool MustBeVisible
        {
            get { return _mustBeVisible; }
            set
            {
                if (value != _mustBeVisible)
                {
                    _mustBeVisible = value;
                    CallPropertyChanged("MustBeVisible");
                }
            }
        }

        #endregion
    }
}
