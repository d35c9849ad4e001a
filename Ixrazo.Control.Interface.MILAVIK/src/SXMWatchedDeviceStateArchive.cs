/*
 * Stores one point-in-time snapshot of an SXMxx device state. The copy constructor takes a device
 * ID, a state time and a live SXMWatchedDeviceState, and moves every value through this class's
 * own setters; four nested check-state members are deep-copied. Each stored value sits in a
 * private backing field guarded by a lock on syncObj, which comes from the base class. That makes
 * each single get or set atomic, but several reads in a row do not form one consistent view. Some
 * setters normalize their input, and the ignition, alarm and acknowledgement flags are computed by
 * ISXMWatchedDeviceStateUtils rather than stored.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq.Expressions;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Utils.SysSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Both constructors fix the device type passed to the base class to WatchedDeviceType.SXMxx,
	/// so every instance reports that type however it was built. The derived flags near the end
	/// override base-class members.
	/// </summary>
	public class SXMWatchedDeviceStateArchive : WatchedDeviceStateArchive, ISXMWatchedDeviceState
	{
		/// <summary>
		/// Builds an empty record whose StateTime is DateTime.MinValue. Every other field keeps its
		/// CLR default (null, false, zero, or the zero-valued enum) except PlaceName.
		/// </summary>
		public SXMWatchedDeviceStateArchive() : base(WatchedDeviceType.SXMxx, DateTime.MinValue)
		{
			// Assigning through the setter stores string.Empty in _placeName, so that field is
			// non-null from the start. _tlfNum, by contrast, stays null until its getter or setter
			// first runs.
			PlaceName = string.Empty;
		}
		
		/// <summary>
		/// Snapshots a live state under the given device ID and time. Every value passes through
		/// this class's setters, so the copy is normalized and can differ from its source: an
		/// out-of-range Azimuth arrives as 0, and an overlong TlfNum or PlaceName is truncated. If
		/// extInstanceForDeepCopy is null, the first source property read throws
		/// NullReferenceException, after ID, DeviceID and StateTime have already been assigned.
		/// </summary>
		public SXMWatchedDeviceStateArchive(Guid extDeviceID, DateTime extStateTime, SXMWatchedDeviceState extInstanceForDeepCopy) : base(WatchedDeviceType.SXMxx, extStateTime)
		{
			// ID is set to Guid.Empty instead of being taken from the source, so an archive record
			// never inherits the source's ID.
			ID = Guid.Empty;
			DeviceID = extDeviceID;
			// extStateTime reaches StateTime twice: once through the base constructor argument and
			// again by this assignment.
			StateTime = extStateTime;
			// The values from here on are read from the source one property at a time, and this
			// constructor holds no lock across the whole sequence. If the source is changed
			// concurrently, the snapshot can mix values from before and after that change.
			AlarMsgPeriodSec = extInstanceForDeepCopy.AlarMsgPeriodSec;
			AutoMsgPeriodMin = extInstanceForDeepCopy.AutoMsgPeriodMin;
			Azimuth = extInstanceForDeepCopy.Azimuth;
			GPSTime = extInstanceForDeepCopy.GPSTime;
			HeightM = extInstanceForDeepCopy.HeightM;
			In1IsAlarm = extInstanceForDeepCopy.In1IsAlarm;
			In1Active = extInstanceForDeepCopy.In1Active;
			In2IsAlarm = extInstanceForDeepCopy.In2IsAlarm;
			In2Active = extInstanceForDeepCopy.In2Active;
			In3IsAlarm = extInstanceForDeepCopy.In3IsAlarm;
			In3Active = extInstanceForDeepCopy.In3Active;
			In4IsAlarm = extInstanceForDeepCopy.In4IsAlarm;
			In4Active = extInstanceForDeepCopy.In4Active;
			In5IsAlarm = extInstanceForDeepCopy.In5IsAlarm;
			In5Active = extInstanceForDeepCopy.In5Active;
			In6IsAlarm = extInstanceForDeepCopy.In6IsAlarm;
			In6Active = extInstanceForDeepCopy.In6Active;
			In7IsAlarm = extInstanceForDeepCopy.In7IsAlarm;
			In7Active = extInstanceForDeepCopy.In7Active;
			In8IsAlarm = extInstanceForDeepCopy.In8IsAlarm;
			In8Active = extInstanceForDeepCopy.In8Active;
			LatitudeMs = extInstanceForDeepCopy.LatitudeMs;
			LongitudeMs = extInstanceForDeepCopy.LongitudeMs;
			Medium = extInstanceForDeepCopy.Medium;
			ModemVersion = extInstanceForDeepCopy.ModemVersion;
			MsgIndex = extInstanceForDeepCopy.MsgIndex;
			MsgType = extInstanceForDeepCopy.MsgType;
			OperCFG_CumulatedPeriodicMessages = extInstanceForDeepCopy.OperCFG_CumulatedPeriodicMessages;
			OperCFG_CheckBordersActive = extInstanceForDeepCopy.OperCFG_CheckBordersActive;
			OperCFG_OutOfBordersAsAlarm = extInstanceForDeepCopy.OperCFG_OutOfBordersAsAlarm;
			OperCFG_PowerDown = extInstanceForDeepCopy.OperCFG_PowerDown;
			OperCFG_PowerPeriodic_4_16_OnOff = extInstanceForDeepCopy.OperCFG_PowerPeriodic_4_16_OnOff;
			OperCFG_SendAutoMessageOnlyOnRun = extInstanceForDeepCopy.OperCFG_SendAutoMessageOnlyOnRun;
			OperCFG_ShowAllMessages = extInstanceForDeepCopy.OperCFG_ShowAllMessages;
			OperCFG_SXM2x_SEndPeriodicMessagesToInternet = extInstanceForDeepCopy.OperCFG_SXM2x_SEndPeriodicMessagesToInternet;
			OriginationTime = extInstanceForDeepCopy.OriginationTime;
			OutOfSecondaryBorders = extInstanceForDeepCopy.OutOfSecondaryBorders;
			Outputs_Out1AlwaysOn = extInstanceForDeepCopy.Outputs_Out1AlwaysOn;
			Outputs_Out1On = extInstanceForDeepCopy.Outputs_Out1On;
			Outputs_Out2AlwaysOn = extInstanceForDeepCopy.Outputs_Out2AlwaysOn;
			Outputs_Out2On = extInstanceForDeepCopy.Outputs_Out2On;
			Outputs_Out3AlwaysOn = extInstanceForDeepCopy.Outputs_Out3AlwaysOn;
			Outputs_Out3On = extInstanceForDeepCopy.Outputs_Out3On;
			RouteCheckState_CheckPointsCheckInProgress = extInstanceForDeepCopy.RouteCheckState_CheckPointsCheckInProgress;
			RouteCheckState_CheckRouteInProgress = extInstanceForDeepCopy.RouteCheckState_CheckRouteInProgress;
			RouteCheckState_InCheckPoint = extInstanceForDeepCopy.RouteCheckState_InCheckPoint;
			RouteCheckState_InCheckPointSpace = extInstanceForDeepCopy.RouteCheckState_InCheckPointSpace;
			RouteCheckState_InCheckPointTime = extInstanceForDeepCopy.RouteCheckState_InCheckPointTime;
			RouteCheckState_OutOfRoute = extInstanceForDeepCopy.RouteCheckState_OutOfRoute;
			RouteCheckState_SpeedLimitExceeded = extInstanceForDeepCopy.RouteCheckState_SpeedLimitExceeded;
			RoutePointNumberInOut = extInstanceForDeepCopy.RoutePointNumberInOut;
			SCTS = extInstanceForDeepCopy.SCTS;
			SpeedKmPerH = extInstanceForDeepCopy.SpeedKmPerH;
			TlfNum = extInstanceForDeepCopy.TlfNum;
			UnitState_Alarm = extInstanceForDeepCopy.UnitState_Alarm;
			UnitState_BackupAcuError = extInstanceForDeepCopy.UnitState_BackupAcuError;
			UnitState_DisplayMsg = extInstanceForDeepCopy.UnitState_DisplayMsg;
			UnitState_EEPROM_ERROR = extInstanceForDeepCopy.UnitState_EEPROM_ERROR;
			UnitState_EPROM_ERROR = extInstanceForDeepCopy.UnitState_EPROM_ERROR;
			UnitState_GPSCommunicate = extInstanceForDeepCopy.UnitState_GPSCommunicate;
			UnitState_GSPAccess = extInstanceForDeepCopy.UnitState_GSPAccess;
			UnitState_InternetNumber2Valid = extInstanceForDeepCopy.UnitState_InternetNumber2Valid;
			UnitState_IsPosition = extInstanceForDeepCopy.UnitState_IsPosition;
			UnitState_LogisticNumber2Valid = extInstanceForDeepCopy.UnitState_LogisticNumber2Valid;
			UnitState_LowGSMSignal = extInstanceForDeepCopy.UnitState_LowGSMSignal;
			UnitState_MainAcuError = extInstanceForDeepCopy.UnitState_MainAcuError;
			UnitState_OutOfPrimaryBorders = extInstanceForDeepCopy.UnitState_OutOfPrimaryBorders;
			UnitState_RegisteredInGSM = extInstanceForDeepCopy.UnitState_RegisteredInGSM;
			UnitState_Reset = extInstanceForDeepCopy.UnitState_Reset;
			// WatchedBorders here, and OutOfSecondaryBorders and UnitState_OutOfPrimaryBorders
			// above, are assigned as they are, without DeepCopy, unlike the four members that
			// follow.
			WatchedBorders = extInstanceForDeepCopy.WatchedBorders;
			DriverID = extInstanceForDeepCopy.DriverID;
			PlaceName = extInstanceForDeepCopy.PlaceName;
			LastLoggedInDriverID = extInstanceForDeepCopy.LastLoggedInDriverID;
			// These four members are not declared in this class. Each one receives whatever
			// DeepCopy() returns for the source's value rather than the source's own reference.
			GuardedRouteCheckState = extInstanceForDeepCopy.GuardedRouteCheckState.DeepCopy();
			NotificationSMS = extInstanceForDeepCopy.NotificationSMS.DeepCopy();
			OutOfHomeCountryCheckState = extInstanceForDeepCopy.OutOfHomeCountryCheckState.DeepCopy();
			NotLoggedInDriverCheckState = extInstanceForDeepCopy.NotLoggedInDriverCheckState.DeepCopy();
		}

		#region ISXMWatchedDeviceState

		/// <summary>
		/// Latitude and longitude are nullable integers stored exactly as given. There is no range
		/// check or conversion here, and null stays null, unlike Azimuth, which is checked.
		/// </summary>
		public virtual int? LatitudeMs
		{
			get
			{
				lock(syncObj)
				{
					return _latitudeMs;
				}
			}
			set
			{
				lock(syncObj)
				{
					_latitudeMs = value;
				}
			}
		}

		public virtual int? LongitudeMs
		{
			get
			{
				lock(syncObj)
				{
					return _longitudeMs;
				}
			}
			set
			{
				lock(syncObj)
				{
					_longitudeMs = value;
				}
			}
		}

		/// <summary>
		/// Height and speed are likewise stored unchanged. Negative values and null are accepted as
		/// they are.
		/// </summary>
		public virtual int? HeightM
		{
			get
			{
				lock(syncObj)
				{
					return _heightM;
				}
			}
			set
			{
				lock(syncObj)
				{
					_heightM = value;
				}
			}
		}

		public virtual short? SpeedKmPerH
		{
			get
			{
				lock(syncObj)
				{
					return _speedKmPerH;
				}
			}
			set
			{
				lock(syncObj)
				{
					_speedKmPerH = value;
				}
			}
		}

		/// <summary>
		/// Azimuth is the only numeric property whose setter checks its input.
		/// </summary>
		public virtual short? Azimuth
		{
			get
			{
				lock(syncObj)
				{
					return _azimuth;
				}
			}
			set
			{
				lock(syncObj)
				{
					// A null value skips the range check and is stored as null.
					if(value != null)
					{
						// Both ends are inclusive, so 0 and 360 are kept. Anything outside the
						// range is replaced by 0 rather than rejected or wrapped: 370 is stored as
						// 0, not 10, and -1 also becomes 0. Afterwards, a replaced value cannot be
						// told apart from a real 0.
						if(value.Value >= 0 && value.Value <= 360)
							_azimuth = value;
						else
							_azimuth = 0;
					}
					else
						_azimuth = value;
				}
			}
		}
		
		/// <summary>
		/// GPSTime and SCTS are nullable and stored unchanged. OriginationTime, by contrast, is a
		/// non-nullable DateTime that reads as DateTime.MinValue when it was never set.
		/// </summary>
		public virtual DateTime? GPSTime
		{
			get
			{
				lock(syncObj)
				{
					return _gpsTime;
				}
			}
			set
			{
				lock(syncObj)
				{
					_gpsTime = value;
				}
			}
		}

		/// <summary>
		/// The eight InNActive properties and the eight InNIsAlarm properties are independent
		/// booleans. Nothing here links an input's active flag to its alarm flag, so any
		/// combination can be stored.
		/// </summary>
		public virtual bool In1Active
		{
			get
			{
				lock(syncObj)
				{
					return _in1Active;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in1Active = value;
				}
			}
		}

		public virtual bool In2Active
		{
			get
			{
				lock(syncObj)
				{
					return _in2Active;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in2Active = value;
				}
			}
		}

		public virtual bool In3Active
		{
			get
			{
				lock(syncObj)
				{
					return _in3Active;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in3Active = value;
				}
			}
		}

		public virtual bool In4Active
		{
			get
			{
				lock(syncObj)
				{
					return _in4Active;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in4Active = value;
				}
			}
		}

		public virtual bool In5Active
		{
			get
			{
				lock(syncObj)
				{
					return _in5Active;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in5Active = value;
				}
			}
		}

		public virtual bool In6Active
		{
			get
			{
				lock(syncObj)
				{
					return _in6Active;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in6Active = value;
				}
			}
		}

		public virtual bool In7Active
		{
			get
			{
				lock(syncObj)
				{
					return _in7Active;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in7Active = value;
				}
			}
		}

		public virtual bool In8Active
		{
			get
			{
				lock(syncObj)
				{
					return _in8Active;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in8Active = value;
				}
			}
		}

		public virtual bool In1IsAlarm
		{
			get
			{
				lock(syncObj)
				{
					return _in1IsAlarm;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in1IsAlarm = value;
				}
			}
		}

		public virtual bool In2IsAlarm
		{
			get
			{
				lock(syncObj)
				{
					return _in2IsAlarm;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in2IsAlarm = value;
				}
			}
		}

		public virtual bool In3IsAlarm
		{
			get
			{
				lock(syncObj)
				{
					return _in3IsAlarm;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in3IsAlarm = value;
				}
			}
		}

		public virtual bool In4IsAlarm
		{
			get
			{
				lock(syncObj)
				{
					return _in4IsAlarm;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in4IsAlarm = value;
				}
			}
		}

		public virtual bool In5IsAlarm
		{
			get
			{
				lock(syncObj)
				{
					return _in5IsAlarm;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in5IsAlarm = value;
				}
			}
		}

		public virtual bool In6IsAlarm
		{
			get
			{
				lock(syncObj)
				{
					return _in6IsAlarm;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in6IsAlarm = value;
				}
			}
		}

		public virtual bool In7IsAlarm
		{
			get
			{
				lock(syncObj)
				{
					return _in7IsAlarm;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in7IsAlarm = value;
				}
			}
		}

		public virtual bool In8IsAlarm
		{
			get
			{
				lock(syncObj)
				{
					return _in8IsAlarm;
				}
			}
			set
			{
				lock(syncObj)
				{
					_in8IsAlarm = value;
				}
			}
		}

		/// <summary>
		/// The enum-typed properties store any value of the underlying type, including undefined
		/// ones, because their setters do no Enum.IsDefined check.
		/// </summary>
		public virtual CommunicationMedium Medium
		{
			get
			{
				lock(syncObj)
				{
					return _medium;
				}
			}
			set
			{
				lock(syncObj)
				{
					_medium = value;
				}
			}
		}

		public virtual SXMModemVersion ModemVersion
		{
			get
			{
				lock(syncObj)
				{
					return _modemVersion;
				}
			}
			set
			{
				lock(syncObj)
				{
					_modemVersion = value;
				}
			}
		}

		/// <summary>
		/// MsgIndex is a plain short that this class never increments or range-checks. It holds
		/// whatever the caller or the source state supplied.
		/// </summary>
		public virtual short MsgIndex
		{
			get
			{
				lock(syncObj)
				{
					return _msgIndex;
				}
			}
			set
			{
				lock(syncObj)
				{
					_msgIndex = value;
				}
			}
		}

		public virtual SXMMsgType MsgType
		{
			get
			{
				lock(syncObj)
				{
					return _msgType;
				}
			}
			set
			{
				lock(syncObj)
				{
					_msgType = value;
				}
			}
		}

		/// <summary>
		/// AlarMsgPeriodSec and AutoMsgPeriodMin are shorts with no lower bound enforced here, so
		/// zero or negative values are stored as given.
		/// </summary>
		public virtual short AlarMsgPeriodSec
		{
			get
			{
				lock(syncObj)
				{
					return _alarMsgPeriodSec;
				}
			}
			set
			{
				lock(syncObj)
				{
					_alarMsgPeriodSec = value;
				}
			}
		}

		public virtual short AutoMsgPeriodMin
		{
			get
			{
				lock(syncObj)
				{
					return _autoMsgPeriodMin;
				}
			}
			set
			{
				lock(syncObj)
				{
					_autoMsgPeriodMin = value;
				}
			}
		}

		/// <summary>
		/// The OperCFG_ group is a set of independent booleans, and each one takes its own lock
		/// separately. Setting several of them is therefore not atomic as a group: a concurrent
		/// reader may see some already updated and others not yet.
		/// </summary>
		public virtual bool OperCFG_PowerDown
		{
			get
			{
				lock(syncObj)
				{
					return _operCFG_PowerDown;
				}
			}
			set
			{
				lock(syncObj)
				{
					_operCFG_PowerDown = value;
				}
			}
		}

		public virtual bool OperCFG_ShowAllMessages
		{
			get
			{
				lock(syncObj)
				{
					return _operCFG_ShowAllMessages;
				}
			}
			set
			{
				lock(syncObj)
				{
					_operCFG_ShowAllMessages = value;
				}
			}
		}

		public virtual bool OperCFG_PowerPeriodic_4_16_OnOff
		{
			get
			{
				lock(syncObj)
				{
					return _operCFG_PowerPeriodic_4_16_OnOff;
				}
			}
			set
			{
				lock(syncObj)
				{
					_operCFG_PowerPeriodic_4_16_OnOff = value;
				}
			}
		}

		public virtual bool OperCFG_CheckBordersActive
		{
			get
			{
				lock(syncObj)
				{
					return _operCFG_CheckBordersActive;
				}
			}
			set
			{
				lock(syncObj)
				{
					_operCFG_CheckBordersActive = value;
				}
			}
		}

		public virtual bool OperCFG_OutOfBordersAsAlarm
		{
			get
			{
				lock(syncObj)
				{
					return _operCFG_OutOfBordersAsAlarm;
				}
			}
			set
			{
				lock(syncObj)
				{
					_operCFG_OutOfBordersAsAlarm = value;
				}
			}
		}

		public virtual bool OperCFG_CumulatedPeriodicMessages
		{
			get
			{
				lock(syncObj)
				{
					return _operCFG_CumulatedPeriodicMessages;
				}
			}
			set
			{
				lock(syncObj)
				{
					_operCFG_CumulatedPeriodicMessages = value;
				}
			}
		}
		
		public virtual bool OperCFG_SXM2x_SEndPeriodicMessagesToInternet
		{
			get
			{
				lock(syncObj)
				{
					return _operCFG_SXM2x_SEndPeriodicMessagesToInternet;
				}
			}
			set
			{
				lock(syncObj)
				{
					_operCFG_SXM2x_SEndPeriodicMessagesToInternet = value;
				}
			}
		}

		public virtual bool OperCFG_SendAutoMessageOnlyOnRun
		{
			get
			{
				lock(syncObj)
				{
					return _operCFG_SendAutoMessageOnlyOnRun;
				}
			}
			set
			{
				lock(syncObj)
				{
					_operCFG_SendAutoMessageOnlyOnRun = value;
				}
			}
		}

		public virtual DateTime OriginationTime
		{
			get
			{
				lock(syncObj)
				{
					return _originationTime;
				}
			}
			set
			{
				lock(syncObj)
				{
					_originationTime = value;
				}
			}
		}

		/// <summary>
		/// Each output has two separate flags, On and AlwaysOn. The setters enforce no relation
		/// between them, so AlwaysOn can be true while On is false.
		/// </summary>
		public virtual bool Outputs_Out1On
		{
			get
			{
				lock(syncObj)
				{
					return _outputs_Out1On;
				}
			}
			set
			{
				lock(syncObj)
				{
					_outputs_Out1On = value;
				}
			}
		}

		public virtual bool Outputs_Out1AlwaysOn
		{
			get
			{
				lock(syncObj)
				{
					return _outputs_Out1AlwaysOn;
				}
			}
			set
			{
				lock(syncObj)
				{
					_outputs_Out1AlwaysOn = value;
				}
			}
		}

		public virtual bool Outputs_Out2On
		{
			get
			{
				lock(syncObj)
				{
					return _outputs_Out2On;
				}
			}
			set
			{
				lock(syncObj)
				{
					_outputs_Out2On = value;
				}
			}
		}

		public virtual bool Outputs_Out2AlwaysOn
		{
			get
			{
				lock(syncObj)
				{
					return _outputs_Out2AlwaysOn;
				}
			}
			set
			{
				lock(syncObj)
				{
					_outputs_Out2AlwaysOn = value;
				}
			}
		}

		public virtual bool Outputs_Out3On
		{
			get
			{
				lock(syncObj)
				{
					return _outputs_Out3On;
				}
			}
			set
			{
				lock(syncObj)
				{
					_outputs_Out3On = value;
				}
			}
		}

		public virtual bool Outputs_Out3AlwaysOn
		{
			get
			{
				lock(syncObj)
				{
					return _outputs_Out3AlwaysOn;
				}
			}
			set
			{
				lock(syncObj)
				{
					_outputs_Out3AlwaysOn = value;
				}
			}
		}

		/// <summary>
		/// OutOfSecondaryBorders and UnitState_OutOfPrimaryBorders share the BorderCheckState type
		/// but live in separate fields. Neither setter consults the other or
		/// OperCFG_CheckBordersActive.
		/// </summary>
		public virtual BorderCheckState OutOfSecondaryBorders
		{
			get
			{
				lock(syncObj)
				{
					return _outOfSecondaryBorders;
				}
			}
			set
			{
				lock(syncObj)
				{
					_outOfSecondaryBorders = value;
				}
			}
		}

		/// <summary>
		/// The copy constructor carries all seven RouteCheckState_ flags across individually. None
		/// of their setters checks the others, so, for example, OutOfRoute can be true while
		/// CheckRouteInProgress is false.
		/// </summary>
		public virtual bool RouteCheckState_SpeedLimitExceeded
		{
			get
			{
				lock(syncObj)
				{
					return _routeCheckState_SpeedLimitExceeded;
				}
			}
			set
			{
				lock(syncObj)
				{
					_routeCheckState_SpeedLimitExceeded = value;
				}
			}
		}

		public virtual bool RouteCheckState_InCheckPoint
		{
			get
			{
				lock(syncObj)
				{
					return _routeCheckState_InCheckPoint;
				}
			}
			set
			{
				lock(syncObj)
				{
					_routeCheckState_InCheckPoint = value;
				}
			}
		}

		public virtual bool RouteCheckState_CheckPointsCheckInProgress
		{
			get
			{
				lock(syncObj)
				{
					return _routeCheckState_CheckPointsCheckInProgress;
				}
			}
			set
			{
				lock(syncObj)
				{
					_routeCheckState_CheckPointsCheckInProgress = value;
				}
			}
		}

		public virtual bool RouteCheckState_CheckRouteInProgress
		{
			get
			{
				lock(syncObj)
				{
					return _routeCheckState_CheckRouteInProgress;
				}
			}
			set
			{
				lock(syncObj)
				{
					_routeCheckState_CheckRouteInProgress = value;
				}
			}
		}

		public virtual bool RouteCheckState_InCheckPointTime
		{
			get
			{
				lock(syncObj)
				{
					return _routeCheckState_InCheckPointTime;
				}
			}
			set
			{
				lock(syncObj)
				{
					_routeCheckState_InCheckPointTime = value;
				}
			}
		}

		public virtual bool RouteCheckState_InCheckPointSpace
		{
			get
			{
				lock(syncObj)
				{
					return _routeCheckState_InCheckPointSpace;
				}
			}
			set
			{
				lock(syncObj)
				{
					_routeCheckState_InCheckPointSpace = value;
				}
			}
		}

		public virtual bool RouteCheckState_OutOfRoute
		{
			get
			{
				lock(syncObj)
				{
					return _routeCheckState_OutOfRoute;
				}
			}
			set
			{
				lock(syncObj)
				{
					_routeCheckState_OutOfRoute = value;
				}
			}
		}

		/// <summary>
		/// Being a byte, RoutePointNumberInOut holds only 0 to 255. A caller converting a wider
		/// number has to cast, and an unchecked cast wraps, so 300 becomes 44.
		/// </summary>
		public virtual byte RoutePointNumberInOut
		{
			get
			{
				lock(syncObj)
				{
					return _routePointNumberInOut;
				}
			}
			set
			{
				lock(syncObj)
				{
					_routePointNumberInOut = value;
				}
			}
		}
		
		public virtual DateTime? SCTS
		{
			get
			{
				lock(syncObj)
				{
					return _scts;
				}
			}
			set
			{
				lock(syncObj)
				{
					_scts = value;
				}
			}
		}

		/// <summary>
		/// TlfNum never returns null. Both accessors turn null into string.Empty, and values stored
		/// through the setter are at most StringPropertiesLengthLimits.TlfNumColumnLength
		/// characters long.
		/// </summary>
		public virtual string TlfNum
		{
			get
			{
				lock(syncObj)
				{
					// Unlike PlaceName's getter, this getter writes string.Empty back into
					// _tlfNum, so a read can change the field. That write is covered by the same
					// lock as the setter.
					if(_tlfNum == null)
						_tlfNum = string.Empty;
					return _tlfNum;
				}
			}
			set
			{
				lock(syncObj)
				{
					if(value != null)
					{
						// Longer input is cut, not rejected, and the dropped tail gives no error.
						// If the limit is L, a value of L+3 characters keeps only its first L
						// characters.
						if(value.Length > StringPropertiesLengthLimits.TlfNumColumnLength)
							_tlfNum = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength);
						else
							_tlfNum = value;
					}
					else
						_tlfNum = string.Empty;
				}
			}
		}

		/// <summary>
		/// The lock guards only storing and returning the WatchedBorders value itself. It does not
		/// guard anything reached through that value afterwards.
		/// </summary>
		public virtual SXMWatchedBorders WatchedBorders
		{
			get
			{
				lock(syncObj)
				{
					return _watchedBorders;
				}
			}
			set
			{
				lock(syncObj)
				{
					_watchedBorders = value;
				}
			}
		}

		/// <summary>
		/// The UnitState_ members are independent flags, except UnitState_OutOfPrimaryBorders,
		/// which is a BorderCheckState rather than a bool. None of these setters validates or
		/// cross-checks another.
		/// </summary>
		public virtual bool UnitState_MainAcuError
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_MainAcuError;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_MainAcuError = value;
				}
			}
		}

		public virtual bool UnitState_BackupAcuError
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_BackupAcuError;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_BackupAcuError = value;
				}
			}
		}

		public virtual BorderCheckState UnitState_OutOfPrimaryBorders
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_OutOfPrimaryBorders;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_OutOfPrimaryBorders = value;
				}
			}
		}

		public virtual bool UnitState_IsPosition
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_IsPosition;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_IsPosition = value;
				}
			}
		}

		public virtual bool UnitState_GSPAccess
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_GSPAccess;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_GSPAccess = value;
				}
			}
		}

		public virtual bool UnitState_Reset
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_Reset;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_Reset = value;
				}
			}
		}

		public virtual bool UnitState_DisplayMsg
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_DisplayMsg;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_DisplayMsg = value;
				}
			}
		}

		public virtual bool UnitState_LowGSMSignal
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_LowGSMSignal;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_LowGSMSignal = value;
				}
			}
		}

		public virtual bool UnitState_RegisteredInGSM
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_RegisteredInGSM;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_RegisteredInGSM = value;
				}
			}
		}

		public virtual bool UnitState_EEPROM_ERROR
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_EEPROM_ERROR;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_EEPROM_ERROR = value;
				}
			}
		}

		public virtual bool UnitState_EPROM_ERROR
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_EPROM_ERROR;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_EPROM_ERROR = value;
				}
			}
		}
		
		public virtual bool UnitState_Alarm
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_Alarm;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_Alarm = value;
				}
			}
		}

		public virtual bool UnitState_GPSCommunicate
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_GPSCommunicate;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_GPSCommunicate = value;
				}
			}
		}

		public virtual bool UnitState_LogisticNumber2Valid
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_LogisticNumber2Valid;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_LogisticNumber2Valid = value;
				}
			}
		}

		public virtual bool UnitState_InternetNumber2Valid
		{
			get
			{
				lock(syncObj)
				{
					return _unitState_InternetNumber2Valid;
				}
			}
			set
			{
				lock(syncObj)
				{
					_unitState_InternetNumber2Valid = value;
				}
			}
		}
				
		/// <summary>
		/// DriverID and LastLoggedInDriverID are separate longs that this class never keeps in
		/// step. Both are 0 when not set.
		/// </summary>
		public virtual long DriverID
		{
			get
			{
				lock(syncObj)
				{
					return _driverID;
				}
			}
			set
			{
				lock(syncObj)
				{
					_driverID = value;
				}
			}
		}
		
		public virtual long LastLoggedInDriverID
		{
			get
			{
				lock(syncObj)
				{
					return _lastLoggedInDriverID;
				}
			}
			set
			{
				lock(syncObj)
				{
					_lastLoggedInDriverID = value;
				}
			}
		}

		/// <summary>
		/// PlaceName never returns null. Once a value goes through the setter, it never exceeds
		/// StringPropertiesLengthLimits.PlaceNameColumnLength characters.
		/// </summary>
		public virtual string PlaceName
		{
			get
			{
				lock(syncObj)
				{
					// A null field is reported as empty without being written back, so this getter
					// has no side effect, unlike TlfNum's getter.
					if(_placeName == null)
						return string.Empty;
					return _placeName;
				}
			}
			set
			{
				lock(syncObj)
				{
					if(value != null)
					{
						// Truncation works as it does for TlfNum: input longer than
						// PlaceNameColumnLength keeps its leading characters, and the rest is
						// dropped without error.
						if(value.Length > StringPropertiesLengthLimits.PlaceNameColumnLength)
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

		#region ISXMWatchedDeviceState Implement

		/// <summary>
		/// The derived flags are not kept in any field. Each read passes this instance to
		/// ISXMWatchedDeviceStateUtils, so the result follows the current property values, and no
		/// lock is held here across that call.
		/// </summary>
		public override bool IsIgnitionOn
		{
			get
			{
				return ISXMWatchedDeviceStateUtils.IsIgnitionOn(this);
			}
		}

		/// <summary>
		/// Because the value is recomputed on every read, two successive reads can disagree if
		/// another thread changes the properties between them.
		/// </summary>
		public override bool IsAlarm
		{
			get
			{
				return ISXMWatchedDeviceStateUtils.IsAlarm(this);
			}
		}

		public override bool IsShady
		{
			get
			{
				return ISXMWatchedDeviceStateUtils.IsShady(this);
			}
		}

		/// <summary>
		/// IsAck and IsNoAck come from two separate utility calls, and this class does not force
		/// them to be opposites.
		/// </summary>
		public override bool IsAck
		{
			get
			{
				return ISXMWatchedDeviceStateUtils.IsAck(this);
			}
		}

		public override bool IsNoAck
		{
			get
			{
				return ISXMWatchedDeviceStateUtils.IsNoAck(this);
			}
		}

		#endregion

		#region .Net Fields
		#region ISXMWatchedDeviceState

		/// <summary>
		/// These are the backing fields for the interface properties. In this class, each field is
		/// read and written only inside lock(syncObj) through its property, so new code should use
		/// the properties or take the same lock.
		/// </summary>
		private int? _latitudeMs;
		private int? _longitudeMs;
		private int? _heightM;
		private short? _speedKmPerH;
		/// <summary>
		/// _azimuth holds either null or a value from 0 to 360, as long as it is written only
		/// through the Azimuth setter.
		/// </summary>
		private short? _azimuth;
		private DateTime? _gpsTime;
		private bool _in1Active;
		private bool _in2Active;
		private bool _in3Active;
		private bool _in4Active;
		private bool _in5Active;
		private bool _in6Active;
		private bool _in7Active;
		private bool _in8Active;
		private bool _in1IsAlarm;
		private bool _in2IsAlarm;
		private bool _in3IsAlarm;
		private bool _in4IsAlarm;
		private bool _in5IsAlarm;
		private bool _in6IsAlarm;
		private bool _in7IsAlarm;
		private bool _in8IsAlarm;
		private CommunicationMedium _medium;
		private SXMModemVersion _modemVersion;
		private short _msgIndex;
		private SXMMsgType _msgType;
		private short _alarMsgPeriodSec;
		private short _autoMsgPeriodMin;
		private bool _operCFG_PowerDown;
		private bool _operCFG_ShowAllMessages;
		private bool _operCFG_PowerPeriodic_4_16_OnOff;
		private bool _operCFG_CheckBordersActive;
		private bool _operCFG_OutOfBordersAsAlarm;
		private bool _operCFG_CumulatedPeriodicMessages;
		private bool _operCFG_SXM2x_SEndPeriodicMessagesToInternet;
		private bool _operCFG_SendAutoMessageOnlyOnRun;
		private DateTime _originationTime;
		private bool _outputs_Out1On;
		private bool _outputs_Out1AlwaysOn;
		private bool _outputs_Out2On;
		private bool _outputs_Out2AlwaysOn;
		private bool _outputs_Out3On;
		private bool _outputs_Out3AlwaysOn;
		private BorderCheckState _outOfSecondaryBorders;
		private bool _routeCheckState_SpeedLimitExceeded;
		private bool _routeCheckState_InCheckPoint;
		private bool _routeCheckState_CheckPointsCheckInProgress;
		private bool _routeCheckState_CheckRouteInProgress;
		private bool _routeCheckState_InCheckPointTime;
		private bool _routeCheckState_InCheckPointSpace;
		private bool _routeCheckState_OutOfRoute;
		private byte _routePointNumberInOut;
		private DateTime? _scts;
		/// <summary>
		/// _tlfNum can be null before either of its accessors runs, and both accessors turn that
		/// into string.Empty.
		/// </summary>
		private string _tlfNum;
		private SXMWatchedBorders _watchedBorders;
		private bool _unitState_MainAcuError;
		private bool _unitState_BackupAcuError;
		private BorderCheckState _unitState_OutOfPrimaryBorders;
		private bool _unitState_IsPosition;
		private bool _unitState_GSPAccess;
		private bool _unitState_Reset;
		private bool _unitState_DisplayMsg;
		private bool _unitState_LowGSMSignal;
		private bool _unitState_RegisteredInGSM;
		private bool _unitState_EEPROM_ERROR;
		private bool _unitState_EPROM_ERROR;
		private bool _unitState_Alarm;
		private bool _unitState_GPSCommunicate;
		private bool _unitState_LogisticNumber2Valid;
		private bool _unitState_InternetNumber2Valid;
		private long _driverID;
		private long _lastLoggedInDriverID;
		/// <summary>
		/// _placeName is non-null after either constructor, since both assign PlaceName through the
		/// setter, which never stores null.
		/// </summary>
		private string _placeName;
		#endregion
		#endregion
	}
}
