using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Outbound form of a device message for external systems. It has its own lock, since it has no
	/// base class providing one, and uses wire-friendly types: a 32-bit unit ID, byte arrays for
	/// driver IDs and an array of operational values.
	/// </summary>
	public class KKMicroRxMsg_ExternalSystem
	{
		/// <summary>
		/// Single lock per instance; each property is locked on its own, so reading several
		/// properties is not atomic as a whole.
		/// </summary>
		private Object syncObj = new Object();
		/// <summary>
		/// Gets or sets the ID of unit.
		/// </summary>
		/// <value>The ID of unit.</value>
		public virtual UInt32 UnitID
		{
			get
			{
				// The unit ID is unsigned 32-bit here while the received message and configuration
				// use Int64; values outside the UInt32 range cannot be carried by this type.
				lock (syncObj)
					return _unitID;
			}
			set
			{
				lock (syncObj)
					_unitID = value;
			}
		}
		/// <summary>
		/// Gets or sets the type of the MSG.
		/// </summary>
		/// <value>The type of the MSG.</value>
		public virtual KKMDeviceRxMsgType MsgType
		{
			get
			{
				lock (syncObj)
					return _msgType;
			}
			set
			{
				lock (syncObj)
					_msgType = value;
			}
		}
		/// <summary>
		/// Gets or sets the sample time UTC.
		/// </summary>
		/// <value>The sample time UTC.</value>
		public virtual DateTime SampleTimeUTC
		{
			get
			{
				lock (syncObj)
					return _sampleTimeUTC;
			}
			set
			{
				lock (syncObj)
					_sampleTimeUTC = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether [GPS navigate].
		/// </summary>
		/// <value><c>true</c> if [GPS navigate]; otherwise, <c>false</c>.</value>
		public virtual Boolean GPSNavigate
		{
			get
			{
				lock (syncObj)
					return _gpsNavigate;
			}
			set
			{
				lock (syncObj)
					_gpsNavigate = value;
			}
		}
		/// <summary>
		/// Gets or sets the latitude MS.
		/// </summary>
		/// <value>The latitude MS.</value>
		public virtual Int32? LatitudeMS
		{
			get
			{
				lock (syncObj)
					return _latitudeMS;
			}
			set
			{
				lock (syncObj)
					_latitudeMS = value;
			}
		}
		/// <summary>
		/// Gets or sets the longitude MS.
		/// </summary>
		/// <value>The longitude MS.</value>
		public virtual Int32? LongitudeMS
		{
			get
			{
				lock (syncObj)
					return _longitudeMS;
			}
			set
			{
				lock (syncObj)
					_longitudeMS = value;
			}
		}
		/// <summary>
		/// Gets or sets the height M.
		/// </summary>
		/// <value>The height M.</value>
		public virtual Int16? HeightM
		{
			get
			{
				lock (syncObj)
					return _heightM;
			}
			set
			{
				lock (syncObj)
					_heightM = value;
			}
		}
		/// <summary>
		/// Gets or sets the course dg.
		/// </summary>
		/// <value>The course dg.</value>
		public virtual UInt16? CourseDg
		{
			get
			{
				// Exposed as CourseDg but kept in _courseSt; unlike AzimuthSt on the received
				// message, no range check is applied, so any UInt16 value is stored.
				lock (syncObj)
					return _courseSt;
			}
			set
			{
				lock (syncObj)
					_courseSt = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether [ignition on].
		/// </summary>
		/// <value><c>true</c> if [ignition on]; otherwise, <c>false</c>.</value>
		public virtual Boolean IgnitionOn
		{
			get
			{
				lock (syncObj)
					return _ignitionOn;
			}
			set
			{
				lock (syncObj)
					_ignitionOn = value;
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="KKMicroRxMsg_ExternalSystem"/> is moving.
		/// </summary>
		/// <value><c>true</c> if moving; otherwise, <c>false</c>.</value>
		public virtual Boolean Moving
		{
			get
			{
				lock (syncObj)
					return _moving;
			}
			set
			{
				lock (syncObj)
					_moving = value;
			}
		}
		/// <summary>
		/// Gets or sets the speed km h.
		/// </summary>
		/// <value>The speed km h.</value>
		public virtual Int16? SpeedKmH
		{
			get
			{
				lock (syncObj)
					return _speedKmH;
			}
			set
			{
				lock (syncObj)
					_speedKmH = value;
			}
		}
		/// <summary>
		/// Gets or sets the odometer km.
		/// </summary>
		/// <value>The odometer km.</value>
		public virtual Int32? OdometerKm
		{
			get
			{
				lock (syncObj)
					return _odometerKm;
			}
			set
			{
				lock (syncObj)
					_odometerKm = value;
			}
		}
		/// <summary>
		/// Gets or sets the fuel tank level percent.
		/// </summary>
		/// <value>The fuel tank level percent.</value>
		public virtual byte? FuelTankLevelPercent
		{
			get
			{
				lock (syncObj)
					return _fuelTankLevelPercent;
			}
			set
			{
				lock (syncObj)
					_fuelTankLevelPercent = value;
			}
		}
		/// <summary>
		/// Gets or sets the driver ID1.
		/// </summary>
		/// <value>The driver ID1.</value>
		public virtual byte[] DriverID1
		{
			get
			{
				// The array is returned and stored by reference; changing its contents changes
				// this message, and the lock does not protect the elements.
				lock (syncObj)
					return _driverID1;
			}
			set
			{
				lock (syncObj)
					_driverID1 = value;
			}
		}
		/// <summary>
		/// Gets or sets the driver ID2.
		/// </summary>
		/// <value>The driver ID2.</value>
		public virtual byte[] DriverID2
		{
			get
			{
				lock (syncObj)
					return _driverID2;
			}
			set
			{
				lock (syncObj)
					_driverID2 = value;
			}
		}
		/// <summary>
		/// Gets or sets the oper values.
		/// </summary>
		/// <value>The oper values.</value>
		public virtual OperationalValue_ExternalSystem[] OperValues
		{
			get
			{
				// May be null: unlike the received message, no empty default is created.
				lock (syncObj)
					return _operValues;
			}
			set
			{
				lock (syncObj)
					_operValues = value;
			}
		}

		private UInt32 _unitID;
		private KKMDeviceRxMsgType _msgType;
		private DateTime _sampleTimeUTC;
		private Boolean _gpsNavigate;
		private Int32? _latitudeMS;
		private Int32? _longitudeMS;
		private Int16? _heightM;
		private UInt16? _courseSt;
		private Boolean _ignitionOn;
		private Boolean _moving;
		private Int16? _speedKmH;
		private Int32? _odometerKm;
		private byte? _fuelTankLevelPercent;
		private byte[] _driverID1;
		private byte[] _driverID2;
		private OperationalValue_ExternalSystem[] _operValues;
	}
}
