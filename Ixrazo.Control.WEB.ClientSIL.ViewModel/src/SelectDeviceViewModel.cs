/*
 * Lets the user pick one watched device, or several in multi-select mode, from a dialog. The
 * constructor fetches the device list once from the client services and splits it into an active
 * and an inactive collection of SelectedDeviceInfoItem wrappers. Each collection gets a lazily
 * built PagedCollectionView, sorted by RegNo, that the search text filters. SelectedDevice and
 * MultiSelectedDevices map the chosen wrappers back to WatchedDevice objects by ID, and CanCloseOk
 * uses that selection to decide whether OK is allowed. Most members lock the base class's syncObj.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using DanielVaughan.Logging;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Dialog view model for the device selection view; close commands, the close event and
    /// inactivity handling come from DialogViewModelBase.
    /// </summary>
    public class SelectDeviceViewModel : DialogViewModelBase<ISelectDeviceView, ISelectDeviceViewModel>, ISelectDeviceViewModel
    {
        private ILog log;
        private IClientViewModelServices clientServices;
        private ISilViewModelGuiServices clientGuiServices;
        /// <summary>
        /// Array returned by GetDevices in the constructor, possibly null. It is never refreshed,
        /// and every ID lookup that turns a list item back into a device searches it.
        /// </summary>
        private WatchedDevice[] watchedDevices;
        private string _viewCaption;
        private bool _isBusy;
        private ObservableCollection<ISelectedDeviceInfoItem> _activeDevicesInfo;
        /// <summary>
        /// Built on the first read of ActiveDevicesInfoView. It keeps wrapping whatever collection
        /// ActiveDevicesInfo held at that moment.
        /// </summary>
        private PagedCollectionView _activeDevicesInfoView;
        private ISelectedDeviceInfoItem _activeSelectedDeviceInfo;
        private ObservableCollection<ISelectedDeviceInfoItem> _inactiveDevicesInfo;
        private PagedCollectionView _inactiveDevicesInfoView;
        private ISelectedDeviceInfoItem _inactiveSelectedDeviceInfo;
        private object _selectedTabItem;
        private bool _multiSelectMode;
        private bool _selectAllActiveDevices;
        private bool _selectAllInactiveDevices;
        private string _devicesListSearchAndFilterText;
        private RelayCommand _clearDevicesListSearchAndFilterTextCommand;

        public SelectDeviceViewModel(ISelectDeviceView extView, IUIDispatcher extUIDispatcher, IUserInactivityDetector extInactivityDetector, 
                                     IUserInactivityConfigurationProvider extUserInactivityConfig, IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
                                     IClientViewModelServices extClientServices, ISilViewModelGuiServices extClientGuiServices, ILog extLog)
        : base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // The injected services and log are required; a null one stops construction before any
            // state is set.
            if (extClientServices == null) throw new ArgumentNullException("extClientServices");
            if (extClientGuiServices == null) throw new ArgumentNullException("extClientGuiServices");
            if (extLog == null) throw new ArgumentNullException("extLog");
            this.clientServices = extClientServices;
            this.clientGuiServices = extClientGuiServices;
            this.log = extLog;
            // The device list is read only here, so devices added or changed on the server later
            // do not appear in this dialog instance.
            watchedDevices = clientServices.GetDevices();
            ObservableCollection<ISelectedDeviceInfoItem> actDI = new ObservableCollection<ISelectedDeviceInfoItem>();
            ObservableCollection<ISelectedDeviceInfoItem> inaDI = new ObservableCollection<ISelectedDeviceInfoItem>();
            if (watchedDevices != null)
            {
                log.DebugFormat("SelectDeviceViewModel() {0} devices successfuly got from WEBService", watchedDevices.Length);
                foreach (WatchedDevice watchedDevice in watchedDevices)
                {
                    // Only a UseState of USED makes a device active; every other state puts it in
                    // the inactive list, so each device lands in exactly one of the two lists.
                    if (watchedDevice.Config.UseState == DeviceUseState.USED)
                        actDI.Add(new SelectedDeviceInfoItem(base.UIDispatcher, watchedDevice, null));
                    else
                        inaDI.Add(new SelectedDeviceInfoItem(base.UIDispatcher, watchedDevice, null));
                }
            }
            else
                log.Error("SelectDeviceViewModel() devices list is null => any device to display");
            // Assigning through the private setters raises PropertyChanged, so bindings made
            // before construction finished still see the filled lists.
            ActiveDevicesInfo = actDI;
            InactiveDevicesInfo = inaDI;
            // The dialog opens on the active tab. SelectedDevice treats any tab other than
            // View.InactiveDevicesTab as the active one.
            SelectedTabItem = View.ActiveDevicesTab;

            IsBusy = false;            
        }

        /// <summary>
        /// Removes from both lists each device that lacks at least one of the requested
        /// permissions. Devices whose DevicePermissionsValid is false are kept, and a null or empty
        /// request changes nothing. Example: a request for {A, B} against a device holding only {A}
        /// finds B missing and removes that device. watchedDevices itself is left intact, so ID
        /// lookups still succeed for removed devices.
        /// </summary>
        public void RemoveDevicesWithoutThisPermissions(DevicePermision[] extRequestedPermissions)
        {
            lock (syncObj)
            {
                if (extRequestedPermissions != null && extRequestedPermissions.Length > 0 && watchedDevices != null)
                {
                    foreach (WatchedDevice wd in watchedDevices)
                    {
                        if (wd.Config.DevicePermissionsValid)
                        {
                            foreach (DevicePermision requestPerm in extRequestedPermissions)
                            {
                                if (!wd.Config.DevicePermissions.Contains(requestPerm))
                                {
                                    // A device sits in only one list, so one of these two lookups
                                    // yields null and the Remove call on that list finds nothing
                                    // to remove.
                                    ActiveDevicesInfo.Remove(ActiveDevicesInfo.Where(di => di.DeviceID == wd.ID).FirstOrDefault());
                                    InactiveDevicesInfo.Remove(InactiveDevicesInfo.Where(di => di.DeviceID == wd.ID).FirstOrDefault());
                                    // The device is already gone after its first missing
                                    // permission, so checking the rest of the request is
                                    // pointless.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        #region ISelectDeviceViewModel Members

        /// <summary>
        /// Caption shown by the view; a null value is reported, and stored, as an empty string.
        /// </summary>
        public String ViewCaption
        {
            get
            {
                lock (syncObj)
                {
                    if (_viewCaption == null) _viewCaption = String.Empty;
                    return _viewCaption;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _viewCaption)
                    {
                        _viewCaption = value;
                        CallPropertyChanged("ViewCaption");
                    }
                }
            }
        }

        /// <summary>
        /// Only the constructor sets this, to false.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                lock (syncObj)
                {
                    return _isBusy;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    if (value != _isBusy)
                    {
                        _isBusy = value;
                        CallPropertyChanged("IsBusy");
                    }
                }
            }
        }

        public ObservableCollection<ISelectedDeviceInfoItem> ActiveDevicesInfo
        {
            get
            {
                lock (syncObj)
                {
                    return _activeDevicesInfo;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    _activeDevicesInfo = value;
                    CallPropertyChanged("ActiveDevicesInfo");
                }
            }
        }

        /// <summary>
        /// Sorted view over the active devices that the view binds to. It is created on first
        /// access without the lock and never replaced afterwards.
        /// </summary>
        public PagedCollectionView ActiveDevicesInfoView
        {
            get
            {
                if (_activeDevicesInfoView == null)
                {
                    _activeDevicesInfoView = new PagedCollectionView(ActiveDevicesInfo);
                    //Sort descriptions
                    _activeDevicesInfoView.SortDescriptions.Add(new SortDescription("RegNo", ListSortDirection.Ascending));
                }

                return _activeDevicesInfoView;
            }
        }

        /// <summary>
        /// Single selection on the active tab; SelectedDevice uses it whenever the inactive tab is
        /// not the current one.
        /// </summary>
        public ISelectedDeviceInfoItem ActiveSelectedDeviceInfo
        {
            get
            {
                lock (syncObj)
                {
                    return _activeSelectedDeviceInfo;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _activeSelectedDeviceInfo)
                    {
                        _activeSelectedDeviceInfo = value;
                        CallPropertyChanged("ActiveSelectedDeviceInfo");
                    }
                }
            }
        }

        public ObservableCollection<ISelectedDeviceInfoItem> InactiveDevicesInfo
        {
            get
            {
                lock (syncObj)
                {
                    return _inactiveDevicesInfo;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    _inactiveDevicesInfo = value;
                    CallPropertyChanged("InactiveDevicesInfo");
                }
            }
        }

        /// <summary>
        /// Same lazy, RegNo-sorted view as ActiveDevicesInfoView, built over the inactive devices.
        /// </summary>
        public PagedCollectionView InactiveDevicesInfoView
        {
            get
            {
                if (_inactiveDevicesInfoView == null)
                {
                    _inactiveDevicesInfoView = new PagedCollectionView(InactiveDevicesInfo);
                    //Sort descriptions
                    _inactiveDevicesInfoView.SortDescriptions.Add(new SortDescription("RegNo", ListSortDirection.Ascending));
                }

                return _inactiveDevicesInfoView;
            }
        }

        public ISelectedDeviceInfoItem InactiveSelectedDeviceInfo
        {
            get
            {
                lock (syncObj)
                {
                    return _inactiveSelectedDeviceInfo;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _inactiveSelectedDeviceInfo)
                    {
                        _inactiveSelectedDeviceInfo = value;
                        CallPropertyChanged("InactiveSelectedDeviceInfo");
                    }
                }
            }
        }

        /// <summary>
        /// Holds the view's tab object itself. SelectedDevice compares it by reference with
        /// View.InactiveDevicesTab.
        /// </summary>
        public virtual object SelectedTabItem
        {
            get { return _selectedTabItem; }
            set
            {
                if (value != _selectedTabItem)
                {
                    _selectedTabItem = value;
                    CallPropertyChanged("SelectedTabItem");
                }
            }
        }

        /// <summary>
        /// Switches how CanCloseOk judges the selection: checked items when true, the single tab
        /// selection when false.
        /// </summary>
        public virtual bool MultiSelectMode
        {
            get { return _multiSelectMode; }
            set
            {
                if (value != _multiSelectMode)
                {
                    _multiSelectMode = value;
                    CallPropertyChanged("MultiSelectMode");
                }
            }
        }

        /// <summary>
        /// Setting this pushes the value into IsSelected on every active item. The loop casts each
        /// item to SelectedDeviceInfoItem, so an item of another ISelectedDeviceInfoItem type would
        /// throw. Checking items one by one does not update this flag.
        /// </summary>
        public virtual bool SelectAllActiveDevices
        {
            get { return _selectAllActiveDevices; }
            set
            {
                if (value != _selectAllActiveDevices)
                {
                    _selectAllActiveDevices = value;
                    foreach (SelectedDeviceInfoItem d in ActiveDevicesInfo)
                    {
                        d.IsSelected = _selectAllActiveDevices;
                    }
                    CallPropertyChanged("SelectAllActiveDevices");
                }
            }
        }

        /// <summary>
        /// Same as SelectAllActiveDevices, applied to the inactive list.
        /// </summary>
        public virtual bool SelectAllInactiveDevices
        {
            get { return _selectAllInactiveDevices; }
            set
            {
                if (value != _selectAllInactiveDevices)
                {
                    _selectAllInactiveDevices = value;
                    foreach (SelectedDeviceInfoItem d in InactiveDevicesInfo)
                    {
                        d.IsSelected = _selectAllInactiveDevices;
                    }
                    CallPropertyChanged("SelectAllInactiveDevices");
                }
            }
        }

        /// <summary>
        /// Filter predicate shared by both views. It does a case-insensitive substring test of the
        /// search text against SearchKeywords, and objects that are not device items are rejected.
        /// Example: the text "ab" matches the keywords "XAbc" because both sides are lower-cased
        /// first. Empty text lets every item through.
        /// </summary>
        private bool DevicesListSearchFilter(object extItem)
        {
            ISelectedDeviceInfoItem item = extItem as ISelectedDeviceInfoItem;
            if (item != null)
            {
                if (DevicesListSearchAndFilterText != null && DevicesListSearchAndFilterText.Length > 0)
                {
                    if (item.SearchKeywords.ToLower().Contains(DevicesListSearchAndFilterText.ToLower()))
                        return true;
                    else
                        return false;
                }
                else
                    return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Search text bound to the view; changing it rebuilds the filters on both views.
        /// </summary>
        public virtual string DevicesListSearchAndFilterText
        {
            get
            {
                lock (syncObj)
                {
                    return _devicesListSearchAndFilterText;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _devicesListSearchAndFilterText)
                    {
                        _devicesListSearchAndFilterText = value;
                        // Filters are cleared first, so a new predicate is always assigned and the
                        // views evaluate it again even when the text only changed. With empty or
                        // null text the filter stays null and all items show.
                        ActiveDevicesInfoView.Filter = null;
                        InactiveDevicesInfoView.Filter = null;
                        if (_devicesListSearchAndFilterText != null && _devicesListSearchAndFilterText.Length > 0)
                        {
                            ActiveDevicesInfoView.Filter = new Predicate<object>(DevicesListSearchFilter);
                            InactiveDevicesInfoView.Filter = new Predicate<object>(DevicesListSearchFilter);
                        }
                        CallPropertyChanged("DevicesListSearchAndFilterText");
                        // The clear button's visibility is derived from this text, so its binding
                        // has to be refreshed here as well.
                        CallPropertyChanged("ClearDevicesListSearchAndFilterTextVisible");
                    }
                }
            }
        }

        /// <summary>
        /// Visible exactly when the clear command can execute, which means the search text is
        /// non-empty.
        /// </summary>
        public virtual Visibility ClearDevicesListSearchAndFilterTextVisible
        {
            get
            {
                if (ClearDevicesListSearchAndFilterTextCommand.CanExecute(null))
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
        }

        public RelayCommand ClearDevicesListSearchAndFilterTextCommand
        {
            get
            {
                lock (syncObj)
                {
                    // Created once on first request, so the view always binds to the same command
                    // instance.
                    if (_clearDevicesListSearchAndFilterTextCommand == null)
                        _clearDevicesListSearchAndFilterTextCommand = new RelayCommand(ClearDevicesListSearchAndFilterText, CanClearDevicesListSearchAndFilterText);
                    return _clearDevicesListSearchAndFilterTextCommand;
                }
            }
        }

        /// <summary>
        /// Setting an empty string goes through the property setter, which removes both filters and
        /// notifies the bindings.
        /// </summary>
        private void ClearDevicesListSearchAndFilterText(object extParam)
        {
            if (CanClearDevicesListSearchAndFilterText(extParam))
                DevicesListSearchAndFilterText = String.Empty;
        }

        /// <summary>
        /// True only for non-empty search text; it serves both as the command's CanExecute and as
        /// the guard inside the execute method.
        /// </summary>
        private bool CanClearDevicesListSearchAndFilterText(object extParam)
        {
            if (DevicesListSearchAndFilterText != null && DevicesListSearchAndFilterText.Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Resolves the single selection of the current tab to its WatchedDevice by matching
        /// DeviceID. It returns null when no tab is set, when the tab has no selection, when the
        /// device list is null, or when the ID is not found; the last case is also logged as an
        /// error.
        /// </summary>
        public WatchedDevice SelectedDevice
        {
            get
            {
                lock (syncObj)
                {
                    if (SelectedTabItem != null)
                    {
                        // Reference comparison: only the inactive tab object itself selects the
                        // inactive list, and anything else falls through to the active list.
                        if (SelectedTabItem == View.InactiveDevicesTab)
                        {
                            if (InactiveSelectedDeviceInfo != null)
                            {
                                if (watchedDevices != null)
                                {
                                    WatchedDevice sda = watchedDevices.Where(d => d.ID == InactiveSelectedDeviceInfo.DeviceID).FirstOrDefault();
                                    if (sda == null)
                                        log.ErrorFormat("SelectedDevice._get() ERROR. Device ID: {0} doesn`t exists in watchedDevices", InactiveSelectedDeviceInfo.DeviceID);
                                    return sda;
                                }
                                else
                                    return null;
                            }
                            else
                                return null;
                        }
                        else
                        {
                            if (ActiveSelectedDeviceInfo != null)
                            {
                                if (watchedDevices != null)
                                {
                                    WatchedDevice sda = watchedDevices.Where(d => d.ID == ActiveSelectedDeviceInfo.DeviceID).FirstOrDefault();
                                    if (sda == null)
                                        log.ErrorFormat("SelectedDevice._get() ERROR. Device ID: {0} doesn`t exists in watchedDevices", ActiveSelectedDeviceInfo.DeviceID);
                                    return sda;
                                }
                                else
                                    return null;
                            }
                            else
                                return null;
                        }
                    }
                    else
                        return null;
                }
            }
        }

        /// <summary>
        /// Collects every checked item from both lists, active ones first, and maps each one to its
        /// WatchedDevice. IDs not found are logged and skipped. The result is an empty array when
        /// nothing is checked or the device list is null. This getter takes no lock.
        /// </summary>
        public WatchedDevice[] MultiSelectedDevices
        {
            get
            {
                // Capacity is preset to the total device count, which no selection can exceed.
                List<WatchedDevice> selectedDevices = new List<WatchedDevice>(watchedDevices != null ? watchedDevices.Length : 0);
                foreach (SelectedDeviceInfoItem sd in ActiveDevicesInfo)
                {
                    if (sd.IsSelected && watchedDevices != null)
                    {
                        WatchedDevice sda = watchedDevices.Where(d => d.ID == sd.DeviceID).FirstOrDefault();
                        if (sda == null)
                            log.ErrorFormat("MultiSelectedDevices._get() ERROR. Device ID: {0} doesn`t exists in watchedDevices", sd.DeviceID);
                        else
                            selectedDevices.Add(sda);
                    }
                }
                foreach (SelectedDeviceInfoItem sd in InactiveDevicesInfo)
                {
                    if (sd.IsSelected && watchedDevices != null)
                    {
                        WatchedDevice sda = watchedDevices.Where(d => d.ID == sd.DeviceID).FirstOrDefault();
                        if (sda == null)
                            log.ErrorFormat("MultiSelectedDevices._get() ERROR. Device ID: {0} doesn`t exists in watchedDevices", sd.DeviceID);
                        else
                            selectedDevices.Add(sda);
                    }
                }
                return selectedDevices.ToArray();
            }
        }

        /// <summary>
        /// Cancel is always allowed.
        /// </summary>
        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        /// <summary>
        /// In multi-select mode OK needs at least one checked item in either list. Example: 0
        /// checked active and 2 checked inactive gives true. Otherwise OK needs SelectedDevice to
        /// resolve to a device, so a selected item whose ID cannot be found keeps OK disabled.
        /// </summary>
        protected override bool CanCloseOk(object extParam)
        {
            if (MultiSelectMode)
            {
                int selCntAct = ActiveDevicesInfo.Where(d => d.IsSelected == true).Count();
                int selCntInact = InactiveDevicesInfo.Where(d => d.IsSelected == true).Count();
                if (selCntAct > 0 || selCntInact > 0)
                    return true;
                else
                    return false;
            }
            else
            {
                if (SelectedDevice != null)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Explicit interface members forward to the base class, so callers through the interface
        /// get the same command instances and event subscriptions as the base class.
        /// </summary>
        RelayCommand IDialogViewModel<ISelectDeviceView, ISelectDeviceViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<ISelectDeviceView, ISelectDeviceViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        event Action<ISelectDeviceViewModel, MessageBoxResult> IDialogViewModel<ISelectDeviceView, ISelectDeviceViewModel>.OnViewClosed
        {
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }
        #endregion
    }
}
