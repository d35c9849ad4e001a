/*
 * Models an event raised when a message arrives from a watched device. It holds the received
 * message and a device state archive, and every access goes through the syncObj lock from the base
 * class. The State setter stamps the archive with this event's DeviceID and EventTime, so those
 * base values must be set before State is assigned. The State getter returns whatever This()
 * yields from the stored archive, not the field itself. An SXM subclass adds alarm and error flags
 * and two border check states, and folds them into SummarizedInfo. The KnownType attributes let
 * DataContract serialization handle the listed derived types wherever this base type is declared.
 */
#region Includes
using System;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using Newtonsoft.Json;
#endregion

namespace Ixrazo.Control.Interface.MILAVIK
{
	[KnownType(typeof(LevelWatchedDeviceStateArchive))]
	[KnownType(typeof(SXMWatchedDeviceStateArchive))]
	[KnownType(typeof(SXMWatchedDeviceRxEvent))]
	[KnownType(typeof(WatchedDeviceRxEventLevelDeviceRxBasicAwbMsg))]
	public class WatchedDeviceRxEvent : WatchedDeviceEventWithArchiveState
	{
		#region Attributes
		private WatchedDeviceRxMsg msg;
		private WatchedDeviceStateArchive _state;
		#endregion Attributes
		#region Constructors
		public WatchedDeviceRxEvent()
			: base()
		{
		}
		/// <summary>
		/// The base constructor runs first, so DeviceID and EventTime already hold the passed
		/// values when Msg and State are assigned below.
		/// </summary>
		public WatchedDeviceRxEvent(
			EventType extEventType,
			Guid extDeviceID,
			WatchedDeviceStateArchive extDeviceState,
			WatchedDeviceRxMsg extDeviceMsg,
			DateTime extEventTime
		)
			: base(extEventType, extDeviceID, extEventTime)
		{
			Msg = extDeviceMsg;
			// State is assigned after the base constructor on purpose: its setter copies DeviceID
			// and EventTime into the archive, and it would copy unset values if it ran earlier.
			State = extDeviceState;
		}
		#endregion Constructors
		#region Methods
		#region Get/Set methods
		/// <summary>
		/// The message that arrive from the device
		/// </summary>
		/// <returns>The device message with his basic information (PDU Length, Type, Subtype, etc...)</returns>
		public virtual WatchedDeviceRxMsg Msg
		{
			get
			{
				lock (syncObj)
				{
					return msg;
				}
			}
			set
			{
				lock (syncObj)
				{
					msg = value;
				}
			}
		}

		public override WatchedDeviceStateArchive State
		{
			get
			{
				lock (syncObj)
				{
					// The result of This() is cast with "as", so anything that is not a
					// WatchedDeviceStateArchive comes back as null, the same as an empty state.
					if (_state != null)
						return _state.This() as WatchedDeviceStateArchive;
					else
						return null;
				}
			}
			set
			{
				lock (syncObj)
				{
					// The passed archive object itself is changed, not a copy of it: its DeviceID
					// and StateTime are overwritten with this event's values. Assigning null just
					// clears the state.
					_state = value;
					if (_state != null)
					{
						_state.DeviceID = DeviceID;
						_state.StateTime = EventTime;
					}
				}
			}
		}

		#endregion Get/Set methods

		#region Private methods
		#endregion Private methods

		#region Additional methods
		
		public override string DetailsForLog()
		{
			lock (syncObj)
			{
				// The whole string is built while the lock is held, so the four values are read
				// together with no writer in between.
				return string.Format("WatchedDeviceRxEvent details: type: {0}, event time: {1}, device ID: {2}, event data: {3}", Type, EventTime, DeviceID, EventData);
			}
		}
		#endregion Additional methods
	}
		#endregion Methods

	#region EventTypeSXMRelated

	[KnownType(typeof(SXMWatchedDeviceStateArchive))]
	public class SXMWatchedDeviceRxEvent : WatchedDeviceRxEvent
	{
		#region Attributes
		private bool _inputsAlarmActivation;
		private BorderCheckState _primarybordersCheckState;
		private BorderCheckState _secondaryBordersCheckState;
		private bool _backupAcuErrorActivation;
		private bool _mainAcuErrorActivation;
		private bool _EEpromErrorActivation;
		private bool _generalAlarmActivation;
		#endregion Attributes

		#region Constructors
		public SXMWatchedDeviceRxEvent()
			: base()
		{
		}

		/// <summary>
		/// Every SXM flag is reset to its non-alarm value here: false, or BorderCheckState.OK. The
		/// parameterless constructor leaves the fields at their language defaults instead.
		/// </summary>
		public SXMWatchedDeviceRxEvent(
			EventType extEventType,
			Guid extDeviceID,
			WatchedDeviceStateArchive extDeviceState,
			WatchedDeviceRxMsg extDeviceMsg,
			DateTime extEventTime
		)
			: base(extEventType, extDeviceID, extDeviceState, extDeviceMsg, extEventTime)
		{
			InputsAlarmActivation = false;
			PrimarybordersCheckState = BorderCheckState.OK;
			SecondaryBordersCheckState = BorderCheckState.OK;
			BackupAcuErrorActivation = false;
			MainAcuErrorActivation = false;
			EEpromErrorActivation = false;
			GeneralAlarmActivation = false;
		}

		#endregion Constructors

		#region Properties
		
		public override EventSummarizedInfo SummarizedInfo
		{
			get
			{
				EventSummarizedInfo baseInfo = base.SummarizedInfo;
				// Enum values are compared numerically, and a base summary already at ALARM or
				// above is returned unchanged. Alarm conditions are checked before warning
				// conditions. For example, a base of WARNING with GeneralAlarmActivation set gives
				// ALARM, and a base of WARNING with no flags set stays WARNING.
				if (baseInfo < EventSummarizedInfo.ALARM)// If error not yet recorded check for all situation of error
				{
					// Each flag getter takes the lock on its own, so the flags are read one at a
					// time rather than as a single snapshot.
					if (InputsAlarmActivation)
						return EventSummarizedInfo.ALARM;
					if (GeneralAlarmActivation)
						return EventSummarizedInfo.ALARM;
					if (PrimarybordersCheckState == BorderCheckState.OUT_OF_BORDER_ALARM)
						return EventSummarizedInfo.ALARM;
					if (SecondaryBordersCheckState == BorderCheckState.OUT_OF_BORDER_ALARM)
						return EventSummarizedInfo.ALARM;
					if (BackupAcuErrorActivation)
						return EventSummarizedInfo.WARNING;
					if (MainAcuErrorActivation)
						return EventSummarizedInfo.WARNING;
					if (EEpromErrorActivation)
						return EventSummarizedInfo.WARNING;
					if (PrimarybordersCheckState == BorderCheckState.OUT_OF_BODER_WARNING)
						return EventSummarizedInfo.WARNING;
					if (SecondaryBordersCheckState == BorderCheckState.OUT_OF_BODER_WARNING)
						return EventSummarizedInfo.WARNING;
					return baseInfo;
				}
				else
				{
					return baseInfo;
				}
			}
		}

		/// <summary>
		/// This property and the SXM properties below it guard every read and write with syncObj,
		/// the same lock the base event uses.
		/// </summary>
		public bool InputsAlarmActivation
		{
			get
			{
				lock (syncObj)
				{
					return _inputsAlarmActivation;
				}
			}
			set
			{
				lock (syncObj)
				{
					_inputsAlarmActivation = value;
				}
			}
		}

		public BorderCheckState PrimarybordersCheckState
		{
			get
			{
				lock (syncObj)
				{
					return _primarybordersCheckState;
				}
			}
			set
			{
				lock (syncObj)
				{
					_primarybordersCheckState = value;
				}
			}
		}

		public BorderCheckState SecondaryBordersCheckState
		{
			get
			{
				lock (syncObj)
				{
					return _secondaryBordersCheckState;
				}
			}
			set
			{
				lock (syncObj)
				{
					_secondaryBordersCheckState = value;
				}
			}
		}

		public bool BackupAcuErrorActivation
		{
			get
			{
				lock (syncObj)
				{
					return _backupAcuErrorActivation;
				}
			}
			set
			{
				lock (syncObj)
				{
					_backupAcuErrorActivation = value;
				}
			}
		}

		public bool MainAcuErrorActivation
		{
			get
			{
				lock (syncObj)
				{
					return _mainAcuErrorActivation;
				}
			}
			set
			{
				lock (syncObj)
				{
					_mainAcuErrorActivation = value;
				}
			}
		}

		public bool EEpromErrorActivation
		{
			get
			{
				lock (syncObj)
				{
					return _EEpromErrorActivation;
				}
			}
			set
			{
				lock (syncObj)
				{
					_EEpromErrorActivation = value;
				}
			}
		}

		public bool GeneralAlarmActivation
		{
			get
			{
				lock (syncObj)
				{
					return _generalAlarmActivation;
				}
			}
			set
			{
				lock (syncObj)
				{
					_generalAlarmActivation = value;
				}
			}
		}
		#endregion Properties
	}
	#endregion EventTypeSXMRelated
}
