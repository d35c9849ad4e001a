/*
 * Supplies bindable state for the rides book view: captions and a visibility that switch between
 * zone wording and state/country wording by the selected device's permissions, a toolbar busy flag
 * and message, lazily built commands, user-permission flags, the GUI settings with the
 * DontShowNullRides option, and per-column SI/IMP visibility flags. Most mutable members are read
 * and written under syncObj, and setters call CallPropertyChanged only when the value changes.
 * Assigning GUISettings copies its DontShowNullRides into the property without contacting the
 * server. Any other change of DontShowNullRides is written back into GUISettings and sent to the
 * server asynchronously while the toolbar shows busy.
 */
using System;
using System.Linq;
using System.Windows;
using System.Threading;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	public partial class RidesBookViewModel:
		ViewModelBase, 
		IRidesBookControlViewModel,
		IRidesBookDayDataInfoProvider,
		IReinitializable
	{
		#region Rides through state headers

		/// <summary>
		/// Zone wording is chosen only when three things hold: a device is selected, its permission
		/// list is marked valid, and the list contains RidesThroughZonesDataDisplayingAllowed. For
		/// example, a device whose DevicePermissionsValid is false gets the state caption even if
		/// its list holds that permission. The properties in this region repeat the same test.
		/// </summary>
		public string TabItem_Header_RidesBook_RidesThroughState
		{
			get 
			{
				// The selected device is read once into a local, so every check and the result use
				// the same instance even if SelectedDevice changes in the meantime.
				var selectedDevice = this.SelectedDevice;
				if (selectedDevice != null && 
					selectedDevice.Config.DevicePermissionsValid && 
					selectedDevice.Config.DevicePermissions.Contains(DevicePermision.RidesThroughZonesDataDisplayingAllowed))
				{
					return Catalog.TabItem_Header_RidesBook_DeviceZones;
				}
				return Catalog.TabItem_Header_RidesBook_RidesThroughState;
			}
		}

		/// <summary>
		/// Caption of the sub-tab; same device test, with the zones caption in zone mode and the
		/// rides caption otherwise.
		/// </summary>
		public string TabItem_Header_RidesBook_RidesThroughState_Rides
		{
			get
			{
				var selectedDevice = this.SelectedDevice;
				if (selectedDevice != null &&
					selectedDevice.Config.DevicePermissionsValid &&
					selectedDevice.Config.DevicePermissions.Contains(DevicePermision.RidesThroughZonesDataDisplayingAllowed))
				{
					return Catalog.TabItem_Header_RidesBook_RidesThroughState_Zones;
				}
				return Catalog.TabItem_Header_RidesBook_RidesThroughState_Rides;
			}
		}

		/// <summary>
		/// Both texts come from the MILAVIK resource catalog rather than this assembly's Catalog,
		/// so the zone and country entries must both exist there.
		/// </summary>
		public string GridColumn_RidesThroughState_CountryCode
		{
			get
			{
				var selectedDevice = this.SelectedDevice;
				if (selectedDevice != null &&
					selectedDevice.Config.DevicePermissionsValid &&
					selectedDevice.Config.DevicePermissions.Contains(DevicePermision.RidesThroughZonesDataDisplayingAllowed))
				{
					return Ixrazo.Control.Interface.MILAVIK.Resources.Catalog.GridColumn_RidesThroughState_ZoneCode;
				}
				return Ixrazo.Control.Interface.MILAVIK.Resources.Catalog.GridColumn_RidesThroughState_CountryCode;
			}
		}

		/// <summary>
		/// The result is inverted here: the per-day grid is collapsed in zone mode and visible
		/// otherwise, including when no device is selected.
		/// </summary>
		public Visibility RidesThroughStatePerDayVisible
		{
			get 
			{ 
				var selectedDevice = this.SelectedDevice;
				if (selectedDevice != null &&
					selectedDevice.Config.DevicePermissionsValid &&
					selectedDevice.Config.DevicePermissions.Contains(DevicePermision.RidesThroughZonesDataDisplayingAllowed))
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		/// <summary>
		/// Per-day grid column caption; zone code in zone mode, country code otherwise, both from
		/// the MILAVIK catalog.
		/// </summary>
		public string GridColumn_RidesThroughStatePerDay_CountryCode
		{
			get
			{
				var selectedDevice = this.SelectedDevice;
				if (selectedDevice != null &&
					selectedDevice.Config.DevicePermissionsValid &&
					selectedDevice.Config.DevicePermissions.Contains(DevicePermision.RidesThroughZonesDataDisplayingAllowed))
				{
					return Ixrazo.Control.Interface.MILAVIK.Resources.Catalog.GridColumn_RidesThroughStatePerDay_ZoneCode;
				}
				return Ixrazo.Control.Interface.MILAVIK.Resources.Catalog.GridColumn_RidesThroughStatePerDay_CountryCode;
			}
		}

		/// <summary>
		/// Menu text for showing the per-day data on the map; the device-zone text in zone mode.
		/// </summary>
		public string Menu_ShowRidesThroughStatePerDayInMap
		{
			get
			{
				var selectedDevice = this.SelectedDevice;
				if (selectedDevice != null &&
					selectedDevice.Config.DevicePermissionsValid &&
					selectedDevice.Config.DevicePermissions.Contains(DevicePermision.RidesThroughZonesDataDisplayingAllowed))
				{
					return Catalog.Menu_ShowDeviceZonePerDayInMap;
				}
				return Catalog.Menu_ShowRidesThroughStatePerDayInMap;
			}
		}

		/// <summary>
		/// Google map variant of the menu text, chosen by the same device test.
		/// </summary>
		public string Menu_ShowRidesThroughStatePerDayInGoogleMap
		{
			get
			{
				var selectedDevice = this.SelectedDevice;
				if (selectedDevice != null &&
					selectedDevice.Config.DevicePermissionsValid &&
					selectedDevice.Config.DevicePermissions.Contains(DevicePermision.RidesThroughZonesDataDisplayingAllowed))
				{
					return Catalog.Menu_ShowDeviceZonePerDayInGoogleMap;
				}
				return Catalog.Menu_ShowRidesThroughStatePerDayInGoogleMap;
			}
		}

		/// <summary>
		/// Caption for the code column of the sums grid; zone code or country code.
		/// </summary>
		public string GridColumn_RideThroughStateSums_CountryCode
		{
			get
			{
				var selectedDevice = this.SelectedDevice;
				if (selectedDevice != null &&
					selectedDevice.Config.DevicePermissionsValid &&
					selectedDevice.Config.DevicePermissions.Contains(DevicePermision.RidesThroughZonesDataDisplayingAllowed))
				{
					return Ixrazo.Control.Interface.MILAVIK.Resources.Catalog.GridColumn_RideThroughStateSums_ZoneCode;
				}
				return Ixrazo.Control.Interface.MILAVIK.Resources.Catalog.GridColumn_RideThroughStateSums_CountryCode;
			}
		}

		/// <summary>
		/// Caption for the entries-count column of the sums grid; zone entries in zone mode, state
		/// entries otherwise.
		/// </summary>
		public string GridColumn_RideThroughStateSums_StateEntriesCount
		{
			get
			{
				var selectedDevice = this.SelectedDevice;
				if (selectedDevice != null &&
					selectedDevice.Config.DevicePermissionsValid &&
					selectedDevice.Config.DevicePermissions.Contains(DevicePermision.RidesThroughZonesDataDisplayingAllowed))
				{
					return Ixrazo.Control.Interface.MILAVIK.Resources.Catalog.GridColumn_RideThroughStateSums_ZoneEntriesCount;
				}
				return Ixrazo.Control.Interface.MILAVIK.Resources.Catalog.GridColumn_RideThroughStateSums_StateEntriesCount;
			}
		}
		#endregion

		#region Toolbar busy indicator
		/// <summary>
		/// Busy flag for the toolbar, read and written under syncObj. Only this class can set it;
		/// DontShowNullRides raises it before starting the server update.
		/// </summary>
		public bool RidesBookToolbarBusy
		{
			get 
			{
				// lockTaken lets the finally block release syncObj only if Monitor.Enter actually
				// acquired it. Without it, an exception during Enter could lead to an Exit without
				// ownership.
				bool lockTaken = false;
				bool _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					_temp = this._ridesBookToolbarBusy;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
			private set
			{
				bool lockTaken = false;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					if (value != _ridesBookToolbarBusy)
					{
						this._ridesBookToolbarBusy = value;
						// The notification is raised while syncObj is still held, so handlers run
						// inside the lock. Monitor is re-entrant, so a handler on this thread can
						// read these properties without blocking.
						this.CallPropertyChanged("RidesBookToolbarBusy");
					}
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
			}
		}

		/// <summary>
		/// Text shown with the busy indicator; unlike the flag it has a public setter.
		/// </summary>
		public string RidesBookToolbarBusyMessage
		{
			get 
			{
				bool lockTaken = false;
				string _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					_temp = this._ridesBookToolbarBusyMessage;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
			set
			{
				bool lockTaken = false;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					// String != compares by value, so assigning the same text again raises no
					// notification.
					if (value != _ridesBookToolbarBusyMessage)
					{
						this._ridesBookToolbarBusyMessage = value;
						this.CallPropertyChanged("RidesBookToolbarBusyMessage");
					}
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
			}
		}
		#endregion

		
		/// <summary>
		/// Locks on the instance itself rather than syncObj, so it is not serialized with the
		/// syncObj-guarded members. Returns null while RidesBookMapVM is not set.
		/// </summary>
		public IRidesBookMapView RidesBookMapView
		{
			get
			{
				lock (this)
				{
					if (this.RidesBookMapVM != null)
					{
						return this.RidesBookMapVM.View;
					}
					return null;
				}
			}
		}

		/// <summary>
		/// The command is created on first read and cached. The null check and the creation both
		/// run under syncObj, so concurrent readers get one shared RelayCommand instead of two.
		/// </summary>
		public RelayCommand ShowRideInMapCommand
		{
			get 
			{
				bool lockTaken = false;
				RelayCommand _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					if (_showRideInMapCommand == null)
						_showRideInMapCommand = new RelayCommand(
							new Action<object>(ShowRideInMap), 
							CanShowRideInMap);
					_temp = _showRideInMapCommand;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
		}

		/// <summary>
		/// Same lazy, lock-guarded creation, pairing ShowDayInMap with CanShowDayInMap.
		/// </summary>
		public RelayCommand ShowDayInMapCommand
		{
			get 
			{
				bool lockTaken = false;
				RelayCommand _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					if (_showDayInMapCommand == null)
						_showDayInMapCommand = new RelayCommand(
							new Action<object>(ShowDayInMap), 
							CanShowDayInMap);
					_temp = _showDayInMapCommand;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
		}

		public RelayCommand ShowRideByBaseStationForSelectedDayInMapCommand
		{
			get
			{
				var lockTaken = false;
				RelayCommand _temp;

				try
				{
					Monitor.Enter(syncObj, ref lockTaken);
					// The method groups are passed straight to the constructor instead of being
					// wrapped in new Action<object>, which gives the same delegate.
					if (_showRideByBaseStationForSelectedDayInMapCommand == null)
						_showRideByBaseStationForSelectedDayInMapCommand =
							new RelayCommand(
							ShowRideByBaseStationForSelectedDayInMap,
							CanShowRideByBaseStationForSelectedDayInMap);

					_temp = _showRideByBaseStationForSelectedDayInMapCommand;
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(syncObj);
					}
				}
				return _temp;
			}
		}

		/// <summary>
		/// Same lazy pattern, pairing ShowECDataInMap with CanShowECDataInMap.
		/// </summary>
		public RelayCommand ShowECDataInMapCommand
		{
			get
			{
				bool lockTaken = false;
				RelayCommand _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					if (_showECDataInMapCommand == null)
						_showECDataInMapCommand = new RelayCommand(
							new Action<object>(ShowECDataInMap),
							CanShowECDataInMap);
					_temp = _showECDataInMapCommand;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
		}

		/// <summary>
		/// Cached in _exportData, created once under syncObj.
		/// </summary>
		public RelayCommand ExportDataCommand
		{
			get 
			{
				bool lockTaken = false;
				RelayCommand _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					if (_exportData == null)
						_exportData = new RelayCommand(
							new Action<object>(ExportData), 
							CanExportData);
					_temp = _exportData;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
		}

		/// <summary>
		/// Cached in _bulkExportData, created once under syncObj; it is a separate instance from
		/// ExportDataCommand.
		/// </summary>
		public RelayCommand BulkExportDataCommand
		{
			get
			{
				bool lockTaken = false;
				RelayCommand _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					if (_bulkExportData == null)
						_bulkExportData = new RelayCommand(
							new Action<object>(BulkExportData),
							CanBulkExportData);
					_temp = _bulkExportData;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
		}

		/// <summary>
		/// Same lazy pattern, pairing NewDeviceMileage with CanNewDeviceMileage.
		/// </summary>
		public RelayCommand NewDeviceMileageCommand
		{
			get
			{
				bool lockTaken = false;
				RelayCommand _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					if (_newDeviceMileage == null)
						_newDeviceMileage = new RelayCommand(
							new Action<object>(NewDeviceMileage),
							CanNewDeviceMileage);
					_temp = _newDeviceMileage;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
		}

		/// <summary>
		/// Same lazy pattern, pairing EditDeviceMileage with CanEditDeviceMileage.
		/// </summary>
		public RelayCommand EditDeviceMileageCommand
		{
			get 
			{
				bool lockTaken = false;
				RelayCommand _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					if (_editDeviceMileage == null)
						_editDeviceMileage = new RelayCommand(
							new Action<object>(EditDeviceMileage), 
							CanEditDeviceMileage);
					_temp = _editDeviceMileage;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
		}

		/// <summary>
		/// The command exists whether or not it is shown; DeleteDeviceAllMileagesCommandVisible
		/// below controls its visibility.
		/// </summary>
		public RelayCommand DeleteDeviceAllMileagesCommand
		{
			get
			{
				bool lockTaken = false;
				RelayCommand _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					if (_deleteDeviceAllMileages == null)
						_deleteDeviceAllMileages = new RelayCommand(
							new Action<object>(DeleteDeviceAllMileages),
							CanDeleteDeviceAllMileages);
					_temp = _deleteDeviceAllMileages;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
		}

		/// <summary>
		/// Visible only when a device is selected and its config has DeleteMileagesByUserEnabled;
		/// collapsed otherwise, including when no device is selected. The getter takes no lock.
		/// </summary>
		public Visibility DeleteDeviceAllMileagesCommandVisible
		{
			get
			{
				if (this.SelectedDevice != null
					&& this.SelectedDevice.Config.DeleteMileagesByUserEnabled)
					return Visibility.Visible;
				
				return Visibility.Collapsed;
			}
		}

		#region TabItem logic

		/// <summary>
		/// Not guarded by syncObj. Because the type is object, != compares references, so a boxed
		/// value type assigned twice counts as a change each time.
		/// </summary>
		public object SelectedTabItem
		{
			get
			{
				return this._selectedTabItem;
			}
			set
			{
				if (value != _selectedTabItem)
				{
					this._selectedTabItem = value;
					this.CallPropertyChanged("SelectedTabItem");
				}
			}
		}

		/// <summary>
		/// Same reference comparison and no locking as SelectedTabItem.
		/// </summary>
		public object SelectedEngineCounterSubTabItem
		{
			get
			{
				return _selectedEngineCounterSubTabItem;
			}
			set
			{
				if (value != _selectedEngineCounterSubTabItem)
				{
					_selectedEngineCounterSubTabItem = value;
					this.CallPropertyChanged("SelectedEngineCounterSubTabItem");
				}
			}
		}

		#endregion

		/// <summary>
		/// The check is negated: the result is true when there is no current user or the user lacks
		/// WEBUserCanAccessMileages. It is false only for a user who has that permission.
		/// </summary>
		public bool MileagesNotEnabled
		{
			get
			{
				var user = this.clientServices.Server.CurrentUser;
				return !(
					user != null &&
					user.Permisions.Contains(UserPermision.WEBUserCanAccessMileages)
				);
			}
		}

		/// <summary>
		/// False when there is no current user; otherwise the inverse of
		/// CantChangeRidesBookColumnsSettings.
		/// </summary>
		public bool EditColumnsSettingsEnabledForUser
		{
			get
			{
				var user = this.clientServices.Server.CurrentUser;
				return user != null && !user.CantChangeRidesBookColumnsSettings;
			}
		}

		/// <summary>
		/// Same lazy pattern for the rides grid column settings, pairing EditRidesColumnsSettings
		/// with CanEditRidesColumnsSettings.
		/// </summary>
		public RelayCommand EditRidesColumnsSettingsCommand
		{
			get
			{
				bool lockTaken = false;
				RelayCommand _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					if (_editRidesColumnsSettingsCommand == null)
						_editRidesColumnsSettingsCommand = new RelayCommand(
							new Action<object>(EditRidesColumnsSettings),
							CanEditRidesColumnsSettings);
					_temp = _editRidesColumnsSettingsCommand;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
		}

		/// <summary>
		/// Same lazy pattern for the days grid column settings.
		/// </summary>
		public RelayCommand EditDaysColumnsSettingsCommand
		{
			get
			{
				bool lockTaken = false;
				RelayCommand _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					if (_editDaysColumnsSettingsCommand == null)
						_editDaysColumnsSettingsCommand = new RelayCommand(
							new Action<object>(EditDaysColumnsSettings),
							CanEditDaysColumnsSettings);
					_temp = _editDaysColumnsSettingsCommand;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
		}

		/// <summary>
		/// Same lazy pattern for the months grid column settings.
		/// </summary>
		public RelayCommand EditMonthsColumnsSettingsCommand
		{
			get
			{
				bool lockTaken = false;
				RelayCommand _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					if (_editMonthsColumnsSettingsCommand == null)
						_editMonthsColumnsSettingsCommand = new RelayCommand(
							new Action<object>(EditMonthsColumnsSettings),
							CanEditMonthsColumnsSettings);
					_temp = _editMonthsColumnsSettingsCommand;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
		}

		/// <summary>
		/// GUI settings object for the view; reads go through syncObj.
		/// </summary>
		public IRidesBookViewGUISettingsInfo GUISettings
		{
			get
			{
				bool lockTaken = false;
				IRidesBookViewGUISettingsInfo _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					_temp = this._guiSettings;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
			private set
			{
				bool lockTaken = false;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					// The field is stored before DontShowNullRides is derived from it, so the null
					// check below sees the new value.
					this._guiSettings = value;
					try
					{
						// This flag marks the coming DontShowNullRides change as coming from the
						// settings. That setter then updates the field and notifies, but does not
						// write back into GUISettings or call the server. The finally clears the
						// flag even if the setter throws.
						this.dontShowNullRidesChangeInProgressFromOutside = true;
						// Null settings map to false; for example, assigning null turns
						// DontShowNullRides off if it was on.
						this.DontShowNullRides = this._guiSettings != null
							? this._guiSettings.DontShowNullRides
							: false;
					}
					finally
					{
						this.dontShowNullRidesChangeInProgressFromOutside = false;
					}
					// Raised only after DontShowNullRides is in sync, so listeners see the new
					// settings and the matching flag together.
					this.CallPropertyChanged("GUISettings");
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
			}
		}

		/// <summary>
		/// Whether rides are hidden in the grid when the GUI settings say so.
		/// </summary>
		public bool DontShowNullRides
		{
			get
			{
				bool lockTaken = false;
				bool _temp;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					_temp = this._dontShowNullRides;
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}

				return _temp;
			}
			set
			{
				bool lockTaken = false;

				try
				{
					System.Threading.Monitor.Enter(syncObj, ref lockTaken);
					// dontShowNullRidesChangeInProgress blocks re-entrant assignments. Because
					// Monitor is re-entrant, a handler on this thread that sets the property again
					// would otherwise recurse; such nested assignments are dropped without effect.
					if (!this.dontShowNullRidesChangeInProgress)
					{
						try
						{
							this.dontShowNullRidesChangeInProgress = true;
							if (value != _dontShowNullRides)
							{
								this._dontShowNullRides = value;
								this.CallPropertyChanged("DontShowNullRides");
								// A change is persisted only if it did not come from the
								// GUISettings setter and settings are present; otherwise the
								// method stops after notifying.
								if (!this.dontShowNullRidesChangeInProgressFromOutside && this._guiSettings != null)
								{
									// The in-memory settings are updated first. Then the current
									// user's GUISettings object is fetched, both are passed to
									// UpdateGUISettings, and that user object is what gets sent.
									this.GUISettings.DontShowNullRides = this._dontShowNullRides;
									var guiSettingsNew = this.clientServices.Server.CurrentUser.GUISettings;
									this.guiSettingsInfoServices.UpdateGUISettings(GUISettings,
										guiSettingsNew);

									// The completion handler is attached through the weak-event
									// wrapper before the async call starts, so a fast completion
									// is not missed.
									this.clientServices.Server.UpdateWEBUserGUISettingsCompleted +=
										this.serverUpdateDontShowNullRidesCompletedWeakEvent.EventHandler;
									// The message is set before the flag, so it is already in
									// place when the busy indicator appears.
									this.RidesBookToolbarBusyMessage =
										Resources.Catalog.BusyIndicator_UpdatingWebUserGUISettings;
									this.RidesBookToolbarBusy = true;
									this.clientServices.Server.UpdateWEBUserGUISettingsAsync(guiSettingsNew);
								}
							}
						}
						finally
						{
							// Cleared in finally, so an exception from the server call or a
							// handler does not leave later assignments permanently ignored.
							dontShowNullRidesChangeInProgress = false;
						}
					}
				}
				finally
				{
					if (lockTaken)
					{
						System.Threading.Monitor.Exit(syncObj);
					}
				}
			}
		}

		#region Rides book rides grid properties

		/// <summary>
		/// Column visibility flags come in SI and IMP pairs per rides grid column. Each is virtual,
		/// takes no lock, and has a private setter that notifies only on an actual change.
		/// </summary>
		public virtual bool RidesBook_Rides_Column8_SI_VisibleEx
		{
			get { return _ridesBook_Rides_Column8_SI_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column8_SI_VisibleEx)
				{
					this._ridesBook_Rides_Column8_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column8_SI_VisibleEx");
				}
			}
		}

		public virtual bool RidesBook_Rides_Column8_IMP_VisibleEx
		{
			get { return _ridesBook_Rides_Column8_IMP_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column8_IMP_VisibleEx)
				{
					this._ridesBook_Rides_Column8_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column8_IMP_VisibleEx");
				}
			}
		}

		/// <summary>
		/// Column 13 SI variant; same private-set, notify-on-change rule.
		/// </summary>
		public virtual bool RidesBook_Rides_Column13_SI_VisibleEx
		{
			get { return _ridesBook_Rides_Column13_SI_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column13_SI_VisibleEx)
				{
					this._ridesBook_Rides_Column13_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column13_SI_VisibleEx");
				}
			}
		}

		public virtual bool RidesBook_Rides_Column13_IMP_VisibleEx
		{
			get { return _ridesBook_Rides_Column13_IMP_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column13_IMP_VisibleEx)
				{
					this._ridesBook_Rides_Column13_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column13_IMP_VisibleEx");
				}
			}
		}

		/// <summary>
		/// Column 14 SI variant; same rule.
		/// </summary>
		public virtual bool RidesBook_Rides_Column14_SI_VisibleEx
		{
			get { return _ridesBook_Rides_Column14_SI_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column14_SI_VisibleEx)
				{
					this._ridesBook_Rides_Column14_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column14_SI_VisibleEx");
				}
			}
		}

		public virtual bool RidesBook_Rides_Column14_IMP_VisibleEx
		{
			get { return _ridesBook_Rides_Column14_IMP_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column14_IMP_VisibleEx)
				{
					this._ridesBook_Rides_Column14_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column14_IMP_VisibleEx");
				}
			}
		}

		/// <summary>
		/// Column 15 SI variant; same rule.
		/// </summary>
		public virtual bool RidesBook_Rides_Column15_SI_VisibleEx
		{
			get { return _ridesBook_Rides_Column15_SI_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column15_SI_VisibleEx)
				{
					this._ridesBook_Rides_Column15_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column15_SI_VisibleEx");
				}
			}
		}

		public virtual bool RidesBook_Rides_Column15_IMP_VisibleEx
		{
			get { return _ridesBook_Rides_Column15_IMP_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column15_IMP_VisibleEx)
				{
					this._ridesBook_Rides_Column15_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column15_IMP_VisibleEx");
				}
			}
		}

		/// <summary>
		/// Column 16 SI variant; same rule.
		/// </summary>
		public virtual bool RidesBook_Rides_Column16_SI_VisibleEx
		{
			get { return _ridesBook_Rides_Column16_SI_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column16_SI_VisibleEx)
				{
					this._ridesBook_Rides_Column16_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column16_SI_VisibleEx");
				}
			}
		}

		public virtual bool RidesBook_Rides_Column16_IMP_VisibleEx
		{
			get { return _ridesBook_Rides_Column16_IMP_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column16_IMP_VisibleEx)
				{
					this._ridesBook_Rides_Column16_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column16_IMP_VisibleEx");
				}
			}
		}

		/// <summary>
		/// Column 17 SI variant; same rule.
		/// </summary>
		public virtual bool RidesBook_Rides_Column17_SI_VisibleEx
		{
			get { return _ridesBook_Rides_Column17_SI_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column17_SI_VisibleEx)
				{
					this._ridesBook_Rides_Column17_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column17_SI_VisibleEx");
				}
			}
		}

		public virtual bool RidesBook_Rides_Column17_IMP_VisibleEx
		{
			get { return _ridesBook_Rides_Column17_IMP_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column17_IMP_VisibleEx)
				{
					this._ridesBook_Rides_Column17_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column17_IMP_VisibleEx");
				}
			}
		}

		/// <summary>
		/// Column 19 SI variant; same rule.
		/// </summary>
		public virtual bool RidesBook_Rides_Column19_SI_VisibleEx
		{
			get { return _ridesBook_Rides_Column19_SI_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column19_SI_VisibleEx)
				{
					this._ridesBook_Rides_Column19_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column19_SI_VisibleEx");
				}
			}
		}

		public virtual bool RidesBook_Rides_Column19_IMP_VisibleEx
		{
			get { return _ridesBook_Rides_Column19_IMP_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column19_IMP_VisibleEx)
				{
					this._ridesBook_Rides_Column19_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column19_IMP_VisibleEx");
				}
			}
		}

		/// <summary>
		/// Column 20 SI variant; same rule.
		/// </summary>
		public virtual bool RidesBook_Rides_Column20_SI_VisibleEx
		{
			get { return _ridesBook_Rides_Column20_SI_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column20_SI_VisibleEx)
				{
					this._ridesBook_Rides_Column20_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column20_SI_VisibleEx");
				}
			}
		}

		public virtual bool RidesBook_Rides_Column20_IMP_VisibleEx
		{
			get { return _ridesBook_Rides_Column20_IMP_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column20_IMP_VisibleEx)
				{
					this._ridesBook_Rides_Column20_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column20_IMP_VisibleEx");
				}
			}
		}

		/// <summary>
		/// Column 21 SI variant; same rule.
		/// </summary>
		public virtual bool RidesBook_Rides_Column21_SI_VisibleEx
		{
			get { return _ridesBook_Rides_Column21_SI_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column21_SI_VisibleEx)
				{
					this._ridesBook_Rides_Column21_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column21_SI_VisibleEx");
				}
			}
		}

		public virtual bool RidesBook_Rides_Column21_IMP_VisibleEx
		{
			get { return _ridesBook_Rides_Column21_IMP_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column21_IMP_VisibleEx)
				{
					this._ridesBook_Rides_Column21_IMP_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column21_IMP_VisibleEx");
				}
			}
		}

		/// <summary>
		/// Column 22 SI flag; notifies only when the value differs.
		/// </summary>
		public virtual bool RidesBook_Rides_Column22_SI_VisibleEx
		{
			get { return _ridesBook_Rides_Column22_SI_VisibleEx; }
			private set
			{
				if (value != this._ridesBook_Rides_Column22_SI_VisibleEx)
				{
					this._ridesBook_Rides_Column22_SI_VisibleEx = value;
					CallPropertyChanged("RidesBook_Rides_Column22_SI_VisibleEx");
				}
			}
		}
		#endregion
	}
}
