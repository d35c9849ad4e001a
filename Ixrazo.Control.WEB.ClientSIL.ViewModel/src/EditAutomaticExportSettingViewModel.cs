/*
 * Backs a dialog that edits one automatic export setting. Assigning AutoExportSetting copies an
 * existing item's fields into bindable properties, or applies defaults when it is null, and
 * resolves the item's device IDs to WatchedDevice objects through the client services. The user
 * can replace the device list through ChangeSelectedDevicesCommand, which opens the device
 * selection dialog; that dialog's close event is routed through a weak reference event and
 * unsubscribed once it has been handled. CanCloseOk enables OK only when at least one device is
 * chosen and the day values are in range. When the dialog closes with OK, viewClosedCallback
 * writes the properties back into the item, stamps the current user ID and reassigns
 * AutoExportSetting.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using Autofac;
using DanielVaughan.Logging;
using global::Ixrazo.Control.Interface.MILAVIK;
using global::Ixrazo.Control.WEB.ClientSIL.Interface;
using global::Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using global::Ixrazo.Utils.Silverlight;
using global::Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Viewmodel for editing an automatic export setting
    /// </summary>
    public class EditAutomaticExportSettingViewModel : DialogViewModelBaseWithValidation<IEditAutomaticExportSettingView, IEditAutomaticExportSettingViewModel>
        , IEditAutomaticExportSettingViewModel
    {
        /// <summary>
        /// Records device IDs that the client services cannot resolve when a setting is loaded.
        /// </summary>
        private ILog log;

        /// <summary>
        /// Resolves device IDs to devices and supplies the current user when saving; the
        /// constructor requires it to be non-null.
        /// </summary>
        private IClientViewModelServices clientServices;
        /// <summary>
        /// Supplies the device selection view model that ChangeSelectedDevices configures and
        /// shows.
        /// </summary>
        private ISilViewModelGuiServices clientGUIServices;


        /// <summary>
        /// Holds the handler delegate passed to the weak event wrapper, so the delegate stays
        /// referenced for as long as this view model exists.
        /// </summary>
        private Action<ISelectDeviceViewModel, MessageBoxResult> selectDevicesFinished_Reference;
        /// <summary>
        /// Its Event member is both added to and removed from the selection view model's
        /// OnViewClosed, so both must use this same wrapper instance for the removal to match.
        /// </summary>
        private WeakReferenceEvent<ISelectDeviceViewModel, MessageBoxResult> selectDevicesFinished_WeakEvent;
        /// <summary>
        /// Handle a select devices window close event by copy results from the MultiSelectedDevices
        /// </summary>
        /// <param name="extVM">View model</param>
        /// <param name="extResult">Dialog result</param>
        private void selectDevicesFinished(ISelectDeviceViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                // Only OK replaces the list; on any other result the previously chosen devices
                // stay as they were.
                if (extResult == MessageBoxResult.OK)
                {
                    // Clearing first makes Devices exactly the dialog's selection rather than a
                    // union with the old list.
                    this.Devices.Clear();
                    foreach (WatchedDevice selectedDevice in extVM.MultiSelectedDevices)
                    {
                        this.Devices.Add(selectedDevice);
                    }
                }

            }
            finally
            {
                // Runs in finally so the subscription made in ChangeSelectedDevices is removed
                // even if copying throws; otherwise a later close of the same selection view model
                // would run this handler again.
                extVM.OnViewClosed -= this.selectDevicesFinished_WeakEvent.Event;
            }
        }

        private string _viewCaption;
        /// <summary>
        /// Null is read back as an empty string; the setter raises a change notification only when
        /// the value actually differs.
        /// </summary>
        public virtual string ViewCaption
        {
            get
            {
                if (_viewCaption == null)
                {
                    _viewCaption = string.Empty;
                }
                return _viewCaption;
            }
            set
            {
                if (value != _viewCaption)
                {
                    _viewCaption = value;
                    CallPropertyChanged("ViewCaption");
                }
            }
        }

        private AutomaticExportItem _autoExportSetting;
        /// <summary>
        /// New value for ViewModel
        /// </summary>
        public AutomaticExportItem AutoExportSetting
        {
            get
            {
                // syncObj comes from the base class and is shared with the other locked members,
                // so this read cannot interleave with the setter's reload.
                lock (syncObj)
                {
                    return _autoExportSetting;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Assigning replaces Devices and every edited field; assigning null after
                    // edits resets them all to defaults.
                    _autoExportSetting = value;
                    // The list is cleared before reloading, so it never mixes devices from the
                    // previous setting with the new one.
                    this.Devices.Clear();

                    if (_autoExportSetting != null)
                    {
                        foreach (Guid id in _autoExportSetting.DeviceIDs)
                        {
                            // Unresolvable IDs are logged and skipped, so Devices can hold fewer
                            // entries than DeviceIDs. Saving rebuilds DeviceIDs from Devices, so
                            // skipped IDs are dropped on OK.
                            WatchedDevice device = this.clientServices.GetDevice(id);
                            if (device != null)
                            {
                                this.Devices.Add(device);
                            }
                            else
                            {
                                log.ErrorFormat("Can't get device: {0} from IClientViewModelServices", id);
                            }
                        }
                        // Fields are assigned through the properties, not their backing fields, so
                        // change notifications and the dependent visibility notifications fire.
                        ItemDescription = _autoExportSetting.ItemDescription;
                        ExportCultureName = _autoExportSetting.ExportCultureName;
                        IntervalKind = _autoExportSetting.IntervalKind;
                        ExportTime = _autoExportSetting.ExportTime;
                        DayOfMonth = _autoExportSetting.DayOfMonth;
                        DayOfWeek = _autoExportSetting.DayOfWeek;
                        DataType = _autoExportSetting.DataType;
                        EngineCounterInput = _autoExportSetting.EngineCounterInput;
                        ReportEmail = _autoExportSetting.ReportEmail;
                        ExportFormat = _autoExportSetting.ExportFormat;
                    }
                    else
                    {
                        ItemDescription = string.Empty;
                        // A new setting starts with the current thread's culture name. The
                        // DEFAULT_AUTO_EXPORT_CULTURE_NAME fallback in the getter applies only
                        // while the field is null.
                        ExportCultureName = Thread.CurrentThread.CurrentCulture.Name;
                        IntervalKind = PeriodicActionIntervalKind.Monthly;
                        // DateTime.MinValue carries a time of midnight, and only the time part of
                        // ExportTime matters.
                        ExportTime = DateTime.MinValue;
                        DayOfMonth = 1;
                        DayOfWeek = DayOfWeek.Monday;
                        DataType = AutomaticExportItem_ExportDataType.CurrentValues;
                        // Matches the lower bound that the EngineCounterInput getter enforces.
                        EngineCounterInput = 2;
                        ReportEmail = string.Empty;
                        ExportFormat = ExportFormat.CSV;
                    }
                }
            }
        }

        private ObservableCollection<WatchedDevice> _devices;
        /// <summary>
        /// Created lazily and never replaced, so bindings keep pointing at the same collection; its
        /// contents are changed only through Clear and Add.
        /// </summary>
        public virtual ObservableCollection<WatchedDevice> Devices
        {
            get
            {
                if (_devices == null)
                {
                    _devices = new ObservableCollection<WatchedDevice>();
                }
                return _devices;
            }
        }

        private string _itemDescription;
        public virtual string ItemDescription
        {
            get
            {
                lock (syncObj)
                {
                    if (_itemDescription == null)
                    {
                        _itemDescription = string.Empty;
                    }
                    return _itemDescription;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _itemDescription)
                    {
                        _itemDescription = value;
                        CallPropertyChanged("ItemDescription");
                    }
                }
            }
        }

        private string _exportCultureName;
        public virtual string ExportCultureName
        {
            get
            {
                lock (syncObj)
                {
                    if (_exportCultureName == null)
                    {
                        // A null value is read as the export item's default culture name and
                        // stored back into the field.
                        _exportCultureName = AutomaticExportItem.DEFAULT_AUTO_EXPORT_CULTURE_NAME;
                    }
                    return _exportCultureName;
                }
            }
            set
            {
                // Unlike the getter, the setter does not take syncObj.
                if (value != _exportCultureName)
                {
                    _exportCultureName = value;
                    CallPropertyChanged("ExportCultureName");
                }
            }
        }

        private PeriodicActionIntervalKind _intervalKind;
        public virtual PeriodicActionIntervalKind IntervalKind
        {
            get
            {
                return _intervalKind;
            }
            set
            {
                if (value != _intervalKind)
                {
                    _intervalKind = value;
                    // The weekly and monthly visibility properties derive from IntervalKind, so
                    // they are notified as well, letting the bound panels show or hide.
                    CallPropertyChanged("IntervalKind");
                    CallPropertyChanged("WEEKLY_settingsVisible");
                    CallPropertyChanged("MONTHLY_settingsVisible");
                }
            }
        }

        private DateTime _exportTime;
        /// <summary>
        /// Datetime when export should be run. Only time part is important
        /// </summary>
        public virtual DateTime ExportTime
        {
            get
            {
                return _exportTime;
            }
            set
            {
                if (value != _exportTime)
                {
                    _exportTime = value;
                    CallPropertyChanged("ExportTime");
                }
            }
        }

        private int _dayOfMonth;
        public virtual int DayOfMonth
        {
            get
            {
                // Reading clamps the stored value into 1..31 and writes it back without a
                // notification: 0 reads as 1 and 45 reads as 31. Month length is not considered,
                // so 31 is accepted for every month.
                if (_dayOfMonth < 1)
                {
                    _dayOfMonth = 1;
                }
                if (_dayOfMonth > 31)
                {
                    _dayOfMonth = 31;
                }
                return _dayOfMonth;
            }
            set
            {
                if (value != _dayOfMonth)
                {
                    _dayOfMonth = value;
                    CallPropertyChanged("DayOfMonth");
                }
            }
        }

        private DayOfWeek _dayOfWeek;
        /// <summary>
        /// Day when export should run - only day. Time is from ExportTime
        /// </summary>
        public virtual DayOfWeek DayOfWeek
        {
            get
            {
                return _dayOfWeek;
            }
            set
            {
                if (value != _dayOfWeek)
                {
                    _dayOfWeek = value;
                    CallPropertyChanged("DayOfWeek");
                }
            }
        }

        private AutomaticExportItem_ExportDataType _dataType;
        public virtual AutomaticExportItem_ExportDataType DataType
        {
            get
            {
                return _dataType;
            }
            set
            {
                if (value != _dataType)
                {
                    _dataType = value;
                    CallPropertyChanged("DataType");

                    // EngineCounterInput_settingsVisible derives from DataType, so the engine
                    // counter input is shown or hidden as DataType changes.
                    CallPropertyChanged("EngineCounterInput_settingsVisible");
                }
            }
        }

        private int _engineCounterInput;
        public virtual int EngineCounterInput
        {
            get
            {
                // Values below 2 are stored and read as 2, without a change notification; for
                // example, 0 reads back as 2.
                if (_engineCounterInput < 2)
                {
                    _engineCounterInput = 2;
                }
                return _engineCounterInput;
            }
            set
            {
                if (value != _engineCounterInput)
                {
                    _engineCounterInput = value;
                    CallPropertyChanged("EngineCounterInput");
                }
            }
        }

        public virtual Visibility EngineCounterInput_settingsVisible
        {
            get
            {
                // The engine counter input is shown only for RuntimeReport exports.
                if (this.DataType != AutomaticExportItem_ExportDataType.RuntimeReport)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        private string _reportEmail;
        public virtual string ReportEmail
        {
            get
            {
                if (_reportEmail == null)
                {
                    _reportEmail = string.Empty;
                }
                return _reportEmail;
            }
            set
            {
                if (value != _reportEmail)
                {
                    _reportEmail = value;
                    CallPropertyChanged("ReportEmail");
                }
            }
        }

        private ExportFormat _exportFormat;
        public virtual ExportFormat ExportFormat
        {
            get
            {
                return _exportFormat;
            }
            set
            {
                if (value != _exportFormat)
                {
                    _exportFormat = value;
                    CallPropertyChanged("ExportFormat");
                }
            }
        }

        public virtual Visibility WEEKLY_settingsVisible
        {
            get
            {
                // Visible only for Weekly. Any other interval kind collapses the weekly panel.
                if (this.IntervalKind != PeriodicActionIntervalKind.Weekly)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public virtual Visibility MONTHLY_settingsVisible
        {
            get
            {
                // Visible only for Monthly; the weekly and monthly panels are therefore never both
                // visible.
                if (this.IntervalKind != PeriodicActionIntervalKind.Monthly)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        private RelayCommand _changeSelectedDevicesCommand;
        public RelayCommand ChangeSelectedDevicesCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_changeSelectedDevicesCommand == null)
                    {
                        // Created once under syncObj and then reused. Its CanExecute delegates to
                        // CanChangeSelectedDevices, which always returns true.
                        _changeSelectedDevicesCommand = new RelayCommand((param) => this.ChangeSelectedDevices(param),
                                                                         (param) => this.CanChangeSelectedDevices(param));
                    }
                    return _changeSelectedDevicesCommand;
                }
            }
        }

        /// <summary>
        /// Changed currently selected device
        /// </summary>
        /// <param name="extParam">Command parameters</param>
        private void ChangeSelectedDevices(object extParam)
        {
            // Execute checks the same condition again, so calling the method directly obeys the
            // CanExecute rule too.
            if (CanChangeSelectedDevices(extParam))
            {
                ISelectDeviceViewModel vm = this.clientGUIServices.SelectDeviceViewModel;
                // Multi-select mode is needed because selectDevicesFinished reads the result from
                // MultiSelectedDevices.
                vm.MultiSelectMode = true;
                vm.ViewCaption = WEB.ClientSIL.ViewModel.Resources.Catalog.Caption_SelectDevicesForAutomaticExport;
                // Subscribed before the dialog is shown so the close is not missed;
                // selectDevicesFinished removes the subscription.
                vm.OnViewClosed += selectDevicesFinished_WeakEvent.Event;

                foreach (WatchedDevice dev in Devices)
                {
                    // Pre-selects the current devices, looking first among the active devices and
                    // then the inactive ones. A device in neither list is not pre-selected and is
                    // dropped if the user confirms, because the list is rebuilt from the
                    // selection.
                    ISelectedDeviceInfoItem sdi = vm.ActiveDevicesInfo.Where(sdii => sdii.DeviceID == dev.ID).FirstOrDefault();
                    if (sdi != null)
                    {
                        sdi.IsSelected = true;
                    }
                    else
                    {
                        sdi = vm.InactiveDevicesInfo.Where(sdii => sdii.DeviceID == dev.ID).FirstOrDefault();
                        if (sdi != null)
                        {
                            sdi.IsSelected = true;
                        }
                    }
                }

                // The selection result arrives later through OnViewClosed, not from this call.
                vm.View.Show();
            }
        }

        /// <summary>
        /// Can change selected device?
        /// Yes, we can always do, that
        /// </summary>
        /// <param name="extParam">Command parameter</param>
        /// <returns>Can command execute</returns>
        private bool CanChangeSelectedDevices(object extParam)
        {
            return true;
        }


        /// <param name="extParam">Command parameter</param>
        /// <returns>true if can continue command execution</returns>
        protected override bool CanCloseOk(object extParam)
        {
            // The base class's rules are checked first, and any veto there disables OK.
            if (!base.CanCloseOk(extParam))
            {
                return false;
            }

            // A setting with no devices cannot be confirmed.
            if (this.Devices.Count <= 0)
            {
                return false;
            }

            AutomaticExportItem_ExportDataType dt = this.DataType;
            // The engine counter is checked only for RuntimeReport, the only data type that shows
            // the input.
            if ((dt == AutomaticExportItem_ExportDataType.RuntimeReport) &&
                (this.EngineCounterInput < 1))
            {
                return false;
            }

            // Only Weekly and Monthly need a day check; other interval kinds pass straight
            // through.
            switch (this.IntervalKind)
            {
                case PeriodicActionIntervalKind.Weekly:
                    // Sunday is 0 and Saturday is 6, so only a value cast from an integer outside
                    // 0..6 fails here.
                    if ((this.DayOfWeek < DayOfWeek.Sunday) || (this.DayOfWeek > DayOfWeek.Saturday))
                    {
                        return false;
                    }
                    break;
                case PeriodicActionIntervalKind.Monthly:
                    // The DayOfMonth getter clamps into 1..31, so a value read through it is
                    // already in range.
                    if ((this.DayOfMonth < 1) || (this.DayOfMonth > 31))
                    {
                        return false;
                    }
                    break;
            }

            return true;
        }

        /// <param name="extParam">Command parameter</param>
        /// <returns>true if can continue command execution</returns>
        protected override bool CanCloseCancel(object extParam)
        {
            // Cancel is never blocked.
            return true;
        }


        protected override void viewClosedCallback(object sender, EventArgs e)
        {
            // Only an OK close writes the edits back; a cancelled dialog leaves AutoExportSetting
            // unchanged.
            if (this.dialogResult == MessageBoxResult.OK)
            {
                AutomaticExportItem aeSetting;
                // An existing item is updated in place, so anyone still holding that instance sees
                // the new values. A new item is created only when none was assigned.
                if (this.AutoExportSetting == null)
                {
                    aeSetting = new AutomaticExportItem();
                }
                else
                {
                    aeSetting = this.AutoExportSetting;
                }

                // The current user's ID is written on every save, including when an existing item
                // is edited.
                aeSetting.UserID = clientServices.Server.CurrentUser.ID;

                // The capacity is preset to the device count, because exactly one ID is added per
                // device.
                var deviceIDs = new List<Guid>(this.Devices.Count);
                foreach (WatchedDevice wd in this.Devices)
                {
                    deviceIDs.Add(wd.ID);
                }
                aeSetting.DeviceIDs = deviceIDs;

                aeSetting.ItemDescription = this.ItemDescription;
                aeSetting.ExportCultureName = this.ExportCultureName;
                aeSetting.IntervalKind = this.IntervalKind;
                aeSetting.ExportTime = this.ExportTime;
                aeSetting.DayOfMonth = this.DayOfMonth;
                aeSetting.DayOfWeek = this.DayOfWeek;
                aeSetting.DataType = this.DataType;
                aeSetting.EngineCounterInput = this.EngineCounterInput;
                aeSetting.ReportEmail = this.ReportEmail;
                aeSetting.ExportFormat = this.ExportFormat;

                // Reassigning runs the setter again, which clears Devices and reloads it from the
                // IDs just written, then reapplies the same values to the properties.
                this.AutoExportSetting = aeSetting;
            }

            // The base runs after the write-back, so whatever the base does on close sees the
            // updated AutoExportSetting.
            base.viewClosedCallback(sender, e);
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="extView">View</param>
        /// <param name="extDispatcher">UI dispatcher</param>
        /// <param name="extInactivityDetector">User inactivity detector</param>
        /// <param name="extUserInactivityConfig">User inactivity configuration</param>
        /// <param name="extUserInactivityTOProcessor">User inactivity timeout processor</param>
        /// <param name="extLog">Log</param>
        /// <param name="extClientServices">Client view model serviceses</param>
        /// <param name="extClientGUIServices">Client GUI servicesr</param>
        public EditAutomaticExportSettingViewModel(IEditAutomaticExportSettingView extView,
                                    IUIDispatcher extDispatcher,
                                    IUserInactivityDetector extInactivityDetector,
                                    IUserInactivityConfigurationProvider extUserInactivityConfig,
                                    IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
                                    ILog extLog,
                                    IClientViewModelServices extClientServices,
                                    ISilViewModelGuiServices extClientGUIServices)
            : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // All three dependencies are used later without null checks, so a missing one fails
            // here at construction.
            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }
            if (extClientServices == null)
            {
                throw new ArgumentNullException("extClientServices");
            }
            if (extClientGUIServices == null)
            {
                throw new ArgumentNullException("extClientGUIServices");
            }


            log = extLog;
            clientServices = extClientServices;
            clientGUIServices = extClientGUIServices;


            //some defaults
            this.IntervalKind = PeriodicActionIntervalKind.Monthly;
            // These defaults match those the AutoExportSetting setter applies for null. DayOfMonth
            // and ExportCultureName are left to the fallbacks in their getters.
            this.DataType = AutomaticExportItem_ExportDataType.CurrentValues;
            this.EngineCounterInput = 2;
            this.ExportFormat = ExportFormat.CSV;
            this.DayOfWeek = DayOfWeek.Monday;

            // The handler is stored in a field before the weak wrapper is built from it.
            selectDevicesFinished_Reference = selectDevicesFinished;
            selectDevicesFinished_WeakEvent = new WeakReferenceEvent<ISelectDeviceViewModel, MessageBoxResult>(selectDevicesFinished_Reference);
        }



        #region InterfaceImplementation
        /// <summary>
        /// Explicit interface members forward to the base class's commands and event, so callers
        /// typed as the dialog interface reach the same instances.
        /// </summary>
        RelayCommand IDialogViewModel<IEditAutomaticExportSettingView, IEditAutomaticExportSettingViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<IEditAutomaticExportSettingView, IEditAutomaticExportSettingViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        /// <summary>
        /// The interface event maps onto the base OnViewClosed, so subscribers added through the
        /// interface are called when the base raises it.
        /// </summary>
        event Action<IEditAutomaticExportSettingViewModel, MessageBoxResult> IDialogViewModel<IEditAutomaticExportSettingView, IEditAutomaticExportSettingViewModel>.OnViewClosed
        {
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }
        #endregion InterfaceImplementation
    }
}
