#region USINGS

using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.Interface.SILBL.Interface;
using Ixrazo.Control.Interface.SILBL.Search;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.SilverlightMap.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable;
using Ixrazo.Utils.SysSIL;

using DanielVaughan.Logging;

#endregion USINGS

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	#region MonitoringViewModel

	/// <summary>Monitoring view model</summary>
	public partial class MonitoringViewModel : ViewModelBase, IViewModel<IMonitoringView>, IMapDeviceInfoItemChangeProcessor, IReinitializable
	{
		#region CONSTRUCTOR

		/// <summary>Constructor</summary>
		public MonitoringViewModel(IMonitoringView extView,
									IUIDispatcher extUIDispatcher,
									IUserInactivityDetector extInactivityDetector,
									IUserInactivityConfigurationProvider extUserInactivityConfig,
									IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
									IClientViewModelServices extClientServices,
									ISilViewModelGuiServices extClientGuiServices,
									ILog extLog,
									IDeviceStateBrushFactory extDeviceBrushFactory,
									IMapDeviceBL extMapDeviceBL,
									IPushpinImageFactory extPushpinImageFactory,
									IMonitoringViewGUISettingsInfoServices extGUISettingsInfoServices,
									IMapDeviceTrackFactory extMapDeviceTrackFactory,
									IMapDeviceTrackItemFactory extMapDeviceTrackItemFactory,
									IBaseStationMapTracesManager extBaseStationMapTracesManager,
									IRideTypeDetector extRideTypeDetector,
									IGuardedRoutesDataProvider extRoutesDataProvider,
									IGuardedRouteDataFactory extRouteDataFactory)
			: base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
		{
			// Created before the argument checks so that it exists even for a partly initialised
			// instance.
			syncObj = new object();

			//check the parameters
			if (extClientServices == null)
				throw new ArgumentNullException("extClientServices");
			if (extClientGuiServices == null)
				throw new ArgumentNullException("extClientGuiServices");
			if (extLog == null)
				throw new ArgumentNullException("extLog");
			if (extDeviceBrushFactory == null)
				throw new ArgumentNullException("extDeviceBrushFactory");
			if (extMapDeviceBL == null)
				throw new ArgumentNullException("extMapDeviceBL");
			if (extPushpinImageFactory == null)
				throw new ArgumentNullException("extPushpinImageFactory");
			if (extGUISettingsInfoServices == null)
				throw new ArgumentNullException("extGUISettingsInfoServices");
			if (extMapDeviceTrackFactory == null)
				throw new ArgumentNullException("extMapDeviceTrackFactory");
			if (extMapDeviceTrackItemFactory == null)
				throw new ArgumentNullException("extMapDeviceTrackItemFactory");
			if (extBaseStationMapTracesManager == null)
				throw new ArgumentNullException("extBaseStationMapTracesManager");
			if (extRideTypeDetector == null)
				throw new ArgumentNullException("extRideTypeDetector");
			if (extRoutesDataProvider == null)
				throw new ArgumentNullException("extRoutesDataProvider");
			if (extRouteDataFactory == null)
				throw new ArgumentNullException("extRouteDataFactory");

			clientServices = extClientServices;
			clientGuiServices = extClientGuiServices;
			log = extLog;
			deviceBrushFactory = extDeviceBrushFactory;
			mapDeviceBL = extMapDeviceBL;
			pushpinImageFactory = extPushpinImageFactory;
			uiDispatcher = extUIDispatcher;
			guiSettingsInfoServices = extGUISettingsInfoServices;
			mapDeviceTrackFactory = extMapDeviceTrackFactory;
			mapDeviceTrackItemFactory = extMapDeviceTrackItemFactory;
			baseStationMapTracesManager = extBaseStationMapTracesManager;
			rideTypeDetector = extRideTypeDetector;
			routesDataProvider = extRoutesDataProvider;
			routeDataFactory = extRouteDataFactory;

			MapDevices = new ObservableCollection<SearchableMapDevice>();
			DevicesInfo = new ObservableCollection<MapDeviceInfoItem>();
			SelectedDeviceInfo = null;
			TracesInMap = new ObservableCollection<MapDeviceTrack>();

			saveChangedGUISettingsTimer = new Stopwatch();
			// The GUI settings saver polls at a fixed interval; the stopwatch above is what it
			// uses to decide whether enough time has passed to save.
			saveChangedGUISettingsThread = new WorkerThread(SAVE_CHANGED_GUI_SETTINGS_THREAD_TIMING_INTERVAL_MS, checkAndSaveChangedGUISettings, true);

			//weak events
			deviceChangedReference = new Action<WatchedDevice>(deviceChanged);
			// Each handler is kept in a field as well as wrapped in a weak event. The field is the
			// only strong reference to the delegate, so the subscriptions below keep working while
			// this view model is alive and do not keep it alive on their own.
			deviceChangedWeakEvent = new WeakReferenceEvent<WatchedDevice>(deviceChangedReference);
			devicesListChangedReference = new EventHandler<NotifyCollectionChangedEventArgs>(devicesListChanged);
			devicesListChangedWeakEventHandler = new WeakReferenceEventHandler<NotifyCollectionChangedEventArgs>(devicesListChangedReference);
			sendDevicePositionRequestCompletedReference = new EventHandler<SendDevicePositionRequestCompletedEventArgs>(sendDevicePositionRequestCompleted);
			sendDevicePositionRequestCompletedWeakEvent = new WeakReferenceEventHandler<SendDevicePositionRequestCompletedEventArgs>(sendDevicePositionRequestCompletedReference);
			deviceExtendedConfigChangedReference = new Action<WatchedDeviceExtendedConfig>(deviceExtendedConfigChanged);
			deviceExtendedConfigChangedWeakEvent = new WeakReferenceEvent<WatchedDeviceExtendedConfig>(deviceExtendedConfigChangedReference);
			newWatchedDeviceRxEventReceivedReference = new Action<WatchedDevice, WatchedDeviceRxEvent>(newWatchedDeviceRxEventReceived);
			newWatchedDeviceRxEventReceivedWeakEvent = new WeakReferenceEvent<WatchedDevice, WatchedDeviceRxEvent>(newWatchedDeviceRxEventReceivedReference);
			currenUserChangedReference = new Action<WebUser>(currentUserChanged);
			currenUserChangedWeakEvent = new WeakReferenceEvent<WebUser>(currenUserChangedReference);
			editMonitoringMapDevicesListColumnsSettingsFinishedReference = new Action<IEditMonitoringMapDevicesListColumnsSettingsViewModel, MessageBoxResult>(editMonitoringMapDevicesListColumnsSettingsFinished);
			editMonitoringMapDevicesListColumnsSettingsFinishedWeakEvent = new WeakReferenceEvent<IEditMonitoringMapDevicesListColumnsSettingsViewModel, MessageBoxResult>(editMonitoringMapDevicesListColumnsSettingsFinishedReference);
			updateWEBUserGUISettingsCompletedReference = new EventHandler<AsyncCompletedEventArgs>(updateWEBUserGUISettingsCompleted);
			updateWEBUserGUISettingsCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(updateWEBUserGUISettingsCompletedReference);
			getDeviceStatesOfInProgressRideCompletedReference = new EventHandler<GetDeviceStatesOfInProgressRideCompletedEventArgs>(getDeviceStatesOfInProgressRideCompleted);
			getDeviceStatesOfInProgressRideCompletedWeakEventHandler = new WeakReferenceEventHandler<GetDeviceStatesOfInProgressRideCompletedEventArgs>(getDeviceStatesOfInProgressRideCompletedReference);
			getSubordinateUsersForDeviceCompletedReference = new EventHandler<GetSubordinateUsersCompletedEventArgs>(getSubordinateUsersForDeviceCompleted);
			getSubordinateUsersForDeviceCompletedWeakEventHandler = new WeakReferenceEventHandler<GetSubordinateUsersCompletedEventArgs>(getSubordinateUsersForDeviceCompletedReference);
			editDeviceSettingsFinishedReference = new Action<IEditDeviceSettingsViewModel, MessageBoxResult>(editDeviceSettingsFinished);
			editDeviceSettingsFinishedWeakEvent = new WeakReferenceEvent<IEditDeviceSettingsViewModel, MessageBoxResult>(editDeviceSettingsFinishedReference);
			changeDeviceRoutesConfigurationCompletedReference = new EventHandler<AsyncCompletedEventArgs>(changeDeviceRoutesConfigurationCompleted);
			changeDeviceRoutesConfigurationCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(changeDeviceRoutesConfigurationCompletedReference);

			//subscribe to the model events
			clientServices.OnWatchedDeviceChanged += deviceChangedWeakEvent.Event;
			clientServices.OnWatchedDevicesListChange += devicesListChangedWeakEventHandler.EventHandler;
			clientServices.WatchedDeviceExtendedConfigProvider.OnWatchedDeviceExtendedConfigChanged += deviceExtendedConfigChangedWeakEvent.Event;
			clientServices.OnNewWatchedDeviceRxEventReceived += newWatchedDeviceRxEventReceivedWeakEvent.Event;
			clientServices.OnCurrentUserChanged += currenUserChangedWeakEvent.Event;

			//map traces mode depends on the user's permisions
			WebUser cu = clientServices.Server.CurrentUser;
			if (cu != null)
			{
				if (cu.Permisions.Contains(UserPermision.MONITORING_MAP_TRACES_BY_RIDE))
				{
					MapTracesMode = MonitoringMapTraceModes.BY_RIDE;
				}
				else if (cu.Permisions.Contains(UserPermision.MONITORING_MAP_TRACES_BY_BASE_STATION))
				{
					MapTracesMode = MonitoringMapTraceModes.BY_BASE_STATION;
				}
				else
				{
					MapTracesMode = MonitoringMapTraceModes.NONE;
				}
			}
			else
			{
				MapTracesMode = MonitoringMapTraceModes.NONE;
			}
			// The traces manager writes into the same collection that the map binds to, so it must
			// be assigned after TracesInMap is created.
			baseStationMapTracesManager.Traces = TracesInMap;

			//add the devices already present in the model
			WatchedDevice[] devices = clientServices.GetDevices();
			if (devices != null)
			{
				foreach (WatchedDevice wd in devices)
				{
					AddDevice(wd);
				}
			}

			// The position-request timeout checker is started last, after every device already in
			// the model has been added.
			positionRequestTimeoutsCheckThread = new WorkerThread(POSITION_REQUEST_TIMEOUTS_CHECK_INTERVAL_MS, ProcessPositionReqestTimeouts, true);
		}
		#endregion CONSTRUCTOR
		#region LEGEND

		/// <summary>Device IgnitionOn icon</summary>
		public Object LegendDeviceStateIcon_IgnitionOn
		{
			get { return pushpinImageFactory.GetDevicePushpinImageByIgniton(true); }
		}
		/// <summary>Device IgnitionOff icon</summary>
		public Object LegendDeviceStateIcon_IgnitionOff
		{
			get { return pushpinImageFactory.GetDevicePushpinImageByIgniton(false); }
		}
		/// <summary>Device NoGPS icon</summary>
		public Object LegendDeviceStateIcon_NoGPS
		{
			get { return pushpinImageFactory.GetDevicePushpinImageNoPosition(); }
		}
		/// <summary>Device LongTermCommunicationFailure icon</summary>
		public Object LegendDeviceStateIcon_LongTermCommunicationFailure
		{
			get { return pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure(); }
		}
		/// <summary>Device Alarm icon</summary>
		public Object LegendDeviceStateIcon_Alarm
		{
			get { return pushpinImageFactory.GetDevicePushpinImageAlarm(); }
		}
		/// <summary>Device Alarm icon's visibility</summary>
		public Boolean LegendDeviceStateIcon_Alarm_Visible
		{
			// False while no user is logged in, so the alarm entry stays hidden until the user is
			// known.
			get
			{
				//display this icon depending on the user's permision
				if (clientServices.Server.CurrentUser == null) return false;

				return clientServices.Server.CurrentUser.Permisions.Contains(UserPermision.RIDE_ALARM_MONITORING);
			}
		}

		/// <summary>Device IgnitionOn foreground brush</summary>
		public Object LegendDeviceState_Foreground_IgnitionOn
		{
			get
			{
				// The factory's brush is not handed out directly. A new brush with the same colour
				// and full opacity is returned, so the legend shows the solid colour even when the
				// map brush is translucent. The factory must return a SolidColorBrush, or the cast
				// yields null and the getter throws.
				Object brush = deviceBrushFactory.MapForegroundBrushByIgnition(true);
				SolidColorBrush copy =
					new SolidColorBrush((brush as SolidColorBrush).Color);
				copy.Opacity = 1;
				return copy;
			}
		}
		/// <summary>Device IgnitionOn background brush</summary>
		public Object LegendDeviceState_Background_IgnitionOn
		{
			get
			{
				Object brush = deviceBrushFactory.MapBackgroundBrushByIgnition(true);
				SolidColorBrush copy =
					new SolidColorBrush((brush as SolidColorBrush).Color);
				copy.Opacity = 1;
				return copy;
			}
		}
		/// <summary>Device IgnitionOff foreground brush</summary>
		public Object LegendDeviceState_Foreground_IgnitionOff
		{
			get
			{
				Object brush = deviceBrushFactory.MapForegroundBrushByIgnition(false);
				SolidColorBrush copy =
					new SolidColorBrush((brush as SolidColorBrush).Color);
				copy.Opacity = 1;
				return copy;
			}
		}
		/// <summary>Device IgnitionOff background brush</summary>
		public Object LegendDeviceState_Background_IgnitionOff
		{
			get
			{
				Object brush = deviceBrushFactory.MapBackgroundBrushByIgnition(false);
				SolidColorBrush copy =
					new SolidColorBrush((brush as SolidColorBrush).Color);
				copy.Opacity = 1;
				return copy;
			}
		}
		/// <summary>Device EngineCounterActive foreground brush</summary>
		public Object LegendDeviceState_Foreground_EngineCounterActive
		{
			get
			{
				Object brush = deviceBrushFactory.MapForegroundBrushActiveEngineCounter();
				SolidColorBrush copy =
					new SolidColorBrush((brush as SolidColorBrush).Color);
				copy.Opacity = 1;
				return copy;
			}
		}
		/// <summary>Device EngineCounterActive background brush</summary>
		public Object LegendDeviceState_Background_EngineCounterActive
		{
			get
			{
				Object brush = deviceBrushFactory.MapBackgroundBrushActiveEngineCounter();
				SolidColorBrush copy =
					new SolidColorBrush((brush as SolidColorBrush).Color);
				copy.Opacity = 1;
				return copy;
			}
		}
		/// <summary>Device LongTermCommunicationFailure foreground brush</summary>
		public Object LegendDeviceState_Foreground_LongTermCommunicationFailure
		{
			get
			{
				Object brush = deviceBrushFactory.MapForegroundBrushLongTermCommunicationFailure();
				SolidColorBrush copy =
					new SolidColorBrush((brush as SolidColorBrush).Color);
				copy.Opacity = 1;
				return copy;
			}
		}
		/// <summary>Device LongTermCommunicationFailure background brush</summary>
		public Object LegendDeviceState_Background_LongTermCommunicationFailure
		{
			get
			{
				Object brush = deviceBrushFactory.MapBackgroundBrushLongTermCommunicationFailure();
				SolidColorBrush copy =
					new SolidColorBrush((brush as SolidColorBrush).Color);
				copy.Opacity = 1;
				return copy;
			}
		}

		/// <summary>Map traces enabled (based on the map traces mode)</summary>
		public bool MapTracesEnabled
		{
			get
			{
				return MapTracesMode != MonitoringMapTraceModes.NONE;
			}
		}
		/// <summary>Track image code for speed interval 0 - SPEED_TO_LIMIT1</summary>
		public Object Legend_TrackPointImageSpeedToLimit1
		{
			// A sample speed of 49 falls in the lowest speed interval, so it selects that
			// interval's track image.
			get { return pushpinImageFactory.GetTrackItemPushpinImageBySpeed(49, false); }
		}
		/// <summary>Track image code for speed interval 0 - SPEED_TO_LIMIT1 (EC Active)</summary>
		public Object Legend_TrackPointImageSpeedToLimit1ECActive
		{
			get { return pushpinImageFactory.GetTrackItemPushpinImageBySpeed(49, true); }
		}
		/// <summary>Background color of the EC Active flag for speed interval 0 - SPEED_TO_LIMIT1</summary>
		public Object Legend_TrackPointImageSpeedToLimit1ECActive_FlagBackground
		{
			get { return pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive(); }
		}
		/// <summary>Foreground color of the EC Active flag for speed interval 0 - SPEED_TO_LIMIT1</summary>
		public Object Legend_TrackPointImageSpeedToLimit1ECActive_FlagForeground
		{
			get { return pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive(); }
		}
		/// <summary>Text of the EC Active flag for speed interval 0 - SPEED_TO_LIMIT1</summary>
		public string Legend_TrackPointImageSpeedToLimit1ECActive_FlagText
		{
			// Null hides the flag text for users without the engine counter monitoring permission
			// or when no user is logged in.
			get
			{
				//display this icon depending on the user's permision
				var su = clientServices.Server.CurrentUser;
				if ((su != null)
					&& (su.Permisions.Contains(UserPermision.RIDE_EC_MONITORING)))
				{
					return Resources.Catalog.Legend_TrackFlag_ECActive;
				}
				return null;
			}
		}
		/// <summary>Track image code for speed interval SPEED_TO_LIMIT1 - SPEED_TO_LIMIT2</summary>
		public Object Legend_TrackPointImageSpeedFromLimit1ToLimit2
		{
			// A sample speed of 51 falls in the second speed interval.
			get { return pushpinImageFactory.GetTrackItemPushpinImageBySpeed(51, false); }
		}
		/// <summary>Track image code for speed interval SPEED_TO_LIMIT1 - SPEED_TO_LIMIT2 (EC Active)</summary>
		public Object Legend_TrackPointImageSpeedFromLimit1ToLimit2ECActive
		{
			get { return pushpinImageFactory.GetTrackItemPushpinImageBySpeed(51, true); }
		}
		/// <summary>Background color of the EC Active flag for speed interval SPEED_TO_LIMIT1 - SPEED_TO_LIMIT2</summary>
		public Object Legend_TrackPointImageSpeedFromLimit1ToLimit2ECActive_FlagBackground
		{
			get { return pushpinImageFactory.GetTrackItemFlagBackColor_EngineCounterActive(); }
		}
		/// <summary>Foreground color of the EC Active flag for speed interval SPEED_TO_LIMIT1 - SPEED_TO_LIMIT2</summary>
		public Object Legend_TrackPointImageSpeedFromLimit1ToLimit2ECActive_FlagForeground
		{
			get { return pushpinImageFactory.GetTrackItemFlagForeColor_EngineCounterActive(); }
		}
		/// <summary>Text of the EC Active flag for speed interval SPEED_TO_LIMIT1 - SPEED_TO_LIMIT2</summary>
		public string Legend_TrackPointImageSpeedFromLimit1ToLimit2ECActive_FlagText
		{
			get
			{
				//display this icon depending on the user's permision
				var su = clientServices.Server.CurrentUser;
				if ((su != null)
					&& (su.Permisions.Contains(UserPermision.RIDE_EC_MONITORING)))
				{
					return Resources.Catalog.Legend_TrackFlag_ECActive;
				}
				return null;
			}
		}
		/// <summary>Track image code for speed interval SPEED_TO_LIMIT2 - SPEED_TO_LIMIT3</summary>
		public Object Legend_TrackPointImageSpeedFromLimit2ToLimit3 
		{
			// A sample speed of 91 falls in the third speed interval.
			get { return pushpinImageFactory.GetTrackItemPushpinImageBySpeed(SpeedLevelState.FromLimit2ToLimit3, false); }
		}
		#endregion LEGEND
		#region METHODS

		#region ACTUAL VEHICLE ROUTE

		/// <summary>Return the view region that fits to the polygon</summary>
		/// <param name="extPolygon"></param>
		/// <returns></returns>
		private MapLocationRectangle GetPolygonViewRegion(MapGeneralPolygon extPolygon)
		{
			// Returns null when the polygon is null or has no points; callers assign the result
			// straight to MapViewRegion.
			if ((extPolygon != null)  &&  (extPolygon.PolygonPoints.Length > 0))
			{
				int left = extPolygon.PolygonPoints.Min((l) => { return l.LatitudeMS; });
				int right = extPolygon.PolygonPoints.Max((l) => { return l.LatitudeMS; });
				int top = extPolygon.PolygonPoints.Min((l) => { return l.LongitudeMS; });
				int bottom = extPolygon.PolygonPoints.Max((l) => { return l.LongitudeMS; });

				// Pad the bounding box by a tenth of its span on each side, e.g. a span of 3600000
				// ms gives a margin of 360000 ms. A degenerate span of zero (a single point or a
				// straight north-south or east-west line) uses a fixed margin of six minutes
				// instead, so the region never collapses to a line.
				int deltaX = right - left;
				int deltaY = bottom - top;
				if (deltaX > 0)
				{
					deltaX = deltaX / 10;
				}
				else
				{
					deltaX = Conversion.MinToMs(6);
				}
				if (deltaY > 0)
				{
					deltaY = deltaY / 10;
				}
				else
				{
					deltaY = Conversion.MinToMs(6);
				}
				// Clamp the padded box to the valid coordinate range in milliseconds: 324000000 ms
				// is 90 degrees and 648000000 ms is 180 degrees. Padding near a pole or the
				// antimeridian is therefore cut off, not wrapped.
				left = Math.Max(left - deltaX, -Conversion.LAT_HALF_EARTH_MS);
				right = Math.Min(right + deltaX, Conversion.LAT_HALF_EARTH_MS);
				top = Math.Max(top - deltaY, -Conversion.LON_HALF_EARTH_MS);
				bottom = Math.Min(bottom + deltaY, Conversion.LON_HALF_EARTH_MS);

				// The corner built from the "right" and "top" values is passed first and the one
				// from "left" and "bottom" second; the names follow the variables above, so keep
				// the pairing as is when touching the axes.
				return new MapLocationRectangle(base.UIDispatcher,
						new MapLocation(base.UIDispatcher) { LatitudeMS = right, LongitudeMS = top, HeightM = 0 },
						new MapLocation(base.UIDispatcher) { LatitudeMS = left, LongitudeMS = bottom, HeightM = 0 });
			}
			return null;
		}
		/// <summary>Show the actual vehicle's guarded route</summary>
		/// <param name="extParam"></param>
		private void ShowActiveRouteInMap(object extParam)
		{
			// SelectedDeviceInfo is dereferenced below, so a selection is needed whenever the
			// command is enabled.
			if (CanShowActiveRouteInMap(extParam))
			{
				//in the model, get the device with the selected id
				WatchedDevice wd = clientServices.GetDevice(SelectedDeviceInfo.DeviceID);

				if (wd != null)
				{
					//try to get the route
					GuardedRouteData grd;
					// The route is taken only if it is already loaded; this call does not wait for
					// it. If it is not loaded the user gets an info message and nothing is added
					// to the map.
					if (routesDataProvider.GetRouteNoWait(wd.Config.GuardedRoute.GuardedRouteID, out grd))
					{
						//create the particular route bands
						MapGeneralPolygon actRoutePolygon = routeDataFactory
							.CreateRouteGuarBand(base.UIDispatcher,
													wd.Config.GuardedRoute.GuardedRouteID,
													grd.RouteDefinitionPoints,
													wd.Config.GuardedRoute.RouteWidthM);
						// Each polygon is stored under the guarded route ID, which is how
						// HideActiveRouteInMap finds it again.
						ActualVehicleRoutePolygon.Add(actRoutePolygon);

						//if map is not centered to some device
						//we should show don't a route corridor around the selected device but the actual corridor
						//
						//this brings the beauty that after changing device we don't print the map band area,
						//which is not centered, but bringing the previously added route corridor to the centre of the map
						//for the new device
						if (CenteredDevice == null)
						{
							MapViewRegion = GetPolygonViewRegion(actRoutePolygon);
						}

						//notofy the commands
						CallPropertyChanged("ShowActiveRouteInMapCommandEnabled");
						CallPropertyChanged("HideActiveRouteInMapCommandEnabled");
					}
					else
					{
						//GUI NOT BLOCKING
						//show a warning and do not do a thing
						clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_RouteDataNotAvailable);
					}
				}
			}
		}
		/// <summary>Can execute ShowActiveRouteInMap</summary>
		/// <param name="extParam"></param>
		private bool CanShowActiveRouteInMap(object extParam)
		{
			if (!ShowActiveRouteInMapCommandEnabled)
				return false;
			return true;
		}

		/// <summary>Destroy GD Wave band for the selected Device</summary>
		/// <param name="extParam"></param>
		private void HideActiveRouteInMap(object extParam)
		{
			if (CanHideActiveRouteInMap(extParam))
			{
				//in the model, get the device with the selected id
				WatchedDevice wd = clientServices.GetDevice(SelectedDeviceInfo.DeviceID);

				if (wd != null)
				{
					//delete the polygon
					MapGeneralPolygon actRoutePolygon = ActualVehicleRoutePolygon
						.Where(rp => rp.ID == wd.Config.GuardedRoute.GuardedRouteID)
						.FirstOrDefault();
					if (actRoutePolygon != null)
					{
						ActualVehicleRoutePolygon.Remove(actRoutePolygon);

						//notofy the commands
						CallPropertyChanged("ShowActiveRouteInMapCommandEnabled");
						CallPropertyChanged("HideActiveRouteInMapCommandEnabled");
					}
				}
			}
		}
		/// <summary>Can execute HideActiveRouteInMap</summary>
		/// <param name="extParam"></param>
		private bool CanHideActiveRouteInMap(object extParam)
		{
			if (!HideActiveRouteInMapCommandEnabled)
				return false;
			return true;
		}
		#endregion ACTUAL VEHICLE ROUTE
		#region EDIT DEVICE SETTINGS

		/// <summary>Callback of the edit device settings dialog</summary>
		/// <param name="extVM">View model</param>
		/// <param name="extResult">Result</param>
		private void editDeviceSettingsFinished(IEditDeviceSettingsViewModel extVM, MessageBoxResult extResult)
		{
			try
			{
				//check result
				if (extResult == MessageBoxResult.OK)
				{
					// Only the CHANGE command is expected; any other command is an assertion
					// failure in debug builds and is otherwise ignored.
					switch (extVM.SelectedCommand)
					{
						case EditDeviceSettingsViewModelCommand.CHANGE:
							{
								// Cleared in changeDeviceRoutesConfigurationCompleted on every
								// outcome: error, cancellation or success.
								DevicesInfoBusy = true;
								//subscribe to the completed event
								clientServices.Server.ChangeDeviceRoutesConfigurationCompleted += changeDeviceRoutesConfigurationCompletedWeakEventHandler.EventHandler;
								//call the async service method
								clientServices.Server.ChangeDeviceRoutesConfigurationAsync(extVM.DeviceID, extVM.GuardedRoutesConfig);

								//update the actual wave band
								CallPropertyChanged("ShowActiveRouteInMapCommandEnabled");
								CallPropertyChanged("HideActiveRouteInMapCommandEnabled");

								CallPropertyChanged("ShowActiveRouteInMapCommand");
								CallPropertyChanged("HideActiveRouteInMapCommand");
								break;
							}
						default:
							//unknown command received
							System.Diagnostics.Debug.Assert(false);
							break;
					}
				}
				else
				{
					log.Debug("editDeviceSettingsFinished() - edit device mileage canceled canceled");
				}
			}
			finally
			{
				//unsubscribe from view model's event
				extVM.OnViewClosed -= editDeviceSettingsFinishedWeakEvent.Event;
				//dispose the view model
				extVM.Dispose();
			}
		}

		/// <summary>Callback for the ChangeDeviceRoutesConfiguration async service method</summary>
		/// <param name="sender">sender</param>
		/// <param name="e">arguments</param>
		private void changeDeviceRoutesConfigurationCompleted(object sender, AsyncCompletedEventArgs e)
		{
			//first check if we are in ui thread
			if (!base.UIDispatcher.CheckAccess())
			{
				try
				{
					base.UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(changeDeviceRoutesConfigurationCompleted), sender, e);
				}
				catch
				{
				}
				return;
			}

			try
			{
				// Cleared before the result is checked so that the device list is unlocked even
				// when the error message box throws.
				DevicesInfoBusy = false;

				//check if there was an error
				if (e.Error != null)
				{
					//something went wrong
					log.Error("changeDeviceRoutesConfigurationCompleted() ERROR returned", e.Error);
					//GUI NOT BLOCKING
					clientGuiServices.MessageBoxPopUpError(String.Format(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Msg_ChangeDeviceGuardedRoutesSettingsError,
						(e.Error is System.ServiceModel.FaultException ? (e.Error as System.ServiceModel.FaultException).Message : Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Exception_CommunicationError)));
				}
				else
				{
					//service operation finished ok
					if (e.Cancelled)
					{
						log.Debug("changeDeviceRoutesConfigurationCompleted() canceled");
						//GUI NOT BLOCKING
						clientGuiServices.MessageBoxPopUpInfo(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Msg_ChangeDeviceGuardedRoutesSettingsCanceled);
					}
				}
			}
			finally
			{
				//unsubscribe from async service call
				clientServices.Server.ChangeDeviceRoutesConfigurationCompleted -= changeDeviceRoutesConfigurationCompletedWeakEventHandler.EventHandler;
			}
		}
		#endregion EDIT DEVICE SETTINGS
		#endregion METHODS
	}
	#endregion Monitoring view model
}
