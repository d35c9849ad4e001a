/*
 * Holds one GPS position behind a private lock, so each value can be read or written from several
 * threads. Every accessor takes the lock for its single read or write only. Azimuth and PlaceName
 * setters normalise their input, and DeepCopy copies through those same properties.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
	using System;

	public class KKMGPSPosition
	{
		#region Members

		#region Needed for thread safety

		/// <summary>
		/// Single lock for all fields; it makes each property access atomic but does not bind
		/// several properties into one consistent read or write.
		/// </summary>
		private object syncObj = new object();

		#endregion

		#region Fields

		/// <summary>
		/// Nullable so a position can leave time, coordinates, height and azimuth unset; the
		/// getters then return null.
		/// </summary>
		private System.Nullable<System.DateTime> _gpsTime;

		private System.Nullable<System.Int32> _latitudeMs;

		private System.Nullable<System.Int32> _longitudeMs;

		private System.Nullable<System.Int16> _heightM;

		private System.Nullable<System.Int16> _azimuth;

		private bool _gpsAccess;

		/// <summary>
		/// Brechnung der Position aufgrund der Sensoren im Fahrzeug
		/// </summary>
		private bool _positionFromVehicle;
		#endregion

		#region PlaceName
		private string _placeName;
		#endregion

		#endregion

		#region Construction

		#region Standard constructor needed by serializer

		/// <summary>
		/// Leaves every nullable field null, both flags false and _placeName null, which the
		/// PlaceName getter reports as an empty string.
		/// </summary>
		public KKMGPSPosition()
		{
		}
		#endregion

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

		public virtual System.Nullable<System.Int16> HeightM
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
                    // Null clears the azimuth; values 0 to 360 inclusive are kept; anything else
                    // is stored as 0, so 400 and -5 both become 0 while 360 stays 360.
                    if (value != null)
                    {
                        if ((value >= 0) && (value <= 360))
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

		/// <summary>
		/// Indicates that the Beaconposition was recalculated from sensordata
		/// </summary>
		public virtual bool PositionFromVehicle
		{
			get
			{
				lock (syncObj)
				{
					return _positionFromVehicle;
				}
			}
			set
			{
				lock (syncObj)
				{
					_positionFromVehicle = value;
				}
			}
		}

		public virtual string PlaceName
		{
			get 
			{
				lock (syncObj) 
				{
					// Maps the initial null field to an empty string, so callers never see null
					// here.
					return (_placeName != null)?_placeName: string.Empty;
				}
			}
			set 
			{
				lock (syncObj)
				{
					// Null is stored as an empty string; a longer name is cut to
					// PlaceNameColumnLength characters, so a name one character over the limit
					// loses its last character.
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

		public virtual KKMGPSPosition DeepCopy()
		{								
			// Copies through the properties, so the new object gets its own lock and the setter
			// rules run again on values they already meet. Each value is read under a separate
			// lock, so a concurrent writer can leave the copy mixing older and newer values.
			KKMGPSPosition kkmGPSPosition = new KKMGPSPosition();

			kkmGPSPosition.GPSTime = this.GPSTime;
			kkmGPSPosition.LatitudeMs = this.LatitudeMs;
			kkmGPSPosition.LongitudeMs = this.LongitudeMs;
			kkmGPSPosition.HeightM = this.HeightM;
			kkmGPSPosition.Azimuth = this.Azimuth;
			kkmGPSPosition.GPSAccess = this.GPSAccess;
			kkmGPSPosition.PositionFromVehicle = this.PositionFromVehicle;
			kkmGPSPosition.PlaceName = this.PlaceName;

			return kkmGPSPosition;
		}
	}
}
