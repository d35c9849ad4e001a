using System;
using System.Collections.Generic;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Received device message in the base format. The constructor passes its arguments to the base
	/// in a different order (type, origination time, message time, unit ID), so positional calls
	/// must follow this signature, not the base one.
	/// </summary>
	public class KKMDeviceBaseFormatRxMsg : KKMDeviceRxMsg
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="KKMDeviceBaseFormatRxMsg"/> class.
		/// </summary>
		public KKMDeviceBaseFormatRxMsg( )
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="KKMDeviceBaseFormatRxMsg"/> class.
		/// </summary>
		/// <param name="extOriginationTimeUTC">The ext origination time UTC.</param>
		/// <param name="extRxMsgType">The type of the ext RX MSG.</param>
		/// <param name="extUnitID">The ext unit identifier.</param>
		/// <param name="extMsgTimeUTC">The ext MSG time UTC.</param>
		public KKMDeviceBaseFormatRxMsg( DateTime extOriginationTimeUTC, KKMDeviceRxMsgType extRxMsgType, Int64 extUnitID, DateTime extMsgTimeUTC )
			: base( extRxMsgType, extOriginationTimeUTC, extMsgTimeUTC, extUnitID )
		{
		}
		/// <summary>
		/// Gets or sets a value indicating whether [GPS navigate].
		/// </summary>
		/// <value>
		///   <c>true</c> if [base format GPS navigate]; otherwise, <c>false</c>.
		/// </value>
		public virtual bool GPSNavigate
		{
			get
			{
				// Every accessor locks syncObj from the base class, so one lock guards all fields
				// of the message and readers never see a torn update of a single property.
				lock (syncObj) {
					return _gpsNavigate;
				}
			}
			set
			{
				lock (syncObj) {
					_gpsNavigate = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets the latitude ms.
		/// </summary>
		/// <value>
		/// The base format latitude ms.
		/// </value>
		public virtual Int32? LatitudeMs
		{
			get
			{
				// Stored as received in the units the name gives; no conversion or range check is
				// done here.
				lock (syncObj) {
					return _latitudeMs;
				}
			}
			set
			{
				lock (syncObj) {
					_latitudeMs = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets the longitude ms.
		/// </summary>
		/// <value>
		/// The base format longitude ms.
		/// </value>
		public virtual Int32? LongitudeMs
		{
			get
			{
				lock (syncObj) {
					return _longitudeMs;
				}
			}
			set
			{
				lock (syncObj) {
					_longitudeMs = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets the height m.
		/// </summary>
		/// <value>
		/// The base format height m.
		/// </value>
		public virtual Int16? HeightM
		{
			get
			{
				lock (syncObj) {
					return _heightM;
				}
			}
			set
			{
				lock (syncObj) {
					_heightM = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the azimuth st.
		/// </summary>
		/// <value>
		/// The base format azimuth st.
		/// </value>
		public virtual Int16? AzimuthSt
		{
			get
			{
				lock (syncObj) {
					return _azimuthSt;
				}
			}
			set
			{
				// Out-of-range headings are not rejected: a value such as 400 or -5 is stored as
				// 0, while null is kept as null. Only 0 to 360 inclusive passes through unchanged.
				lock (syncObj) {
					// The null test and HasValue test are equivalent for a nullable; either alone
					// would do the same.
					if (value != null && value.HasValue) {
						if (value.Value >= 0 && value.Value <= 360) {
							_azimuthSt = value;
						}
						else {
							_azimuthSt = 0;
						}
					}
					else
						_azimuthSt = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether [ignition on].
		/// </summary>
		/// <value>
		///   <c>true</c> if [base format ignition on]; otherwise, <c>false</c>.
		/// </value>
		public virtual bool IgnitionOn
		{
			get
			{
				lock (syncObj) {
					return _ignitionOn;
				}
			}
			set
			{
				lock (syncObj) {
					_ignitionOn = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="KKMDeviceBaseFormatRxMsg"/> is moving.
		/// </summary>
		/// <value>
		///   <c>true</c> if moving; otherwise, <c>false</c>.
		/// </value>
		public virtual bool Moving
		{
			get
			{
				lock (syncObj) {
					return _moving;
				}
			}
			set
			{
				lock (syncObj) {
					_moving = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets the speed km h.
		/// </summary>
		/// <value>
		/// The base format speed km h.
		/// </value>
		public virtual Int16? SpeedKmH
		{
			get
			{
				lock (syncObj) {
					return _speedKmH;
				}
			}
			set
			{
				lock (syncObj) {
					_speedKmH = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets the tacho km.
		/// </summary>
		/// <value>
		/// The base format tacho km.
		/// </value>
		public virtual Int32? TachoKm
		{
			get
			{
				// Null means the reading was absent from the message, as distinct from a zero
				// reading.
				lock (syncObj) {
					return _tachoKm;
				}
			}
			set
			{
				lock (syncObj) {
					_tachoKm = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets the fuel tank level percent.
		/// </summary>
		/// <value>
		/// The base format fuel tank level percent.
		/// </value>
		public virtual byte? FuelTankLevelPercent
		{
			get
			{
				lock (syncObj) {
					return _fuelTankLevelPercent;
				}
			}
			set
			{
				lock (syncObj) {
					_fuelTankLevelPercent = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets the driver ID1.
		/// </summary>
		/// <value>
		/// The base format driver ID1.
		/// </value>
		public virtual Guid? DriverID1
		{
			get
			{
				lock (syncObj) {
					return _driverID1;
				}
			}
			set
			{
				lock (syncObj) {
					_driverID1 = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets the driver ID2.
		/// </summary>
		/// <value>
		/// The base format driver ID2.
		/// </value>
		public virtual Guid? DriverID2
		{
			get
			{
				lock (syncObj) {
					return _driverID2;
				}
			}
			set
			{
				lock (syncObj) {
					_driverID2 = value;
				}
			}
		}
		/// <summary>
		/// Gets or sets the operational values.
		/// </summary>
		/// <value>
		/// The base format operational values.
		/// </value>
		public virtual ICollection<KKMOperValue> OperationalValues
		{
			get
			{
				// The getter never returns null: a missing collection is replaced lazily by an
				// empty list, so callers can add to it directly.
				lock (syncObj) {
					if (_operationalValues == null)
						_operationalValues = new List<KKMOperValue>();
					return _operationalValues;
				}
			}
			set
			{
				lock (syncObj) {
					// A read-only collection is copied into a new list so later additions through
					// the getter do not throw; a writable one is kept by reference, so outside
					// changes to it show up here.
					if (value != null) {
						if (value.IsReadOnly)
							_operationalValues = new List<KKMOperValue>(value);
						else
							_operationalValues = value;
					}
					else
						_operationalValues = new List<KKMOperValue>();
				}
			}
		}

		private bool _gpsNavigate;
		private Int32? _latitudeMs;
		private Int32? _longitudeMs;
		private Int16? _heightM;
		private Int16? _azimuthSt;
		private bool _ignitionOn;
		private bool _moving;
		private Int16? _speedKmH;
		private Int32? _tachoKm;
		private byte? _fuelTankLevelPercent;
		private Guid? _driverID1;
		private Guid? _driverID2;
		private ICollection<KKMOperValue> _operationalValues;
	}
}
