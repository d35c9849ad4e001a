// --------------------------------------------------------------------------------
// Contains the public definition of the "RidesBookViewModel" class
// --------------------------------------------------------------------------------

using System; using System.Linq;
using Ixrazo.Control.WEB.ClientSIL.Interface; using Ixrazo.Utils.Silverlight;
using System.Collections.ObjectModel;
using System.Windows.Data;
using System.Windows;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;
using System.ComponentModel;
using System.Collections.Specialized;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	public partial class RidesBookViewModel : ViewModelBase, IRidesBookControlViewModel, IRidesBookDayDataInfoProvider
    {		
		/// <summary>
		/// Download progress for bindings. Reads and writes take syncObj, so a background loader
		/// can report progress while the UI reads it. The setter is private and raises
		/// PropertyChanged only on a real change, so repeated reports of the same percentage cause
		/// no rebinding.
		/// </summary>
		public int DownloadingDataProgressPercentage
		{
			get
			{
                	lock (syncObj) return _downloadingDataProgressPercentage;
			}
			private set
			{			
                	lock(syncObj)
				{
					if (value != _downloadingDataProgressPercentage)
					{
						_downloadingDataProgressPercentage = value; CallPropertyChanged("DownloadingDataProgressPercentage");							
					}
				}
			}
		}
		
		
		/// <summary>
		/// Follows the same locked, notify-on-change pattern as the progress percentage, but the
		/// property is virtual and its setter is public, so code outside this class can also update
		/// the message.
		/// </summary>
		public virtual string DownloadProgressMessage
		{
			get
			{
                	lock (syncObj) return _downloadProgressMessage;
			}
			set
			{			
                	lock(syncObj)
				{
					if (value != _downloadProgressMessage)
					{
						_downloadProgressMessage = value; CallPropertyChanged("DownloadProgressMessage");							
					}
				}
			}
		}

						
		/// <summary>
		/// Stays true while the list of available months is being loaded. SelectedRidesBookMonth
		/// reads this flag and skips its month-switch question while it is set.
		/// </summary>
		public bool LoadRidesBookAvailableMonthsInProgress
		{
			get
			{
                	lock (syncObj) return _loadRidesBookAvailableMonthsInProgress;
			}
			private set
			{			
                	lock(syncObj)
				{
					if (value != _loadRidesBookAvailableMonthsInProgress)
					{
						_loadRidesBookAvailableMonthsInProgress = value; CallPropertyChanged("LoadRidesBookAvailableMonthsInProgress");							
					}
				}
			}
		}
		
		
		/// <summary>
		/// The backing field is named _readDeviceMileagesInProgress, but the notification carries
		/// the public name "DeviceMileagesIsBusy", which is the name bindings listen for.
		/// </summary>
		public bool DeviceMileagesIsBusy
		{
			get
			{
                	lock (syncObj) return _readDeviceMileagesInProgress;
			}
			private set
			{			
                	lock(syncObj)
				{
					if (value != _readDeviceMileagesInProgress)
					{
						_readDeviceMileagesInProgress = value; CallPropertyChanged("DeviceMileagesIsBusy");							
					}
				}
			}
		}
		
		
		public string DeviceMileagesBusyMessage
		{
			get
			{
                	lock (syncObj)
				{
					// The getter turns a stored null into an empty string, so bindings never
					// receive null even after the setter stores null. This replacement raises no
					// notification.
					if (_deviceMileagesBusyMessage == null) _deviceMileagesBusyMessage = string.Empty;
					return _deviceMileagesBusyMessage;
				}
			}
			private set
			{			
                	lock(syncObj)
				{
					if (value != _deviceMileagesBusyMessage)
					{
						_deviceMileagesBusyMessage = value; CallPropertyChanged("DeviceMileagesBusyMessage");							
					}
				}
			}
		}
		
						
		public RelayCommand OpenRidesBookCommand  
		{ 
			get
			{
				lock (syncObj)
				{
					// The command is created on first access and then cached, so every binding
					// gets the same instance. The lock stops two threads from each creating one.
					// OpenRidesBook runs on execute, and CanOpenRidesBook decides whether the
					// command is enabled.
					if (_openRidesBookCommand == null) _openRidesBookCommand = new RelayCommand(OpenRidesBook, CanOpenRidesBook);
					return _openRidesBookCommand; 
				}
			}
		}
		
		
		public RelayCommand ReloadRidesBookCommand  
		{ 
			get
			{
				lock (syncObj)
				{
					// Uses the same lazy, locked creation as OpenRidesBookCommand, with
					// ReloadRidesBook and CanReloadRidesBook as the execute and can-execute
					// handlers.
					if (_reloadRidesBookCommand == null) _reloadRidesBookCommand = new RelayCommand(ReloadRidesBook, CanReloadRidesBook);
					return _reloadRidesBookCommand; 
				}
			}
		}
		
		
		public ObservableCollection<RidesBookRideInfoItem> Rides
		{
			get
			{
				lock (syncObj)
				{
					// Creating an empty collection on first read gives bindings a non-null list
					// before any rides arrive.
					if (_rides == null) _rides = new ObservableCollection<RidesBookRideInfoItem>();										
					return _rides;
				}
			}
			private set
			{
				lock(syncObj)
				{
					// This setter has no equality check, so "Rides" is raised even when the same
					// instance is assigned again.
					_rides = value; CallPropertyChanged("Rides");
				}
			}
		}
		
		
		public PagedCollectionView RidesView
		{
			get
			{
				// The view is built once, wrapping the collection Rides returns at that moment.
				// Replacing Rides later through its setter does not rebuild this cached view.
				if (_ridesView == null)
				{
					_ridesView = new PagedCollectionView(Rides);
					// Restores the sort saved in GUISettings when its member name is non-empty.
					// For a saved member X with Descending, the view starts sorted by X
					// descending. With no saved name, it falls back to BeginTime ascending.
					if (GUISettings.RidesView_SortMember != null && GUISettings.RidesView_SortMember.Length > 0)
						_ridesView.SortDescriptions.Add(new SortDescription(GUISettings.RidesView_SortMember, GUISettings.RidesView_SortDirection));
					else
						_ridesView.SortDescriptions.Add(new SortDescription("BeginTime", ListSortDirection.Ascending));
					// The handler is attached only after the initial sort is added, so restoring
					// the saved sort does not trigger a write back to the server.
					_ridesView.SortDescriptions.CollectionChanged += ridesViewSortDescriptionsChanged;
				}					
				return _ridesView;
			}
		}

		/// <summary>
		/// Saves the grid's primary sort. On Add or Replace, only SortDescriptions[0] is copied
		/// into GUISettings, then merged into the current user's WebGUISettings and sent to the
		/// server asynchronously. Remove and Reset actions are ignored, and secondary sort levels
		/// are never stored.
		/// </summary>
		private void ridesViewSortDescriptionsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
				case NotifyCollectionChangedAction.Replace:
				{
					if (_ridesView.SortDescriptions.Count > 0)
					{
						GUISettings.RidesView_SortMember = _ridesView.SortDescriptions[0].PropertyName;
						GUISettings.RidesView_SortDirection = _ridesView.SortDescriptions[0].Direction;
						// parameter is the current user's settings object. UpdateGUISettings fills
						// it from GUISettings before the asynchronous server call sends it.
						WebGUISettings parameter = clientServices.Server.CurrentUser.GUISettings;
						guiSettingsInfoServices.UpdateGUISettings(GUISettings, parameter);
						clientServices.Server.UpdateWEBUserGUISettingsAsync(parameter);
					}
				} break;
			}
		}		
		
		
		/// <summary>
		/// Unlike most properties here, this one takes no lock.
		/// </summary>
		public RidesBookRideInfoItem SelectedRide
		{
			get { return _selectedRide; }
			set
			{
				if (value != _selectedRide)
				{
					_selectedRide = value; 
					CallPropertyChanged("SelectedRide");
				        // Also raises HistogramsPaneVisible, so any binding to that property is
				        // re-evaluated each time the selected ride changes.
				        CallPropertyChanged("HistogramsPaneVisible");
				}
			}
		}
		
		
		/// <summary>
		/// This property has no lazy creation and raises no notification. It returns whatever the
		/// private setter last assigned, which is null until then.
		/// </summary>
		public ObservableCollection<RidesBookRideInfoItem> MultipleSelectedRides
		{
			get { return _multipleSelectedRides; }
			private set
			{ _multipleSelectedRides = value; }
		}
		
		
		public RidesBookDayInfoItem SelectedDay
		{
			get { return _selectedDay; }
			set
			{
				// The setter stores and notifies on every assignment, even of the same day. When
				// both a day and a device are selected, it asks RidesBookMapVM to prepare that
				// day's data before "SelectedDay" is raised, so the map request has already
				// started when bindings react.
				_selectedDay = value;
				if (SelectedDay != null && SelectedDevice != null)
					RidesBookMapVM.PrepareDayData(SelectedDevice.ID, _selectedDay.BeginTime);
				CallPropertyChanged("SelectedDay");
			}
		}
		
		
		public ObservableCollection<RidesBookDayInfoItem> Days
		{
			get
			{
				lock (syncObj)
				{
					if (_days == null) _days = new ObservableCollection<RidesBookDayInfoItem>();										
					return _days;
				}
			}
			private set
			{
				lock(syncObj)
				{
					_days = value; CallPropertyChanged("Days");
				}
			}
		}
		
		
		public PagedCollectionView DaysView
		{
			get
			{
				if (_daysView == null)
				{
					_daysView = new PagedCollectionView(Days);
					// Restores the days sort the same way as for rides, again defaulting to
					// BeginTime ascending. The handler attached afterwards saves later sort
					// changes under the DaysView_ settings.
					if (GUISettings.DaysView_SortMember != null && GUISettings.DaysView_SortMember.Length > 0)
						_daysView.SortDescriptions.Add(new SortDescription(GUISettings.DaysView_SortMember, GUISettings.DaysView_SortDirection));
					else
						_daysView.SortDescriptions.Add(new SortDescription("BeginTime", ListSortDirection.Ascending));
					_daysView.SortDescriptions.CollectionChanged += daysViewSortDescriptionsChanged;
				}					
				return _daysView;
			}
		}

		/// <summary>
		/// Saves only the first sort level of the days view into the DaysView_ settings, then
		/// pushes the merged user settings to the server. Other collection actions are ignored.
		/// </summary>
		private void daysViewSortDescriptionsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
				case NotifyCollectionChangedAction.Replace:
				{
					if (_daysView.SortDescriptions.Count > 0)
					{
						GUISettings.DaysView_SortMember = _daysView.SortDescriptions[0].PropertyName;
						GUISettings.DaysView_SortDirection = _daysView.SortDescriptions[0].Direction;
						WebGUISettings parameter = clientServices.Server.CurrentUser.GUISettings;
						guiSettingsInfoServices.UpdateGUISettings(GUISettings, parameter);
						clientServices.Server.UpdateWEBUserGUISettingsAsync(parameter);
					}
				} break;
			}
		}		
		
		
		public ObservableCollection<RidesBookMonthInfoIntem> Months
		{
			get
			{
				lock (syncObj)
				{
					if (_months == null) _months = new ObservableCollection<RidesBookMonthInfoIntem>();										
					return _months;
				}
			}
			private set
			{
				lock(syncObj)
				{
					_months = value; CallPropertyChanged("Months");
				}
			}
		}
		
		
		public PagedCollectionView MonthsView
		{
			get
			{
				if (_monthsView == null)
				{
					_monthsView = new PagedCollectionView(Months);
					// Months fall back to sorting by Month ascending when no sort member has been
					// saved.
					if (GUISettings.MonthsView_SortMember != null && GUISettings.MonthsView_SortMember.Length > 0)
						_monthsView.SortDescriptions.Add(new SortDescription(GUISettings.MonthsView_SortMember, GUISettings.MonthsView_SortDirection));
					else
						_monthsView.SortDescriptions.Add(new SortDescription("Month", ListSortDirection.Ascending));
					_monthsView.SortDescriptions.CollectionChanged += monthsViewSortDescriptionsChanged;
				}					
				return _monthsView;
			}
		}

		/// <summary>
		/// Saves only the first sort level of the months view into the MonthsView_ settings, then
		/// pushes the merged user settings to the server.
		/// </summary>
		private void monthsViewSortDescriptionsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
				case NotifyCollectionChangedAction.Replace:
				{
					if (_monthsView.SortDescriptions.Count > 0)
					{
						GUISettings.MonthsView_SortMember = _monthsView.SortDescriptions[0].PropertyName;
						GUISettings.MonthsView_SortDirection = _monthsView.SortDescriptions[0].Direction;
						WebGUISettings parameter = clientServices.Server.CurrentUser.GUISettings;
						guiSettingsInfoServices.UpdateGUISettings(GUISettings, parameter);
						clientServices.Server.UpdateWEBUserGUISettingsAsync(parameter);
					}
				} break;
			}
		}		
		
						
		public ObservableCollection<RidesBookAvailableMonth> RidesBookAvailableMonths
		{
			get
			{
				lock (syncObj)
				{
					// The list is created empty on first read. The private setter replaces the
					// whole list and raises "RidesBookAvailableMonths".
					if (_ridesBookAvailableMonths == null) _ridesBookAvailableMonths = new ObservableCollection<RidesBookAvailableMonth>();										
					return _ridesBookAvailableMonths;
				}
			}
			private set
			{
				lock(syncObj)
				{
					_ridesBookAvailableMonths = value; CallPropertyChanged("RidesBookAvailableMonths");
				}
			}
		}
		
		
		public RidesBookAvailableMonth SelectedRidesBookMonth
		{
			get
			{
                 lock(syncObj) return _selectedRidesBookMonth;				
			}
			set
			{
                 lock(syncObj)
                 {
				// The setter acts only on a real change. For a non-null month selected outside a
				// months load, it asks a question whose default answer is No, and
				// SwitchRidesBookMonthGuiResult handles the answer. The format string receives the
				// month first, then the year.
				if (value != _selectedRidesBookMonth)
				{
					_selectedRidesBookMonth = value; CallPropertyChanged("SelectedRidesBookMonth");

					if (SelectedRidesBookMonth != null && LoadRidesBookAvailableMonthsInProgress == false)
						clientGuiServices.MessageBoxPopUpQuestion(
							string.Format(ViewModel.Resources.Catalog.Msg_SwitchRidesBookMonthQuestion,
								_selectedRidesBookMonth.Month, _selectedRidesBookMonth.Year),
							MessageBoxResult.No,
							SwitchRidesBookMonthGuiResult
							);

					// The CAN report interval is set to the whole selected month, whatever the
					// answer to the question. DaysInMonth covers month length; for February of a
					// leap year it returns 29, so the end becomes the 29th at 23:59:59.999.
					if (SelectedRidesBookMonth != null)
					{
						this.CANTelemetricDataReportRequestedIntervalBegin = new DateTime(_selectedRidesBookMonth.Year, _selectedRidesBookMonth.Month, 1, 0, 0, 0);
						this.CANTelemetricDataReportRequestedIntervalEnd = new DateTime(_selectedRidesBookMonth.Year, _selectedRidesBookMonth.Month, DateTime.DaysInMonth(_selectedRidesBookMonth.Year, _selectedRidesBookMonth.Month), 23, 59, 59, 999);						
					}
					else
					{
						// Clearing the month discards the CAN report, its rule-exceedance list,
						// the chart points and the chart's data bounds, so no data from the
						// previous month stays visible.
						this.CANTelemetricDataReport = null;
						this.EngineRPMLimitExceededList.Clear();
						this.CANReportChartData.Clear();
						this.CANReportChartData_DataFrom = null;
						this.CANReportChartData_DataTo = null;
					}
				}
                 }
			}
		}		
		
		
		/// <summary>
		/// There is no setter, so this collection instance never changes once created. Callers
		/// modify its contents in place.
		/// </summary>
		public ObservableCollection<RidesBookDeviceMileage> DeviceMileages
		{
			get
			{
				lock (syncObj)
				{
					if (_deviceMileages == null) _deviceMileages = new ObservableCollection<RidesBookDeviceMileage>();										
					return _deviceMileages;
				}
			}
		}

		
		public RidesBookDeviceMileage SelectedDeviceMileage
		{
			get
			{
                 lock(syncObj) return _selectedDeviceMileage;				
			}
			set
			{
                 lock(syncObj)
                 {
				// Notifies only on a real change, and takes syncObj like the other selection
				// properties.
				if (value != _selectedDeviceMileage)
				{
					_selectedDeviceMileage = value; CallPropertyChanged("SelectedDeviceMileage");
				}
                 }
			}
		}				
		
		public virtual RidesBookEngineCounterRecordInfoItem GloballySelectedEngineCounterRecord
		{			
			get 
			{
                    // Compares the selected sub-tab by reference with the view's tab objects for
                    // counters 2 to 6 and returns that counter's selected record. Any other tab,
                    // or no tab, yields null. This getter takes no lock.
                    if (SelectedEngineCounterSubTabItem == View.EngineCounter2SubTab)
                        return EngineCounter2.SelectedEcRecordItem;
                    else if (SelectedEngineCounterSubTabItem == View.EngineCounter3SubTab)
                        return EngineCounter3.SelectedEcRecordItem;
                    else if (SelectedEngineCounterSubTabItem == View.EngineCounter4SubTab)
                        return EngineCounter4.SelectedEcRecordItem;
                    else if (SelectedEngineCounterSubTabItem == View.EngineCounter5SubTab)
                        return EngineCounter5.SelectedEcRecordItem;
                    else if (SelectedEngineCounterSubTabItem == View.EngineCounter6SubTab)
                        return EngineCounter6.SelectedEcRecordItem;
                return null;
			}
		}
		
		public RidesBookEngineCounterInfoItem EngineCounter2
		{ 
			get 
			{ 
				lock(syncObj) 
				{ 
                    // Each counter object is created on first access, with the UI dispatcher, its
                    // counter number and the two map commands read at that moment. The counter is
                    // then cached.
                    if(_engineCounter2 == null) _engineCounter2 = new RidesBookEngineCounterInfoItem(UIDispatcher, 2, ShowECDataInGoogleMapCommand, ShowECDataInMapCommand);
					return _engineCounter2;
				} 
			} 
		}
		public RidesBookEngineCounterInfoItem EngineCounter3
		{ 
			get 
			{ 
				lock(syncObj) 
				{ 
                    // Counter 3 follows the same lazy, locked creation as counter 2, with number
                    // 3.
                    if(_engineCounter3 == null) _engineCounter3 = new RidesBookEngineCounterInfoItem(UIDispatcher, 3, ShowECDataInGoogleMapCommand, ShowECDataInMapCommand);
					return _engineCounter3;
				} 
			} 
		}
		public RidesBookEngineCounterInfoItem EngineCounter4
		{ 
			get 
			{ 
				lock(syncObj) 
				{ 
                    // Counter 4 follows the same lazy, locked creation as counter 2, with number
                    // 4.
                    if(_engineCounter4 == null) _engineCounter4 = new RidesBookEngineCounterInfoItem(UIDispatcher, 4, ShowECDataInGoogleMapCommand, ShowECDataInMapCommand);
					return _engineCounter4;
				} 
			} 
		}
		public RidesBookEngineCounterInfoItem EngineCounter5
		{ 
			get 
			{ 
				lock(syncObj) 
				{ 
                    // Counter 5 follows the same lazy, locked creation as counter 2, with number
                    // 5.
                    if(_engineCounter5 == null) _engineCounter5 = new RidesBookEngineCounterInfoItem(UIDispatcher, 5, ShowECDataInGoogleMapCommand, ShowECDataInMapCommand);
					return _engineCounter5;
				} 
			} 
		}
		public RidesBookEngineCounterInfoItem EngineCounter6
		{ 
			get 
			{ 
				lock(syncObj) 
				{
                    // Counter 6 follows the same lazy, locked creation as counter 2, with number
                    // 6.
                    if(_engineCounter6 == null) _engineCounter6 = new RidesBookEngineCounterInfoItem(UIDispatcher, 6, ShowECDataInGoogleMapCommand, ShowECDataInMapCommand);
 					return _engineCounter6;
				} 
			} 
		}

        public bool RidesThroughStateNotEnabled
        {
            get
            {
                // Evaluated fresh on every read. It returns true when no user is logged in or the
                // user lacks RidesThroughStateView, so bindings can use it directly to disable the
                // feature. No notification is raised when the user or permissions change.
                var server = clientServices.Server;
                var curUser = server.CurrentUser;
                return (curUser == null ||
                        !curUser.Permisions.Contains(UserPermision.RidesThroughStateView));
            }
        }

        public virtual ObservableCollection<RidesBookRideThroughState> RidesBookRidesThroughState
        {
            get
            {
                lock (syncObj)
                {
                    // Uses the same lazy, locked creation as the other collections. The property
                    // is virtual and has no setter, so the list is filled in place.
                    if (_ridesBookRidesThroughState == null) _ridesBookRidesThroughState = new ObservableCollection<RidesBookRideThroughState>();
                    return _ridesBookRidesThroughState;
                }
            }
        }

        public virtual ObservableCollection<RidesBookRideThroughStateSum> RidesBookRideThroughStateSums
        {
            get
            {
                lock (syncObj)
                {
                    // The per-state sums list is created empty on first read and then reused. It
                    // is also virtual and has no setter.
                    if (_ridesBookRideThroughStateSums == null) _ridesBookRideThroughStateSums = new ObservableCollection<RidesBookRideThroughStateSum>();
                    return _ridesBookRideThroughStateSums;
                }
            }
        }

        public virtual ObservableCollection<RidesBookRideThroughStatePerDay> RidesBookRidesThroughStatePerDay
        {
            get
            {
                lock (syncObj)
                {
                    // The per-day list is created on first read and then reused. The selected
                    // entry is held separately in SelectedRidesBookRideThroughStatePerDay.
                    if (_ridesBookRidesThroughStatePerDay == null) _ridesBookRidesThroughStatePerDay = new ObservableCollection<RidesBookRideThroughStatePerDay>();
                    return _ridesBookRidesThroughStatePerDay;
                }
            }
        }

        public RidesBookRideThroughStatePerDay SelectedRidesBookRideThroughStatePerDay
        {
            get { return _selectedRidesBookRideThroughStatePerDay; }
            set
            {
                // Stores the value with no lock and raises no PropertyChanged, so code that
                // changes it does not update bound controls.
                _selectedRidesBookRideThroughStatePerDay = value;              
            }
        }

        public RelayCommand ShowRidesThroughStatePerDayInMapCommand
        {
            get
            {
                lock (syncObj)
                {
                    // Lazily creates and caches the command for showing the selected per-day entry
                    // on the map, enabled by CanShowRidesThroughStatePerDayInMap.
                    if (_showRidesThroughStatePerDayInMapCommand == null) _showRidesThroughStatePerDayInMapCommand = new RelayCommand(ShowRidesThroughStatePerDayInMap, CanShowRidesThroughStatePerDayInMap);
                    return _showRidesThroughStatePerDayInMapCommand;
                }
            }
        }

        public RelayCommand ShowRidesThroughStatePerDayInGoogleMapCommand
        {
            get
            {
                lock (syncObj)
                {
                    // Same caching as the map command, using the other map handlers,
                    // ShowRidesThroughStatePerDayInGoogleMap and
                    // CanShowRidesThroughStatePerDayInGoogleMap.
                    if (_showRidesThroughStatePerDayInGoogleMapCommand == null) _showRidesThroughStatePerDayInGoogleMapCommand = new RelayCommand(ShowRidesThroughStatePerDayInGoogleMap, CanShowRidesThroughStatePerDayInGoogleMap);
                    return _showRidesThroughStatePerDayInGoogleMapCommand;
                }
            }
        }
    }
}
