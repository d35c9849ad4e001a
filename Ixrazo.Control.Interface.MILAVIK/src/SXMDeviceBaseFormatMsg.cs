/*
 * Holds the payload of a received SX.M device message, on top of the header data kept by the
 * SXMDeviceRxMsg base class. It carries unit state, inputs and outputs, route check state, route
 * point numbers, operating configuration, message periods, GPS position, height, GPS time, speed
 * and a driver ID. Every property reads and writes its field under the inherited syncObj lock, so
 * all properties of one message share a single lock. The getters for object-typed properties
 * create a default instance when the field is null, so those getters never return null, whichever
 * constructor was used.
 */
using System;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Bazovy format hlaseni modulu SX.M
    /// </summary>
    public class SXMDeviceBaseFormatMsg : SXMDeviceRxMsg
    {
        /// <summary>
        /// Leaves the object-typed fields null and the numeric fields at zero; each property getter
        /// supplies a default object on its first read.
        /// </summary>
        public SXMDeviceBaseFormatMsg()
        {
            
        }

        /// <summary>
        /// Passes the header values to the base constructor, then resets each payload property
        /// through its setter, so each assignment takes the lock; DriverID is not assigned here and
        /// keeps the long default of 0.
        /// </summary>
        public SXMDeviceBaseFormatMsg(DateTime extOriginationTimeUTC, string extTlfNum, DateTime? extSCTS, SXMMsgType extMsgType, short extModemID, short extMsgIndex)
            :
                base(extOriginationTimeUTC, extTlfNum, extSCTS, extMsgType, extModemID, extMsgIndex)
        {
            UnitState = new SXM_ControlUnitState(0,0);
            Outputs = new SXM_Outputs();
            Inputs = new SXM_Inputs(0);
            RouteCheckState = new SXM_RouteCheckState(0);
            ActualRoutePointNumber = 0;
            RoutePointNumberInOut = 0;
            OperCFG = new SXM_OperCFG();
            AlarMsgPeriodSec = 0;
            AutoMsgPeriodMin = 0;
            LatitudeMs = 0;
            LongitudeMs = 0;
            HeightM = 0;
            // DateTime.MinValue equals default(DateTime), so a message built with either
            // constructor starts with the same GPS time.
            GPSTimeUTC = DateTime.MinValue;
            SpeedKmPerH = 0;
        }

        private SXM_ControlUnitState _unitState;
        public virtual SXM_ControlUnitState UnitState 
        {
            get
            {
                // syncObj is not declared in this class, so it comes from the base message; all
                // getters and setters below lock on this same object.
                lock (syncObj)
                {
                    // When the field is null, after the parameterless constructor or after a null
                    // was set, the getter creates a state with (0,0) and stores it. Later reads
                    // then return that same instance, and doing this inside the lock stops two
                    // threads from each creating their own.
                    return _unitState ?? (_unitState = new SXM_ControlUnitState(0,0));
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Null is accepted here; the next read replaces it with a fresh default
                    // instead of returning null.
                    _unitState = value;
                }
            }
        }

        private SXM_Outputs _Outputs;
        public virtual SXM_Outputs Outputs 
        {
            get
            {
                lock (syncObj)
                {
                    // The same lazy default applies here, using the parameterless SXM_Outputs
                    // constructor.
                    return _Outputs ?? (_Outputs = new SXM_Outputs());
                }
            }
            set
            {
                lock (syncObj)
                {
                    _Outputs = value;
                }
            }
        }

        private SXM_Inputs _Inputs;
        public virtual SXM_Inputs Inputs
        {
            get
            {
                lock (syncObj)
                {
                    // When null, this creates SXM_Inputs(0) and keeps it for later reads.
                    return _Inputs ?? (_Inputs = new SXM_Inputs(0));
                }
            }
            set
            {
                lock (syncObj)
                {
                    _Inputs = value;
                }
            }
        }

        private SXM_RouteCheckState _RouteCheckState;
        public virtual SXM_RouteCheckState RouteCheckState 
        {
            get
            {
                lock (syncObj)
                {
                    // When null, this creates SXM_RouteCheckState(0) and keeps it for later reads.
                    return _RouteCheckState ?? (_RouteCheckState = new SXM_RouteCheckState(0));
                }
            }
            set
            {
                lock (syncObj)
                {
                    _RouteCheckState = value;
                }
            }
        }

        private byte _actualRoutePointNumber;
        public virtual byte ActualRoutePointNumber
        {
            get
            {
                lock (syncObj)
                {
                    return _actualRoutePointNumber;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _actualRoutePointNumber = value;
                }
            }
        }

        private byte _routePointNumberInOut;
        public virtual byte RoutePointNumberInOut
        {
            get
            {
                lock (syncObj)
                {
                    return _routePointNumberInOut;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _routePointNumberInOut = value;
                }
            }
        }

        private SXM_OperCFG _OperCFG;
        public virtual SXM_OperCFG OperCFG
        {
            get
            {
                lock (syncObj)
                {
                    // The lazy default here is built with the argument 0.
                    return _OperCFG ?? (_OperCFG = new SXM_OperCFG(0));
                }
            }
            set
            {
                lock (syncObj)
                {
                    _OperCFG = value;
                }
            }
        }

        private short _alarMsgPeriodSec;
        public virtual short AlarMsgPeriodSec
        {
            get
            {
                lock (syncObj)
                {
                    return _alarMsgPeriodSec;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _alarMsgPeriodSec = value;
                }
            }
        }

        private short _autoMsgPeriodMin;
        public virtual short AutoMsgPeriodMin
        {
            get
            {
                lock (syncObj)
                {
                    return _autoMsgPeriodMin;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _autoMsgPeriodMin = value;
                }
            }
        }

        private int _latitudeMs;
        public virtual int LatitudeMs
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
                    _latitudeMs = value;
                }
            }
        }

        private int _longitudeMs;
        public virtual int LongitudeMs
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
                    _longitudeMs = value;
                }
            }
        }

        private int _heightM;
        public virtual int HeightM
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
                    _heightM = value;
                }
            }
        }

        /// <summary>
        /// The lock matters for 64-bit values such as this DateTime and DriverID, because .NET does
        /// not guarantee atomic 64-bit reads and writes on 32-bit platforms, and without the lock a
        /// reader could see half of an update.
        /// </summary>
        private DateTime _gpsTimeUTC;
        public virtual DateTime GPSTimeUTC
        {
            get
            {
                lock (syncObj)
                {
                    return _gpsTimeUTC;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _gpsTimeUTC = value;
                }
            }
        }

        private short _speedKmPerH;
        public virtual short SpeedKmPerH
        {
            get
            {
                lock (syncObj)
                {
                    return _speedKmPerH;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _speedKmPerH = value;
                }
            }
        }

		/// <summary>
		/// Only an explicit set changes this value; neither constructor writes it.
		/// </summary>
		private long _driverID;
		public virtual long DriverID
		{
			get
			{
				lock (syncObj)
				{
					return _driverID;
				}
			}
			set
			{
				lock (syncObj)
				{
					_driverID = value;
				}
			}
		}

    }
}
