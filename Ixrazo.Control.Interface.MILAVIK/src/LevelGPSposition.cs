/*
 * Holds a GPS position together with speed, a time of GPS access and a validity flag behind a
 * private lock. The full constructor assigns through the property setters, so the Azimuth range
 * rule and PlaceName rules apply to constructor arguments too. DeepCopy rebuilds an instance
 * through that constructor from the current property values.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
	using System;

	public class LevelGPSposition
	{
		#region Members

		#region Needed for thread safety

		/// <summary>
		/// Guards each field; every accessor holds it for one read or write only.
		/// </summary>
		private object syncObj = new object();

		#endregion

		#region Fields
		private System.Nullable<System.DateTime> _gpsTime;

		private System.Nullable<System.Int32> _latitudeMs;

		private System.Nullable<System.Int32> _longitudeMs;

		/// <summary>
		/// Int32 here, so heights outside the Int16 range can be stored.
		/// </summary>
		private System.Nullable<System.Int32> _heightM;

		private System.Nullable<System.Int16> _speedKmPerH;

		private System.Nullable<System.Int16> _azimuth;

		private bool _gpsAccess;

		private System.Nullable<System.DateTime> _gpsAccessTime;

		private bool _positionValid;
		#endregion

		#region PlaceName
		private string _placeName;
		#endregion

		#endregion

		#region Construction

		#region Standard constructor needed by serializer
		/// <summary>
		/// Leaves nullable fields null, GPSAccess and PositionValid false and _placeName null,
		/// which PlaceName reports as an empty string.
		/// </summary>
		public LevelGPSposition()
		{}
		#endregion

		/// <summary>
		/// Arguments are bound by position and several share a type, so swapping two Int32 or two
		/// DateTime arguments compiles and silently swaps the values.
		/// </summary>
		public LevelGPSposition( 
			System.Nullable<System.DateTime> extGPSTime,
			System.Nullable<System.Int32> extLatitudeMs,
			System.Nullable<System.Int32> extLongitudeMs,
			System.Nullable<System.Int32> extHeightM,
            System.Nullable<System.Int16> extSpeedKmPerH,
			System.Nullable<System.Int16> extAzimuth,
			bool extGPSAccess,
			System.Nullable<System.DateTime> extGPSAccessTime,
			bool extPositionValid,
			string extPlaceName)
		{
			GPSTime = extGPSTime;
			LatitudeMs = extLatitudeMs;
			LongitudeMs = extLongitudeMs;
			HeightM = extHeightM;
			// Speed is stored without any range check, unlike Azimuth below.
			SpeedKmPerH = extSpeedKmPerH;
			// Goes through the setter, so an out-of-range azimuth given to the constructor is
			// stored as 0.
			Azimuth = extAzimuth;
			GPSAccess = extGPSAccess;
			GPSAccessTime = extGPSAccessTime;
			PositionValid = extPositionValid;
			PlaceName = extPlaceName;
		}
		#endregion

		#region Properties

		public virtual System.Nullable<System.DateTime> GPSTime
		{
			get
			{
				lock (syncObj)
				{
					return _gpsTime;
				}
			}
			set
			{
				lock (syncObj)
				{
					_gpsTime = value;
				}
			}
		}

		public virtual System.Nullable<System.Int32> LatitudeMs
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

		public virtual System.Nullable<System.Int32> LongitudeMs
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

		public virtual System.Nullable<System.Int32> HeightM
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

		public virtual System.Nullable<System.Int16> SpeedKmPerH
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

		public virtual System.Nullable<System.Int16> Azimuth
		{
			get
			{
				lock (syncObj)
				{
					return _azimuth;
				}
			}
			set
			{
				lock (syncObj)
				{
					// Null clears the value; 0 to 360 inclusive is kept; anything else, such as
					// 361 or -1, becomes 0.
					if  (value.HasValue)
					{
						if  (value.Value >=0 && value.Value <= 360)
							_azimuth = value;
						else
							_azimuth = 0;
					}
					else
						_azimuth = value;
				}
			}
		}

		public virtual bool GPSAccess
		{
			get
			{
				lock (syncObj)
				{
					return _gpsAccess;
				}
			}
			set
			{
				lock (syncObj)
				{
					_gpsAccess = value;
				}
			}
		}

		public virtual System.Nullable<System.DateTime> GPSAccessTime
		{
			get
			{
				lock (syncObj) 
				{
					return _gpsAccessTime;
				}
			}
			set
			{
				lock (syncObj)
				{
					_gpsAccessTime = value;
				}
			}
		}

		public virtual bool PositionValid
		{
			get
			{
				lock (syncObj)
				{
					return _positionValid;
				}
			}
			set
			{
				lock (syncObj)
				{
					_positionValid = value;
				}
			}
		}

		public virtual string PlaceName
		{
			get 
			{
				lock (syncObj) 
				{
					// Returns an empty string for the unset field, so callers never receive null.
					return (_placeName != null)?_placeName: string.Empty;
				}
			}
			set 
			{
				lock (syncObj)
				{
					// Null becomes an empty string; a name longer than PlaceNameColumnLength keeps
					// only its first PlaceNameColumnLength characters.
					if  (value != null)
					{
						if  (value.Length > StringPropertiesLengthLimits.PlaceNameColumnLength)
							_placeName = value.Substring(0, StringPropertiesLengthLimits.PlaceNameColumnLength);
						else
							_placeName = value;
					}
					else
						_placeName = string.Empty;
				}
			}
		}

		#endregion

		/// <summary>
		/// Reads each property under its own lock and passes the values in constructor order; the
		/// new instance has a separate lock, and all values are value types or strings, so the copy
		/// shares no mutable state.
		/// </summary>
		public virtual LevelGPSposition DeepCopy()
		{
			return new LevelGPSposition(
				GPSTime,
				LatitudeMs,
				LongitudeMs,
				HeightM,
				SpeedKmPerH,
				Azimuth,
				GPSAccess,
				GPSAccessTime,
				PositionValid,
				PlaceName);
		}									
	}
}
