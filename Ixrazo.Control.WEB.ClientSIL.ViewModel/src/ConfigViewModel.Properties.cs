/*
 * Exposes the configuration screen's state to the view as bindable properties, command objects and
 * permission flags. Each permission flag reads the current user from the server connection on
 * every call, and the umbrella flags combine them. Collections and commands are created on first
 * access, mostly under the shared syncObj lock, and keep that one instance afterwards. Setters
 * raise change notifications through CallPropertyChanged. Changing the device search text swaps
 * the filter on a sorted paged view over the device list.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    using System;
    using System.Collections.ObjectModel; //for ObservableCollection
    using System.Linq;
    using System.Windows.Data; //for PagedCollectionView
    using System.ComponentModel;
    using System.Windows.Browser; // for HtmlPage.

    using Ixrazo.Control.Interface.MILAVIK;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.Silverlight.Interface;

    public partial class ConfigViewModel : ViewModelBase, IConfigViewModel, IViewModel<IConfigView>, IGeneralViewModel, IReinitializable
    {
        #region Commands

        /// <summary>
        /// Created on first read inside the lock, so threads that race on first access all get one
        /// instance. It wires the clear action to its can-execute check, and both are implemented
        /// elsewhere in the class.
        /// </summary>
        public RelayCommand ClearSubordinateUsersSearchAndFilterTextCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_clearSubordinateUsersSearchAndFilterTextCommand == null)
                    {
                        _clearSubordinateUsersSearchAndFilterTextCommand = new RelayCommand(ClearSubordinateUsersSearchAndFilterText, CanClearSubordinateUsersSearchAndFilterTextCommand);
                    }
                    return _clearSubordinateUsersSearchAndFilterTextCommand;
                }
            }
        }

        /// <summary>
        /// Collapsed whenever the clear command reports it cannot run, otherwise Visible, so the
        /// button appears only when clearing is allowed. The value is recomputed on every read and
        /// not stored.
        /// </summary>
        public System.Windows.Visibility ClearSubordinateUsersSearchAndFilterTextButtonVisible
        {
            get
            {
                if (!(ClearSubordinateUsersSearchAndFilterTextCommand.CanExecute(null)))
                {
                    return System.Windows.Visibility.Collapsed;
                }
                return System.Windows.Visibility.Visible;
            }
        }

        #endregion

        #region Properties

        #region Config - Common 

        /// <summary>
        /// True only when users, drivers and devices configuration are all unavailable. For
        /// example, a user whose only device right is editing device permissions makes
        /// DevicesConfigEnabled true, so this returns false.
        /// </summary>
        public bool CommonConfigDisabled
        {
            get 
            {
                return (!this.UsersConfigEnabled
                     && !this.DriversConfigEnabled
                     && !this.DevicesConfigEnabled);
            }
        }
        #endregion

        #region Config - Users 

        /// <summary>
        /// A missing current user yields false, so no user configuration is offered before a user
        /// is known. The user is fetched fresh on each read, so the result follows whoever is
        /// currently logged in.
        /// </summary>
        public bool UsersConfigEnabled
        {
            get
            {
                WebUser user = clientServices.Server.CurrentUser;

                return (user != null
                       && user.Permisions.Contains(UserPermision.CanCreateUser));
            }
        }

        #endregion

        #region Config - Drivers 

        /// <summary>
        /// Same pattern as UsersConfigEnabled, but it checks the driver-creation permission. A null
        /// user short-circuits to false before Permisions is read.
        /// </summary>
        public bool DriversConfigEnabled
        {
            get
            {
                WebUser user = clientServices.Server.CurrentUser;

                return (user != null
                       && user.Permisions.Contains(UserPermision.CanCreateDriver));
            }
        }

       
        /// <summary>
        /// Both accessors take syncObj, so the selection can be read and written from worker
        /// threads.
        /// </summary>
        public RidesBookDriverInfoItem SelectedSubordinateDriverInfo
        {
            get
            {
                lock (syncObj)
                {
                    return _selectedSubordinateDriverInfo;
                }
            }
            // Raises the notification on every assignment, even when the same item is set again.
            // SelectedUserDevice, by contrast, only raises it when the value actually changes.
            set
            {
                lock (syncObj)
                {
                    _selectedSubordinateDriverInfo = value;
                    CallPropertyChanged("SelectedSubordinateDriverInfo");
                }
            }
        }

        /// <summary>
        /// Lazily created under the lock and never replaced here. Bindings and code that hold this
        /// reference keep seeing the same list.
        /// </summary>
        public ObservableCollection<RidesBookDriverInfoItem> SubordinateDriversInfo
        {
            get
            {
                lock (syncObj)
                {
                    if (_subordinateDriversInfo == null)
                    {
                        _subordinateDriversInfo = new ObservableCollection<RidesBookDriverInfoItem>();
                    }
                    return _subordinateDriversInfo;
                }
            }
        }

        #endregion

        #region Config - Devices 

        /// <summary>
        /// True when any one of six device-related rights holds, so a single permission is enough
        /// to enable the devices section. Only EditDevicePermissionsEnabled is computed in this
        /// file; the other five are read from elsewhere in the class.
        /// </summary>
        public bool DevicesConfigEnabled
        {
            get
            {
                return (this.EditDeviceExtendedConfigEnabled
                     || this.EditDeviceWebConfigEnabled
                     || this.EditDevicePermissionsEnabled
                     || this.EditDeviceSMSNotificationLimitEnabledForUser
                     || this.EditEtloc50SMSNotificationEnabledForUser
                     || this.CustomPlaceNamesEditorEnabled
                       );
            }
        }

        /// <summary>
        /// Lazily created under the lock and not replaced in this file. UserDevicesView wraps this
        /// exact instance, so the view would stop tracking items if the list were ever swapped.
        /// </summary>
        public ObservableCollection<SelectedDeviceInfoItem> UserDevices
        {
            get
            {
                lock (syncObj)
                {
                    if (_userDevices == null)
                    {
                        _userDevices = new ObservableCollection<SelectedDeviceInfoItem>();
                    }
                    return _userDevices;
                }
            }
        }

        /// <summary>
        /// Built once over UserDevices, so items added to or removed from that collection show up
        /// in the view. This getter does not take syncObj, unlike the collection getter it calls.
        /// </summary>
        public PagedCollectionView UserDevicesView
        {
            get
            {
                if (_userDevicesView == null)
                {
                    _userDevicesView = new PagedCollectionView(UserDevices);

                    // Rows are ordered by the RegNo property of each item, ascending. This
                    // ordering stays in place when the filter changes.
                    _userDevicesView.SortDescriptions.Add(new System.ComponentModel.SortDescription("RegNo", ListSortDirection.Ascending));
                }
                return _userDevicesView;
            }
        }

        /// <summary>
        /// The getter and setter both lock syncObj, so the selection is shared safely with the
        /// background code that fills UserDevices.
        /// </summary>
        public SelectedDeviceInfoItem SelectedUserDevice
        {
            get
            {
                lock (syncObj)
                {
                    return _selectedUserDevice;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // The equality check skips redundant notifications when a binding writes back
                    // the same item.
                    if (value != _selectedUserDevice)
                    {
                        _selectedUserDevice = value;
                        CallPropertyChanged("SelectedUserDevice");
                    }
                }
            }
        }

        /// <summary>
        /// Has no lazy creation and no change notification. Its value is whatever the class
        /// assigned through the private setter.
        /// </summary>
        public ObservableCollection<SelectedDeviceInfoItem> MultipleSelectedUserDevices
        {
            get { return _multipleSelectedUserDevices; }
            private set { _multipleSelectedUserDevices = value; }
        }

        /// <summary>
        /// Predicate used by UserDevicesView. Anything that is not a SelectedDeviceInfoItem is
        /// hidden. A device is shown when its SearchKeywords contain the search text, ignoring
        /// case.
        /// </summary>
        private bool UserDevicesSearchFilter(object extItem)
        {
            if (extItem is SelectedDeviceInfoItem)
            {
                SelectedDeviceInfoItem orgItem = extItem as SelectedDeviceInfoItem;
                // When the text is null or empty every device matches. In practice the setter
                // removes the predicate in that case, so this branch is rarely reached.
                if (this.UserDevicesSearchAndFilterText != null &&
                    this.UserDevicesSearchAndFilterText.Length > 0)
                {
                    // Both sides are lowercased before the substring test. For example, the text
                    // "AB" matches keywords "xab 12" because "xab 12" contains "ab".
                    if (orgItem.SearchKeywords.ToLower().Contains(this.UserDevicesSearchAndFilterText.ToLower()))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // An empty search means no restriction.
                    return true;
                }
            }
            else
            {
                // Items of any other type are excluded from the view.
                return false;
            }
        }

        /// <summary>
        /// The setter only acts when the text changes. It rebuilds the view's filter, then notifies
        /// both the text property and the clear button's visibility.
        /// </summary>
        public virtual string UserDevicesSearchAndFilterText
        {
            get
            {
                lock (syncObj)
                {
                    return _userDevicesSearchAndFilterText;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _userDevicesSearchAndFilterText)
                    {
                        _userDevicesSearchAndFilterText = value;

                        // The filter is cleared first, so clearing the text (null or "") leaves
                        // the view unfiltered and every device visible. Assigning Filter makes the
                        // PagedCollectionView refresh its contents.
                        this.UserDevicesView.Filter = null;
                        if (_userDevicesSearchAndFilterText != null &&
                            _userDevicesSearchAndFilterText.Length > 0)
                        {
                            // A new predicate instance is assigned even when one was already
                            // installed. This forces the view to re-evaluate every item against
                            // the updated text; for example, going from "ab" to "abc" narrows the
                            // list.
                            this.UserDevicesView.Filter = new Predicate<object>(UserDevicesSearchFilter);
                        }
                        CallPropertyChanged("UserDevicesSearchAndFilterText");
                        // The button's visibility comes from the clear command's CanExecute.
                        // Raising this notification makes bindings read it again after the text
                        // changes.
                        CallPropertyChanged("ClearUserDevicesSearchAndFilterTextButtonVisible");
                    }
                }
            }
        }

        #region ClearUserDevicesSearchAndFilterText
        public RelayCommand ClearUserDevicesSearchAndFilterTextCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_clearUserDevicesSearchAndFilterTextCommand == null)
                    {
                        _clearUserDevicesSearchAndFilterTextCommand = new RelayCommand(ClearUserDevicesSearchAndFilterText, CanClearUserDevicesSearchAndFilterTextCommand);
                    }
                    return _clearUserDevicesSearchAndFilterTextCommand;
                }
            }
        }

        /// <summary>
        /// Mirrors ClearSubordinateUsersSearchAndFilterTextButtonVisible. It returns Collapsed when
        /// the clear command for the device search cannot run, and Visible otherwise.
        /// </summary>
        public System.Windows.Visibility ClearUserDevicesSearchAndFilterTextButtonVisible
        {
            get
            {
                if (!(ClearUserDevicesSearchAndFilterTextCommand.CanExecute(null)))
                {
                    return System.Windows.Visibility.Collapsed;
                }
                return System.Windows.Visibility.Visible;
            }
        }


        #region DeviceConfigInProgress

        /// <summary>
        /// A busy flag for device configuration work. Only this class can set it, and it notifies
        /// only on real changes, so repeated assignments of the same state do not cause redundant
        /// UI updates.
        /// </summary>
        public bool DeviceConfigInProgress
        {
            get
            {
                return _deviceConfigInProgress;
            }
            private set
            {
                if (value != _deviceConfigInProgress)
                {
                    _deviceConfigInProgress = value;
                    CallPropertyChanged("DeviceConfigInProgress");
                }
            }
        }
        #endregion

        #region EnvironmentSettingsInProgress

        /// <summary>
        /// Same busy-flag pattern as DeviceConfigInProgress, used for the environment settings
        /// operation.
        /// </summary>
        public bool EnvironmentSettingsInProgress
        {
            get
            {
                return _environmentSettingsInProgress;
            }
            private set
            {
                if (value != _environmentSettingsInProgress)
                {
                    _environmentSettingsInProgress = value;
                    CallPropertyChanged("EnvironmentSettingsInProgress");
                }
            }
        }
        #endregion
        #endregion



        #region Engine Counter Calibration

        /// <summary>
        /// Created once under the lock and pairs the calibration editor action with its
        /// availability check, both defined elsewhere in the class.
        /// </summary>
        public RelayCommand EditDeviceEngineCounterCalibrationCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editDeviceEngineCounterCalibrationCommand == null)
                    {
                        _editDeviceEngineCounterCalibrationCommand = new RelayCommand(EditDeviceEngineCounterCalibration, CanEditDeviceEngineCounterCalibration);
                    }
                    return _editDeviceEngineCounterCalibrationCommand;
                }
            }
        }

        #endregion

        #region Permissions

        /// <summary>
        /// Returns false when no user is logged in, otherwise whether the user holds the
        /// device-permission editing right. It feeds into DevicesConfigEnabled.
        /// </summary>
        public bool EditDevicePermissionsEnabled
        {
            get
            {
                WebUser user = clientServices.Server.CurrentUser;
                if (user != null)
                {
                    return user.Permisions.Contains(UserPermision.CanEditUserPermissionsForDevice);
                }

                return false;
            }
        }
        #endregion

        #region ListenToDeviceOnCalls
        /// <summary>
        /// Returns false without a current user. Otherwise it reports whether the user holds the
        /// CanListenToVehicleLongAsCallTaker permission.
        /// </summary>
        public bool ChangeNewsletterEnabled
        {
            get
            {
                WebUser user = clientServices.Server.CurrentUser;
                if (user != null)
                {
                    return user.Permisions.Contains(UserPermision.CanListenToVehicleLongAsCallTaker);
                }

                return false;
            }
        }
        #endregion

        #region ReportedAppointments

        /// <summary>
        /// Returns true only for a present user who holds the rides-reporting management
        /// permission.
        /// </summary>
        public bool ReportedAppointmentsEnabled
        {
            get
            {
                WebUser user = clientServices.Server.CurrentUser;

                return (user != null
                       && user.Permisions.Contains(UserPermision.CanManageRidesReporting));
            }
        }


        /// <summary>
        /// A busy flag for reported appointments with a private setter. Its change notification
        /// uses the property's own spelling, so bindings must use this exact name.
        /// </summary>
        public virtual bool ReportedAppointmensInProgress
        {
            get
            {
                return _reportedAppointmensInProgress;
            }
            private set
            {
                if (value != _reportedAppointmensInProgress)
                {
                    _reportedAppointmensInProgress = value;
                    CallPropertyChanged("ReportedAppointmensInProgress");
                }
            }
        }

        #region ReportedAppointments

        /// <summary>
        /// Lazily created under the lock and kept as one instance for the lifetime of the view
        /// model.
        /// </summary>
        public virtual ObservableCollection<ReportedAppointmentInfoItem> ReportedAppointments
        {
            get
            {
                lock (syncObj)
                {
                    if (_reportedAppointments == null)
                    {
                        _reportedAppointments = new ObservableCollection<ReportedAppointmentInfoItem>();
                    }

                    return _reportedAppointments;
                }
            }
        }

        /// <summary>
        /// Unlike the collection getter, this selection is not guarded by syncObj. It notifies only
        /// when a different item is assigned.
        /// </summary>
        public virtual ReportedAppointmentInfoItem SelectedAppointment
        {
            get
            {
                return _selectedAppointment;
            }
            set
            {
                if (value != _selectedAppointment)
                {
                    _selectedAppointment = value;
                    CallPropertyChanged("SelectedAppointment");
                }
            }
        }
        #endregion

        #endregion

        #region Commands

        /// <summary>
        /// Each appointment command below follows the same pattern. It is created on first access
        /// inside the lock and holds the action together with its can-execute check.
        /// </summary>
        public RelayCommand AddReportedAppointmentCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_addReportedAppointmentCommand == null)
                    {
                        _addReportedAppointmentCommand = new RelayCommand(AddReportedAppointment, CanAddReportedAppointment);
                    }
                    return _addReportedAppointmentCommand;
                }
            }
        }

        public RelayCommand AddCopyReportedAppointmentCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_addCopyReportedAppointmentCommand == null)
                    {
                        _addCopyReportedAppointmentCommand = new RelayCommand(AddCopyReportedAppointment, CanAddCopyReportedAppointment);
                    }
                    return _addCopyReportedAppointmentCommand;
                }
            }
        }

        public RelayCommand EditReportedAppointmentCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editReportedAppointmentCommand == null)
                    {
                        _editReportedAppointmentCommand = new RelayCommand(EditReportedAppointment, CanEditReportedAppointment);
                    }
                    return _editReportedAppointmentCommand;
                }
            }
        }

        public RelayCommand DeleteReportedAppointmentCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_deleteReportedAppointmentCommand == null)
                    {
                        _deleteReportedAppointmentCommand = new RelayCommand(DeleteReportedAppointment, CanDeleteReportedAppointment);
                    }
                    return _deleteReportedAppointmentCommand;
                }
            }
        }
        #endregion

        #region Auto Export
        
        /// <summary>
        /// Returns false without a current user. Otherwise it reports whether the user may create
        /// automatic file exports for their own devices.
        /// </summary>
        public bool AutoExportEnabled
        {
            get
            {
                WebUser user = clientServices.Server.CurrentUser;
                if (user != null)
                {
                    return user.Permisions.Contains(UserPermision.CanCreateFileAutoexportForOwnDevice);
                }
                return false;
            }
        }

        /// <summary>
        /// A busy flag for auto-export settings operations. It is set privately and notifies only
        /// on change.
        /// </summary>
        public virtual bool AutoExportSettingInProgress
        {
            get
            {
                return _autoExportSettingInProgress;
            }
            private set
            {
                if (value != _autoExportSettingInProgress)
                {
                    _autoExportSettingInProgress = value;
                    CallPropertyChanged("AutoExportSettingInProgress");
                }
            }
        }

        #region AutoExportsSettingsList

        /// <summary>
        /// Lazily created under the lock and never reassigned in this file, so bindings to it stay
        /// valid.
        /// </summary>
        public virtual ObservableCollection<AutomaticExportItem> AutoExportsSettingsList
        {
            get
            {
                lock (syncObj)
                {
                    if (_autoExportsSettingsList == null)
                    {
                        _autoExportsSettingsList = new ObservableCollection<AutomaticExportItem>();
                    }

                    return _autoExportsSettingsList;
                }
            }
        }

        /// <summary>
        /// An unlocked selection property that raises SelectedAutoExportSetting only when a
        /// different item is assigned.
        /// </summary>
        public virtual AutomaticExportItem SelectedAutoExportSetting
        {
            get
            {
                return _selectedAutoExportSetting;
            }
            set
            {
                if (value != _selectedAutoExportSetting)
                {
                    _selectedAutoExportSetting = value;
                    CallPropertyChanged("SelectedAutoExportSetting");
                }
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// The add, edit and delete export commands are each created once under syncObj and pair
        /// their action with a matching can-execute method.
        /// </summary>
        public RelayCommand AddAutoExportSettingCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_addAutoExportSettingCommand == null)
                    {
                        _addAutoExportSettingCommand = new RelayCommand(AddAutoExportSetting, CanAddAutoExportSetting);
                    }
                    return _addAutoExportSettingCommand;
                }
            }
        }

        public RelayCommand EditAutoExportSettingCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editAutoExportSettingCommand == null)
                    {
                        _editAutoExportSettingCommand = new RelayCommand(EditAutoExportSetting, CanEditAutoExportSetting);
                    }
                    return _editAutoExportSettingCommand;
                }
            }
        }

        public RelayCommand DeleteAutoExportSettingCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_deleteAutoExportSettingCommand == null)
                    {
                        _deleteAutoExportSettingCommand = new RelayCommand(DeleteAutoExportSetting, CanDeleteAutoExportSetting);
                    }
                    return _deleteAutoExportSettingCommand;
                }
            }
        }
        #endregion

        #region Automatically Exported Files

        /// <summary>
        /// Unlike the other busy flags, this one locks syncObj in both accessors, so the download
        /// code can toggle it from another thread.
        /// </summary>
        public virtual bool AutoExportDownloadsBusy
        {
            get
            {
                lock (syncObj)
                {
                    return _autoExportDownloadsBusy;
                }
            }
            // CallPropertyChanged is called while syncObj is still held, so handlers of this
            // notification run under the lock.
            private set
            {
                lock (syncObj)
                {
                    if (value != _autoExportDownloadsBusy)
                    {
                        _autoExportDownloadsBusy = value;
                        CallPropertyChanged("AutoExportDownloadsBusy");
                    }
                }
            }
        }

        public virtual bool AutoExportDataDownloadInProgress
        {
            get
            {
                lock (syncObj)
                {
                    return _autoExportDataDownloadInProgress;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    if (value != _autoExportDataDownloadInProgress)
                    {
                        _autoExportDataDownloadInProgress = value;
                        CallPropertyChanged("AutoExportDataDownloadInProgress");
                    }
                }
            }
        }

        /// <summary>
        /// Holds the download progress value as an int. It is set only inside this class and raises
        /// a change only when the number differs.
        /// </summary>
        public virtual int AutoExportDataDownloadProgressPercentage
        {
            get
            {
                lock (syncObj)
                {
                    return _autoExportDataDownloadProgressPercentage;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    if (value != _autoExportDataDownloadProgressPercentage)
                    {
                        _autoExportDataDownloadProgressPercentage = value;
                        CallPropertyChanged("AutoExportDataDownloadProgressPercentage");
                    }
                }
            }
        }

        #region AutoExportedFilesForDownload

        /// <summary>
        /// Lazily created under the lock. AutoExportedFilesForDownloadView wraps this instance, so
        /// it must not be replaced.
        /// </summary>
        public virtual ObservableCollection<AutomaticallyExportedFileInfo> AutoExportedFilesForDownload
        {
            get
            {
                lock (syncObj)
                {
                    if (_autoExportedFilesForDownload == null)
                    {
                        _autoExportedFilesForDownload = new ObservableCollection<AutomaticallyExportedFileInfo>();
                    }

                    return _autoExportedFilesForDownload;
                }
            }
        }

        /// <summary>
        /// Built on first read over AutoExportedFilesForDownload, so files added to that list
        /// appear in the view in sorted order.
        /// </summary>
        public PagedCollectionView AutoExportedFilesForDownloadView
        {
            get
            {
                if (_autoExportedFilesForDownloadView == null)
                {
                    _autoExportedFilesForDownloadView = new PagedCollectionView(AutoExportedFilesForDownload);

                    // Orders rows by each file's ExportTime property, ascending, so the earliest
                    // export appears at the top.
                    _autoExportedFilesForDownloadView.SortDescriptions.Add(new System.ComponentModel.SortDescription("ExportTime", ListSortDirection.Ascending));
                }
                return _autoExportedFilesForDownloadView;
            }
        }

        /// <summary>
        /// Locked on both read and write. It raises the notification only when a different file is
        /// selected.
        /// </summary>
        public virtual AutomaticallyExportedFileInfo SelectedAutoExportedFileForDownload
        {
            get
            {
                lock (syncObj)
                {
                    return _selectedAutoExportedFileForDownload;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _selectedAutoExportedFileForDownload)
                    {
                        _selectedAutoExportedFileForDownload = value;
                        CallPropertyChanged("SelectedAutoExportedFileForDownload");
                    }
                }
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// Created once under the lock and pairs the file download action with its can-execute
        /// check, both defined elsewhere in the class.
        /// </summary>
        public RelayCommand DownloadAutomaticallyExportedFileCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_downloadAutomaticallyExportedFileCommand == null)
                    {
                        _downloadAutomaticallyExportedFileCommand = new RelayCommand(DownloadAutomaticallyExportedFile, CanDownloadAutomaticallyExportedFile);
                    }
                    return _downloadAutomaticallyExportedFileCommand;
                }
            }
        }
        #endregion
        #endregion

        #endregion

        #region ChangeCustomEmailSenderAddress

        /// <summary>
        /// Calls the command's own can-execute method with a null parameter, so this flag and the
        /// command's availability always follow the same rule.
        /// </summary>
        public bool ChangeCustomEmailSenderAddressEnabled
        {
            get
            {
                return CanChangeCustomEmailSenderAddress(null);
            }
        }

        /// <summary>
        /// Lazily built under syncObj, using the same CanChangeCustomEmailSenderAddress method that
        /// ChangeCustomEmailSenderAddressEnabled calls.
        /// </summary>
        public RelayCommand ChangeCustomEmailSenderAddressCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_changeCustomEmailSenderAddressCommand == null)
                    {
                        _changeCustomEmailSenderAddressCommand = new RelayCommand(ChangeCustomEmailSenderAddress, CanChangeCustomEmailSenderAddress);
                    }
                    return _changeCustomEmailSenderAddressCommand;
                }
            }
        }

        #endregion


        #region Routes

        /// <summary>
        /// Returns false when no user is present. Otherwise it reports whether the user may edit
        /// their own routes.
        /// </summary>
        public bool RoutesEditorEnabled
        {
            get
            {
                WebUser user = clientServices.Server.CurrentUser;
                if (user != null)
                {
                    return user.Permisions.Contains(UserPermision.CanEditOwnRoutes);
                }
                return false;
            }
        }

        /// <summary>
        /// A busy flag for the routes editor. It is not locked, is set only inside this class, and
        /// notifies only on real changes.
        /// </summary>
        public virtual bool RoutesEditorBusy
        {
            get
            {
                return _routesEditorBusy;
            }
            private set
            {
                if (value != _routesEditorBusy)
                {
                    _routesEditorBusy = value;
                    CallPropertyChanged("RoutesEditorBusy");
                }
            }
        }

		
        #region RouteList

        /// <summary>
        /// Lazily created under the lock and kept as a single instance for binding.
        /// </summary>
        public virtual ObservableCollection<GuardedRouteDataInfoItem> RoutesList
        {
            get
            {
                lock (syncObj)
                {
                    if (_routesList == null)
                    {
                        _routesList = new ObservableCollection<GuardedRouteDataInfoItem>();
                    }

                    return _routesList;
                }
            }
        }

        /// <summary>
        /// Raises SelectedRoute only when a different route is assigned. Setting the same route
        /// again stays silent.
        /// </summary>
        public virtual GuardedRouteDataInfoItem SelectedRoute
        {
            get
            {
                return _selectedRoute;
            }
            set
            {
                if (value != _selectedRoute)
                {
                    _selectedRoute = value;
                    CallPropertyChanged("SelectedRoute");
                }
            }
        }
        #endregion

        #region Commands

        /// <summary>
        /// The add, edit and delete route commands are each created once under syncObj and pair
        /// their action with a can-execute method defined elsewhere in the class.
        /// </summary>
        public RelayCommand AddRouteCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_addRouteCommand == null)
                    {
                        _addRouteCommand = new RelayCommand(AddRoute, CanAddRoute);
                    }
                    return _addRouteCommand;
                }
            }
        }

        public RelayCommand EditRouteCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editRouteCommand == null)
                    {
                        _editRouteCommand = new RelayCommand(EditRoute, CanEditRoute);
                    }
                    return _editRouteCommand;
                }
            }
        }

        public RelayCommand DeleteRouteCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_deleteRouteCommand == null)
                    {
                        _deleteRouteCommand = new RelayCommand(DeleteRoute, CanDeleteRoute);
                    }
                    return _deleteRouteCommand;
                }
            }
        }
        #endregion
        #endregion


        #endregion

        #endregion
    }
}
