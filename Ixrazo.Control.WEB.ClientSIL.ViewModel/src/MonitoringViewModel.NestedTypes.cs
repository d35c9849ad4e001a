/*
 * Holds two item types and one enum used by the monitoring view model.
 * PositionRequestTimeoutedItem counts down from a sent position request to its timeout, finishes
 * when the matching GPS response arrives or the time runs out, and then lingers for a wait period
 * before removal. MapDeviceInfoItem copies a watched device's configuration and state into
 * bindable properties and picks the state brushes. It also reports user changes to map visibility
 * and trace display to an IMapDeviceInfoItemChangeProcessor. The countdown is time-driven: each
 * UpdateProgress call recomputes the bar from the current time, and NewRxEvent can end it early.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;

using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.SILBL.Interface;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.View;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using System.Diagnostics.CodeAnalysis;
using Ixrazo.Utils.Silverlight.Interface;



namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	public partial class MonitoringViewModel : ViewModelBase, Ixrazo.Utils.Silverlight.Interface.IViewModel<Ixrazo.Control.WEB.ClientSIL.Interface.IMonitoringView>, IGeneralViewModel, Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface.IMapDeviceInfoItemChangeProcessor, IReinitializable
	{
		public partial class PositionRequestTimeoutedItem : Ixrazo.Utils.Silverlight.NotifyPropertyChangedBase 
		{
			/// <summary>
			/// Guards the backing fields of ProgressPosition, ProgressDescription and Finished. The
			/// Finished setter assigns ProgressPosition while already holding this lock. That works
			/// because C# lock is re-entrant on the same thread.
			/// </summary>
			private object syncObj = new object();

			/// <summary>
			/// Starts with a full bar (100 within 0..100) and a description showing the whole
			/// timeout. extTxEvent is required because UpdateProgress and NewRxEvent dereference it
			/// on every call. extDeviceRegNo is stored unchecked.
			/// </summary>
			public PositionRequestTimeoutedItem(Ixrazo.Utils.Silverlight.Interface.IUIDispatcher extDispatcher, string extDeviceRegNo, Ixrazo.Control.Interface.MILAVIK.WatchedDeviceEvent extTxEvent, TimeSpan extTimeout, TimeSpan extWaitBeforeRemove) :
				base(extDispatcher)
			{
				if (extTxEvent == null)
					throw new ArgumentNullException("extTxEvent");

				this.DeviceRegNo = extDeviceRegNo;
				this.ProgressMin = 0;
				this.ProgressMax = 100;
				this.ProgressPosition = 100;
				this.ProgressDescription = TimespanToString(extTimeout);

				this.txEvent = extTxEvent;
				this.timeout = extTimeout;
				this.waitBeforeRemove = extWaitBeforeRemove;
				
				// Placeholder value only: UpdateProgress reads removeTime only after Finished is
				// true, and every path that sets Finished first overwrites it with now +
				// waitBeforeRemove.
				this.removeTime = System.DateTime.Now;
			}

            #region Properties
            public string DeviceRegNo { get; private set; }
            public Double ProgressMin { get; private set; }
            public Double ProgressMax { get; private set; }


			public Double ProgressPosition 
			{
				get
				{
					lock (syncObj)
					{
						return (this._progressPosition);
					}
				}
				private set
				{
					lock (syncObj)
					{
						if (value != this._progressPosition)
						{
							this._progressPosition = value;
							this.CallPropertyChanged("ProgressPosition");
						}
					}
				}
			}


			public string ProgressDescription 
			{
				get
				{
					lock (syncObj)
					{
						return (this._progressDescription);
					}
				}
				private set
				{
					lock (syncObj)
					{
						if (value != this._progressDescription)
						{
							this._progressDescription = value;
							this.CallPropertyChanged("ProgressDescription");
						}
					}
				}
			}


			/// <summary>
			/// Once set to true, the bar drops to ProgressMin, so it empties both on a timeout and
			/// on a successful response. Nothing in this class sets it back to false.
			/// </summary>
			public bool Finished {
				get
				{
					lock (syncObj)
					{
						return (this._finished);
					}
				}
				private set
				{
					lock (syncObj)
					{
						if (value != this._finished)
						{
							this._finished = value;
							this.CallPropertyChanged("Finished");

              // Runs inside the outer lock; the nested ProgressPosition setter re-enters syncObj
              // on the same thread.
              if (this._finished)
              {
                this.ProgressPosition = this.ProgressMin;
              }
						}
					}
				}
			}
            #endregion

			/// <summary>
			/// Returns true while the item should stay and false once it is finished and removeTime
			/// has passed. Example: timeout 30 s, request sent at 12:00:00, called at 12:00:12, so
			/// timeLeft is 18 s and the position is 18/30 × (100 − 0) = 60. A call exactly at the
			/// deadline gives position 0 but does not finish; the first call after the deadline
			/// does.
			/// </summary>
			public Boolean UpdateProgress()
			{
				var now = System.DateTime.Now;
				if (!this.Finished)
				{
					if (now <= txEvent.EventTime + timeout)
					{
						var timeLeft = (txEvent.EventTime + timeout) - now;
            // Scales the remaining fraction of the timeout to the width of the range. ProgressMin
            // is not added back, so the value lands inside the range only because ProgressMin is
            // 0.
            this.ProgressPosition = ((double)timeLeft.Ticks / timeout.Ticks) * (this.ProgressMax - this.ProgressMin);
            this.ProgressDescription = TimespanToString(timeLeft);
					}
          else
          {
            // Set before Finished so the timeout message stays visible for waitBeforeRemove before
            // the item reports it can be removed.
            this.removeTime = now + waitBeforeRemove;
            this.ProgressDescription = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.PositionsRequestProgress_Finished_Timeout;
            this.Finished = true;
          }
          // Stays true even on the call that detects the timeout, including when waitBeforeRemove
          // is zero; false can only come from a later call.
          return (true);
				}
				else if (now >= removeTime)
					return (false);
				else
					return (true);
			}

			/// <returns>True, pokud tahle instance byla vztazena k události extRxEvent</returns>
			public Boolean NewRxEvent(Ixrazo.Control.Interface.MILAVIK.WatchedDeviceRxEvent extRxEvent)
			{
				// A match needs the same DeviceID, a RelatedEvent equal (==) to the stored request
				// event, and the GPS query response type. Finished is not checked. A response
				// arriving after a timeout therefore still returns true, replaces the timeout text
				// with the OK text and restarts the removal wait.
				if (extRxEvent != null)
				{
					if ((extRxEvent.DeviceID == this.txEvent.DeviceID) &&
							(extRxEvent.RelatedEvent == this.txEvent) &&
							(extRxEvent.Type == WatchedDeviceEventTypeEnum.Indicator_GPS_GetGPS_Query_Response))
					{
						// Restarts the linger period from the moment the response is processed,
						// not from the request time.
						this.removeTime = System.DateTime.Now + this.waitBeforeRemove;
						this.ProgressDescription = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.PositionsRequestProgress_Finished_OK;
						this.Finished = true;
						
						return true;
					}
					else
						return false;
				}
				else
					return false;
			}

			
		}
		#region Nested types, enums
		/// <summary>
		/// Stored as a byte; NONE is 0, the default of an uninitialised field.
		/// </summary>
		public enum MonitoringMapTraceModes : byte
		{
			NONE = 0,
			BY_RIDE = 1,
			BY_BASE_STATION = 2
		}

		/// <summary>
		/// Rows are refreshed by calling UpdateFromDevice again with fresh device data. Most
		/// setters are private and raise PropertyChanged only when the value really changes.
		/// </summary>
		public class MapDeviceInfoItem : SelectedDeviceInfoItem
		{
			private IDeviceStateBrushFactory devStateBrushFactory;
			private IRideTypeDetector rideTypeDetector;
			private IMapDeviceInfoItemChangeProcessor mapDeviceInfoItemChangeProcessor;

			/// <summary>
			/// Allowed only when MSTestDetector reports a test run; otherwise it throws. The brush
			/// factory, ride type detector and change processor all stay null. Any call that
			/// reaches them will then fail.
			/// </summary>
			[Obsolete("POUZE PRO UCELY MOCKINGU V UNIT TESTECH")]
			public MapDeviceInfoItem(IUIDispatcher extUIDispatcher) : base(extUIDispatcher)
			{
				if (!MSTestDetector.IsRunningUnderMSTest)
					throw new InvalidOperationException("Can`t use this constructor in production environment");
			}

			/// <summary>
			/// The dependencies are assigned before UpdateFromDevice because that method uses
			/// rideTypeDetector and devStateBrushFactory. The change processor may be null, since
			/// the ShowTraceInMap and ShowDeviceInMap setters check for it.
			/// </summary>
			public MapDeviceInfoItem(IUIDispatcher extUIDispatcher, IDeviceStateBrushFactory extDevStateBrushFactory, WatchedDevice extWatchedDevice, Boolean extShowAlarmStateOnWeb, Boolean extShowRouteAlarmOnWeb, IMapDeviceInfoItemChangeProcessor extMapDeviceInfoItemChangeProcessor, IRideTypeDetector extRideTypeDetector, IPushpinImageFactory extPushpinImageFactory, WebUser extCurretnUser) : base(extUIDispatcher, extWatchedDevice, null)
			{
				this.devStateBrushFactory = extDevStateBrushFactory;
				this.mapDeviceInfoItemChangeProcessor = extMapDeviceInfoItemChangeProcessor;
				this.rideTypeDetector = extRideTypeDetector;

				// UpdateFromDevice is virtual. A subclass override runs here, before that
				// subclass's own constructor body has executed.
				this.UpdateFromDevice(extWatchedDevice, extShowAlarmStateOnWeb, extShowRouteAlarmOnWeb, extPushpinImageFactory, extCurretnUser);
			}

			

			#region Fields (private) 
			private bool _ignitionOn;
			private bool _engineCounterOn;
			private bool _alarm;
			private bool _outOfRouteWithRouteCheckingActive;
			private DateTime? _lastEventTime;
			private DateTime? _lastCommunicationTime;
			private object _deviceStateForeground;
			private object _deviceStateBackground;
			private object _deviceStateForegroundByEngineCounter;
			private object _deviceStateBackgroundByEngineCounter;
			private string _placeName;
			private Boolean _showTraceInMap;
			private Boolean _showDeviceInMap;
			private ImageSource _stateImageSource1;
			private ImageSource _stateImageSource2;
			private ImageSource _stateImageSource3;
			private ImageSource _stateImageSource4;
			private Boolean _filteredPrivateRideInProgress;
			#endregion Fields (private) 

			#region Methods (private)




			/// <summary>
			/// Checks in order of priority: a displayed alarm or route violation first, then a
			/// long-term communication failure, then ignition state. The ByEngineCounter pair
			/// always mirrors the main pair, except in the normal branch while the engine counter
			/// is on.
			/// </summary>
			private void Update_DeviceStateBackground_DeviceStateForeground(bool extShowAlarmStateOnWeb, Boolean extShowRouteAlarmOnWeb)
			{
				if ((extShowAlarmStateOnWeb && Alarm) || (extShowRouteAlarmOnWeb && OutOfRouteWithRouteCheckingActive))
				{
					DeviceStateForeground = devStateBrushFactory.ListForegroundBrushAlarm();
					DeviceStateBackground = devStateBrushFactory.ListBackgroundBrushAlarm();
					DeviceStateForegroundByEngineCounter = DeviceStateForeground;
					DeviceStateBackgroundByEngineCounter = DeviceStateBackground;
				}
				else
				{
					// A null LastCommunicationTime counts as a failure. UpdateFromDevice nulls it
					// for filtered private rides, so those devices get the failure brushes unless
					// the alarm branch applies.
					if ((LastCommunicationTime == null) || (LastCommunicationTime.Value.AddDays(CommonConsts.DEVICE_LONG_TERM_COMMUNICATION_FAILURE_DAYS)) < DateTime.Now)
					{
						DeviceStateForeground = devStateBrushFactory.ListForegroundBrushLongTermCommunicationFailure();
						DeviceStateBackground = devStateBrushFactory.ListBackgroundBrushLongTermCommunicationFailure();
						DeviceStateForegroundByEngineCounter = DeviceStateForeground;
						DeviceStateBackgroundByEngineCounter = DeviceStateBackground;
					}
					else
					{
						DeviceStateForeground = devStateBrushFactory.ListForegroundBrushByIgnition(IgnitionOn);
						DeviceStateBackground = devStateBrushFactory.ListBackgroundBrushByIgnition(IgnitionOn);
						if (EngineCounterOn)
						{
							DeviceStateForegroundByEngineCounter = devStateBrushFactory.ListForegroundBrushActiveEngineCounter();
							DeviceStateBackgroundByEngineCounter = devStateBrushFactory.ListBackgroundBrushActiveEngineCounter();
						}
						else
						{
							DeviceStateForegroundByEngineCounter = DeviceStateForeground;
							DeviceStateBackgroundByEngineCounter = DeviceStateBackground;
						}
					}
				}
			}
			#endregion Methods (private) 

			#region Methods (public) 

			/// <summary>
			/// Input to the brush choice; changing it alone does not recompute the brushes, only
			/// UpdateFromDevice does.
			/// </summary>
			public virtual Boolean IgnitionOn
			{
				get
				{
					return (this._ignitionOn);
				}
				private set
				{
					if (value != this._ignitionOn)
					{
						this._ignitionOn = value;
						this.CallPropertyChanged("IgnitionOn");
					}
				}
			}

			public virtual Boolean EngineCounterOn
			{
				get
				{
					return (this._engineCounterOn);
				}
				private set
				{
					if (value != this._engineCounterOn)
					{
						this._engineCounterOn = value;
						this.CallPropertyChanged("EngineCounterOn");
					}
				}
			}

			/// <summary>
			/// Public setter, but assigning it from outside leaves the brushes unchanged until the
			/// next UpdateFromDevice.
			/// </summary>
			public virtual Boolean Alarm
			{
				get
				{
					return (this._alarm);
				}

				set
				{
					if (value != this._alarm)
					{
						this._alarm = value;
						this.CallPropertyChanged("Alarm");
					}
				}
			}

			public virtual Boolean OutOfRouteWithRouteCheckingActive
			{
				get
				{
					return (this._outOfRouteWithRouteCheckingActive);
				}

				set
				{
					if (value != this._outOfRouteWithRouteCheckingActive)
					{
						this._outOfRouteWithRouteCheckingActive = value;
						this.CallPropertyChanged("OutOfRouteWithRouteCheckingActive");
					}
				}
			}

			public virtual DateTime? LastEventTime
			{
				get
				{
					return (this._lastEventTime);
				}
				private set
				{
					if (value != this._lastEventTime)
					{
						this._lastEventTime = value;
						this.CallPropertyChanged("LastEventTime");
					}
				}
			}

			/// <summary>
			/// Unlike the other properties, its setter raises no PropertyChanged. Bindings do not
			/// see changes; it is read when the brushes are chosen.
			/// </summary>
			public virtual DateTime? LastCommunicationTime
			{
				get
				{
					return (this._lastCommunicationTime);
				}
				private set
				{
					this._lastCommunicationTime = value;
				}
			}

			/// <summary>
			/// The != here compares object references. If the factory returns a new brush instance
			/// each call, every update raises a notification.
			/// </summary>
			public virtual object DeviceStateForeground
			{
				get
				{
					return (this._deviceStateForeground);
				}
				private set
				{
					if (value != this._deviceStateForeground)
					{
						this._deviceStateForeground = value;
						this.CallPropertyChanged("DeviceStateForeground");
					}
				}
			}

			public virtual object DeviceStateBackground
			{
				get
				{
					return (this._deviceStateBackground);
				}
				private set
				{
					if (value != this._deviceStateBackground)
					{
						this._deviceStateBackground = value;
						this.CallPropertyChanged("DeviceStateBackground");
					}
				}
			}

			/// <summary>
			/// Public setter, unlike the main foreground and background pair, so outside code can
			/// override it until the next brush recomputation.
			/// </summary>
			public virtual object DeviceStateForegroundByEngineCounter
			{
				get
				{
					return (this._deviceStateForegroundByEngineCounter);
				}
				set
				{
					if (value != this._deviceStateForegroundByEngineCounter)
					{
						this._deviceStateForegroundByEngineCounter = value;
						this.CallPropertyChanged("DeviceStateForegroundByEngineCounter");
					}
				}
			}

			public virtual object DeviceStateBackgroundByEngineCounter
			{
				get
				{
					return (this._deviceStateBackgroundByEngineCounter);
				}
				set
				{
					if (value != this._deviceStateBackgroundByEngineCounter)
					{
						this._deviceStateBackgroundByEngineCounter = value;
						this.CallPropertyChanged("DeviceStateBackgroundByEngineCounter");
					}
				}
			}

			public virtual string PlaceName
			{
				get
				{
					return (this._placeName);
				}
				private set
				{
					if (value != this._placeName)
					{
						this._placeName = value;
						this.CallPropertyChanged("PlaceName");
					}
				}
			}

			/// <summary>
			/// On a real change, it notifies bindings first and then passes this item to the change
			/// processor, if one is set.
			/// </summary>
			public virtual Boolean ShowTraceInMap
			{
				get
				{
					return (this._showTraceInMap);
				}
				set
				{
					if (value != this._showTraceInMap)
					{
						this._showTraceInMap = value;
						this.CallPropertyChanged("ShowTraceInMap");
						if (this.mapDeviceInfoItemChangeProcessor != null)
							this.mapDeviceInfoItemChangeProcessor.ShowTraceInMapChanged(this);
					}
				}
			}

			/// <summary>
			/// UpdateFromDevice writes _showDeviceInMap directly. Loading it from the device and
			/// user settings therefore raises neither PropertyChanged nor a processor callback;
			/// only this setter does.
			/// </summary>
			public virtual Boolean ShowDeviceInMap
			{
				get
				{
					return (this._showDeviceInMap);
				}
				set
				{
					if (value != this._showDeviceInMap)
					{
						this._showDeviceInMap = value;
						this.CallPropertyChanged("ShowDeviceInMap");
						if (this.mapDeviceInfoItemChangeProcessor != null)
							this.mapDeviceInfoItemChangeProcessor.ShowDeviceInMapChanged(this);
					}
				}
			}



			/// <summary>
			/// The value is cast with "as", so anything that is not an ImageSource is stored as
			/// null. A notification is raised on every assignment, even when the value is
			/// unchanged.
			/// </summary>
			public virtual object StateImageSource1
			{
				get
				{
					return (this._stateImageSource1);
				}
				private set
				{
					this._stateImageSource1 = value as ImageSource;
					this.CallPropertyChanged("StateImageSource1");
				}

			}

			public virtual object StateImageSource2
			{
				get
				{
					return (this._stateImageSource2);
				}
				private set
				{
					this._stateImageSource2 = value as ImageSource;
					this.CallPropertyChanged("StateImageSource2");
				}
			}

			public virtual object StateImageSource3
			{
				get
				{
					return (this._stateImageSource3);
				}
				private set
				{
					this._stateImageSource3 = value as ImageSource;
					this.CallPropertyChanged("StateImageSource3");
				}
			}

			public virtual object StateImageSource4
			{
				get
				{
					return (this._stateImageSource4);
				}
				private set
				{
					this._stateImageSource4 = value as ImageSource;
					this.CallPropertyChanged("StateImageSource4");
				}
			}

			

			/// <summary>
			/// With a null device, only FilteredPrivateRideInProgress is reset to false and every
			/// other property keeps its old value. Otherwise it copies the common fields, then the
			/// type-specific fields, then applies private-ride masking and map visibility. Brushes
			/// come last because they depend on the values set above.
			/// </summary>
			public virtual void UpdateFromDevice(WatchedDevice extDevice, Boolean extShowAlarmStateOnWeb, Boolean extShowRouteAlarmOnWeb, IPushpinImageFactory extPushpinImageFactory, WebUser extCurretnUser)
			{
				// Short-circuit evaluation means rideTypeDetector is consulted only for a non-null
				// device whose configuration hides private rides.
				this.FilteredPrivateRideInProgress = ((extDevice != null) && (!extDevice.Config.ShowPrivateRidesOnWeb) && this.rideTypeDetector.DetectRideType(extDevice.Config, extDevice.State) == RideType.Private);

			    if (extDevice != null)
			    {
			        this.VisualId = extDevice.Config.VisualId;
			        this.RegNo = extDevice.Config.RegNo;
			        this.Description = extDevice.Config.Description;
			        this.DeviceActive = (extDevice.Config.UseState == DeviceUseState.Active);
			        this.SearchKeywords = extDevice.SearchKeywords;
			        this.NotificationSMS_MonthlyCount = extDevice.State.NotificationSMS.MonthlyCount;
			        this.NotificationSMS_TotalCount = extDevice.State.NotificationSMS.TotalCount;


			        this.IgnitionOn = extDevice.State.IsIgnitionOn;
			        this.EngineCounterOn = extDevice.IsEngineCounterOn;
			        this.Alarm = extDevice.State.IsAlarm;
			        this.OutOfRouteWithRouteCheckingActive = extDevice.State.GuardedRouteCheckState.IsOutsideRouteWithChecking;

			        // Each case casts to the concrete class that goes with DeviceType; a mismatch
			        // throws InvalidCastException. Types not listed leave the time, place, engine
			        // counter, fuel and modem fields from the previous update.
			        switch (extDevice.DeviceType)
			        {
			            case WatchedDeviceType.SXMxx:
			            {
			                SXMWatchedDevice dev = (SXMWatchedDevice) extDevice;
			                // When the unit reports a position, the event time is the GPS time;
			                // otherwise it is the origination time. The communication time is the
			                // GPS time in both cases.
			                if (dev.SXMState.UnitState_IsPosition)
			                    this.LastEventTime = dev.SXMState.GPSTime;
			                else
			                    this.LastEventTime = dev.SXMState.OriginationTime;
			                this.LastCommunicationTime = dev.SXMState.GPSTime;
			                this.PlaceName = dev.SXMState.PlaceName;
			                this.EngineCounterEnabled = (dev.SXMConfig.In2IsEngineCounter || dev.SXMConfig.In3IsEngineCounter || dev.SXMConfig.In4IsEngineCounter || dev.SXMConfig.In5IsEngineCounter || dev.SXMConfig.In6IsEngineCounter);
			                this.FuelTankLevelUnits = null;
			                this.ModemID = dev.SXMConfig.ModemID;
			            }
			                break;
			            case WatchedDeviceType.LevelGC_072:
			            {
			                LevelWatchedDevice dev = (LevelWatchedDevice) extDevice;
			                this.LastEventTime = dev.LevelState.GPSPosition.GPSTime;
			                this.LastCommunicationTime = dev.LevelState.GPSPosition.GPSTime;
			                this.PlaceName = dev.LevelState.GPSPosition.PlaceName;
			                // Error icons are shown only when alarm display is enabled and the
			                // extended-functions timestamp exists; otherwise both slots are
			                // cleared.
			                if (extShowAlarmStateOnWeb && (dev.LevelState.AwbProtocolExtendeFunctions.ExtendedFunctionsTime != null))
			                {
			                    if (dev.LevelState.AwbProtocolExtendeFunctions.MainAcuError)
			                        this.StateImageSource1 = extPushpinImageFactory.GetDeviceExtendedStateIcon_MainAcuError();
			                    else
			                        this.StateImageSource1 = null;
			                    if (dev.LevelState.AwbProtocolExtendeFunctions.BackUpAcuError)
			                        this.StateImageSource2 = extPushpinImageFactory.GetDeviceExtendedStateIcon_BackUpAcuError();
			                    else
			                        this.StateImageSource2 = null;
			                }
			                else
			                {
			                    this.StateImageSource1 = null;
			                    this.StateImageSource2 = null;
			                }
			                this.EngineCounterEnabled = (dev.LevelConfig.In2IsEngineCounter || dev.LevelConfig.In3IsEngineCounter || dev.LevelConfig.In4IsEngineCounter || dev.LevelConfig.In5IsEngineCounter);
			                // Fuel units come from the CAN configuration only while CAN is in use;
			                // null means no fuel level is available.
			                if (dev.LevelConfig.CAN_InUse)
			                    this.FuelTankLevelUnits = dev.LevelConfig.CAN_FuelTankLevelUnits;
			                else
			                    this.FuelTankLevelUnits = null;
			                this.ModemID = dev.LevelConfig.RedistributionModemID;
			            }
			                break;
			            case WatchedDeviceType.Cytedor:
			            {
			                CytedorWatchedDevice dev = (CytedorWatchedDevice) extDevice;
			                this.LastEventTime = dev.CytedorState.GPSTime;
			                this.LastCommunicationTime = dev.CytedorState.GPSTime;
			                this.PlaceName = dev.CytedorState.PlaceName;
			                this.EngineCounterEnabled = false;
			                this.FuelTankLevelUnits = null;
			                this.ModemID = dev.CytedorConfig.RedistributionModemID;
			            }
			                break;
			            // ModemID is not assigned for this type, so it keeps whatever value it
			            // already had.
			            case WatchedDeviceType.KKMicro:
			            {
			                KKMWatchedDevice dev = (KKMWatchedDevice) extDevice;
			                this.LastEventTime = dev.KKMState.StateInfo.StateTime;
			                this.LastCommunicationTime = dev.KKMState.StateInfo.StateTime;
			                this.PlaceName = dev.KKMState.Position.PlaceName;
			                this.EngineCounterEnabled = false;
			                this.FuelTankLevelUnits = null;
			            }
			                break;
			            // Both universal variants share the same state and configuration shape.
			            // The CAN percent flag chooses percents, otherwise liters.
			            case WatchedDeviceType.Universal:
			            case WatchedDeviceType.Universal20170411:
			            {
			                UniversalWatchedDevice dev = (UniversalWatchedDevice) extDevice;
			                this.LastEventTime = dev.UniversalState.MessageTime;
			                this.LastCommunicationTime = dev.UniversalState.MessageTime;
			                this.PlaceName = dev.UniversalState.Position.PlaceName;
			                this.EngineCounterEnabled = (dev.UniversalConfig.In2IsEngineCounter ||
			                                                    dev.UniversalConfig.In3IsEngineCounter ||
			                                                    dev.UniversalConfig.In4IsEngineCounter ||
			                                                    dev.UniversalConfig.In5IsEngineCounter ||
			                                                    dev.UniversalConfig.In6IsEngineCounter ||
			                                                    dev.UniversalConfig.In7IsEngineCounter ||
			                                                    dev.UniversalConfig.In8IsEngineCounter ||
			                                                    dev.UniversalConfig.In9IsEngineCounter ||
			                                                    dev.UniversalConfig.In10IsEngineCounter);
			                if (dev.UniversalConfig.CAN_Enabled)
			                {
			                    if (dev.UniversalConfig.CAN_FuelTankLevelUnitsPercent)
			                        this.FuelTankLevelUnits = CAN_FuelTankLevelUnits.FuelTankLevelInPercents;
			                    else
			                        this.FuelTankLevelUnits = CAN_FuelTankLevelUnits.FuelTankLevelInLiters;
			                }
			                else
			                    this.FuelTankLevelUnits = null;
			                this.ModemID = dev.UniversalConfig.RedistributionModemID;
			            }
			                break;
			            default:
			                break;
			        }

			        // Runs after the switch so it overrides the per-type time and place values.
			        // The nulled communication time later selects the failure brushes.
			        if (this.FilteredPrivateRideInProgress)
			        {
			            this.LastEventTime = null;
			            this.LastCommunicationTime = null;
			            this.PlaceName = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.PlaceName_PrivateRide;
			        }

			        // Only users who have the filtering permission can hide devices: a device is
			        // shown only if its ID is in their saved list. Without the permission, or with
			        // no user, the device is always shown.
			        if (extCurretnUser != null)
			        {
			            if (extCurretnUser.Permisions.Contains(UserPermision.CanFilterDeviceVisibilityOnWeb))
			            {
			                if (extCurretnUser.GUISettings.DeviceInMapIDs.Contains(extDevice.ID))
			                    this._showDeviceInMap = true;
			                else
			                    this._showDeviceInMap = false;
			            }
			            else
			                this._showDeviceInMap = true;
			        }
			        else
			            this._showDeviceInMap = true;

			        // Must stay last: it reads Alarm, OutOfRouteWithRouteCheckingActive,
			        // LastCommunicationTime, IgnitionOn and EngineCounterOn, which are all
			        // assigned above.
			        this.Update_DeviceStateBackground_DeviceStateForeground(extShowAlarmStateOnWeb, extShowRouteAlarmOnWeb);
			    }
			}

			/// <summary>
			/// Raises no PropertyChanged; it is recomputed at the start of every UpdateFromDevice
			/// call.
			/// </summary>
			public virtual Boolean FilteredPrivateRideInProgress
			{
				get { return (this._filteredPrivateRideInProgress); }
				private set
				{
					this._filteredPrivateRideInProgress = value;
				}
			}
      #endregion Methods (public) 
    } 

    #endregion Nested types, enums

  }
}
