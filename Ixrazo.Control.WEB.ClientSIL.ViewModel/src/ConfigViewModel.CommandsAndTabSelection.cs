/*
 * Builds the commands that the configuration view binds to, each created once on first read, and
 * decides which server data to load when a tab becomes selected. Setting and clearing custom place
 * naming for the selected devices both follow the same chain: a command asks a question, a Yes
 * answer subscribes a completion handler and starts the server call, and the handler moves itself
 * to the UI thread, clears the busy flag, unsubscribes and reports the outcome. Each tab load is
 * guarded by a busy flag, so repeated tab switches start no second request while one is still
 * marked as running. Subordinate users are kept in one observable collection, shown through a view
 * sorted by name and filtered by the search text.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using System.Windows.Data;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.Interface.SILBL;
using Ixrazo.Control.WEB.ClientSIL.View;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ConfigViewModel: ViewModelBase, IConfigViewModel
    {
        /// <summary>
        /// Hides the base View with a typed one: the cast throws InvalidCastException if the base
        /// view is not an IConfigView. SelectedTabItem compares against the tab objects it exposes.
        /// </summary>
        new public IConfigView View
        {
            get { return (IConfigView)base.View; }
        }

        /// <summary>
        /// Created on first read of AddUserCommand and then reused, so every binding shares one
        /// command and one CanExecute state.
        /// </summary>
        private RelayCommand _addUser;
        public RelayCommand AddUserCommand
        {
            get
            {
                // The lock on syncObj makes the null check and the creation one step, so two
                // threads reading at once cannot each build their own command. The other command
                // getters use the same pattern.
                lock (syncObj)
                {
                    if (_addUser == null)
                    {
                            // CanAddUser is checked for CanExecute and AddUser runs when the
                            // command executes.
                            _addUser = new RelayCommand(AddUser, CanAddUser);
                    }
                    return _addUser;
                }
            }
        }

        private RelayCommand _editUser;
        public RelayCommand EditUserCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editUser == null)
                    {
                            // Executes EditUser, gated by CanEditUser.
                            _editUser = new RelayCommand(EditUser, CanEditUser);
                    }
                    return _editUser;
                }
            }
        }

        private RelayCommand _deleteUser;
        public RelayCommand DeleteUserCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_deleteUser == null)
                    {
                            // Executes DeleteUser, gated by CanDeleteUser.
                            _deleteUser = new RelayCommand(DeleteUser, CanDeleteUser);
                    }
                    return _deleteUser;
                }
            }
        }

        private RelayCommand _changePasswordCommand;

        public RelayCommand ChangePasswordCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_changePasswordCommand == null)
                    {
                            // Executes ChangePasword, gated by CanChangePassword.
                            _changePasswordCommand = new RelayCommand(ChangePasword, CanChangePassword);
                    }
                    return _changePasswordCommand;
                }
            }
        }

        private RelayCommand _setPasswordCommand;

        public RelayCommand SetPasswordCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_setPasswordCommand == null)
                    {
                        // Executes SetPassword, gated by CanSetPassword.
                        _setPasswordCommand = new RelayCommand(SetPassword, CanSetPassword);
                    }
                    return _setPasswordCommand;
                }
            }
        }

        private RelayCommand _showAllSentSMSRecordsCommand;
        public RelayCommand ShowAllSentSMSRecordsCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_showAllSentSMSRecordsCommand == null)
                    {
                            // Executes ShowAllSentSMSRecords, gated by CanShowAllSentSMSRecords.
                            _showAllSentSMSRecordsCommand = new RelayCommand(ShowAllSentSMSRecords, CanShowAllSentSMSRecords);
                    }
                    return _showAllSentSMSRecordsCommand;
                }
            }
        }

        private RelayCommand _addDriverCommand;
        public RelayCommand AddDriverCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_addDriverCommand == null)
                    {
                            // Driver commands follow the user commands: each pairs an action with
                            // its own Can check.
                            _addDriverCommand = new RelayCommand(AddDriver, CanAddDriver);
                    }
                    return _addDriverCommand;
                }
            }
        }

        private RelayCommand _editDriverCommand;
        public RelayCommand EditDriverCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editDriverCommand == null)
                    {
                            _editDriverCommand = new RelayCommand(EditDriver, CanEditDriver);
                    }
                    return _editDriverCommand;
                }
            }
        }

        private RelayCommand _deleteDriverCommand;
        public RelayCommand DeleteDriverCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_deleteDriverCommand == null)
                    {
                            _deleteDriverCommand = new RelayCommand(DeleteDriver, CanDeleteDriver);
                    }
                    return _deleteDriverCommand;
                }
            }
        }

        private RelayCommand _editDeviceExtendedConfigCommand;
        public RelayCommand EditDeviceExtendedConfigCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editDeviceExtendedConfigCommand == null)
                    {
                            _editDeviceExtendedConfigCommand = new RelayCommand(EditDeviceExtendedConfig, CanEditDeviceExtendedConfig);
                    }
                    return _editDeviceExtendedConfigCommand;
                }
            }
        }

        private RelayCommand _editDeviceFuelVolumePerOneTickCommand;
        public RelayCommand EditDeviceFuelVolumePerOneTickCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editDeviceFuelVolumePerOneTickCommand == null)
                    {
                            // Executes EditDeviceFuelVolumePerOneTick, gated by
                            // CanEditDeviceFuelVolumePerOneTick.
                            _editDeviceFuelVolumePerOneTickCommand = new RelayCommand(EditDeviceFuelVolumePerOneTick, CanEditDeviceFuelVolumePerOneTick);
                    }
                    return _editDeviceFuelVolumePerOneTickCommand;
                }
            }
        }

        private RelayCommand _editDevicePermissionsCommand;
        public RelayCommand EditDevicePermissionsCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editDevicePermissionsCommand == null)
                    {
                        // Executes EditDevicePermissions, gated by CanEditDevicePermissions.
                        _editDevicePermissionsCommand = new RelayCommand
                            (EditDevicePermissions, CanEditDevicePermissions);
                    }
                    return _editDevicePermissionsCommand;
                }
            }
        }

        private RelayCommand _changeRidesBookSettingsCommand;
        public RelayCommand ChangeRidesBookCommonSettingsCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_changeRidesBookSettingsCommand == null)
                    {
                        // The backing field is named after rides book settings, while the public
                        // name says common settings; both refer to this one command.
                        _changeRidesBookSettingsCommand = new RelayCommand
                            (ChangeRidesBookCommonSettings, CanChangeRidesBookCommonSettings);
                    }
                    return _changeRidesBookSettingsCommand;
                }
            }
        }

        private RelayCommand _changeNewsletterSettingsCommand;
        public RelayCommand ChangeNewsletterSettingsCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_changeNewsletterSettingsCommand == null)
                    {
                        // Executes ChangeNewsletterSettings, gated by CanChangeNewsletterSettings.
                        _changeNewsletterSettingsCommand = new RelayCommand
                            (ChangeNewsletterSettings, CanChangeNewsletterSettings);
                    }
                    return _changeNewsletterSettingsCommand;
                }
            }
        }


        private RelayCommand _editDeviceSMSNotificationLimitCommand;
        public RelayCommand EditDeviceSMSNotificationLimitCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editDeviceSMSNotificationLimitCommand == null)
                    {
                        // Executes EditDeviceSMSNotificationLimit, gated by
                        // CanEditDeviceSMSNotificationLimit.
                        _editDeviceSMSNotificationLimitCommand = new RelayCommand
                            (EditDeviceSMSNotificationLimit, CanEditDeviceSMSNotificationLimit);
                    }
                    return _editDeviceSMSNotificationLimitCommand;
                }
            }
        }

        /// <summary>
        /// Computed on every read from the current user's permissions; this getter raises no change
        /// notification, so a binding only sees a new value when a notification for it is raised.
        /// </summary>
        public bool EditDeviceSMSNotificationLimitEnabledForUser
        {
            get
            {
                User currUser = clientServices.Server.CurrentUser;
                // False when no user is signed in, so the null user never reaches the permission
                // lookup.
                return (currUser != null) && (currUser.Permisions.Contains(UserPermision.UPO_CFG_EDIT_DEVICE_SMS_NOTIFICATION_LIMIT_SETTINGS));
            }
        }

        private RelayCommand _editEtloc50SMSNotificationCommand;
        public RelayCommand EditEtloc50SMSNotificationCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editEtloc50SMSNotificationCommand == null)
                    {
                        // Executes EditEtloc50SMSNotification, gated by
                        // CanEditEtloc50SMSNotification.
                        _editEtloc50SMSNotificationCommand = new RelayCommand
                            (EditEtloc50SMSNotification, CanEditEtloc50SMSNotification);
                    }
                    return _editEtloc50SMSNotificationCommand;
                }
            }
        }

        public bool EditEtloc50SMSNotificationEnabledForUser
        {
            get
            {
                User currUser = clientServices.Server.CurrentUser;
                // Same rule as the SMS limit flag, checked against the ETELOC50 notification
                // permission.
                return (currUser != null) && (currUser.Permisions.Contains(UserPermision.UPO_CFG_EDIT_ETELOC50_SMS_NOTIFICATION_SETTINGS));
            }
        }

        /// <summary>
        /// Completion handler for setting custom place naming, subscribed only for the time of one
        /// request.
        /// </summary>
        private void serverSetCustomPlaceNamingUserIDForDevicesCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Server completions can arrive on another thread. In that case the handler queues
            // itself on the UI dispatcher with the same arguments and returns, so the body below
            // only runs on the UI thread. Any exception from BeginInvoke is discarded, and the
            // completion is then not processed here.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke
                        (new Action<object, AsyncCompletedEventArgs>(serverSetCustomPlaceNamingUserIDForDevicesCompleted), sender, e);
                }
                catch
                {
                }
                return;
            }

            // Clears the busy flag before checking the result, so the flag is reset for success,
            // cancellation and error alike.
            DeviceConfigInProgress = false;
            // Unsubscribes because the question handler subscribes again for every request; left
            // attached, each later completion would run this handler once more per earlier request
            // and show repeated popups.
            clientServices.Server.SetCustomPlaceNamingUserIDForDevicesCompleted -= serverSetCustomPlaceNamingUserIDForDevicesCompleted;

            // Error is checked first, so Cancelled is only looked at when there was no error.
            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    clientGuiServices.MessageBoxPopUpInfo
                        (Resources.Catalog.Msg_ServerSetCustomPlaceNamingUserIDForDevicesOK);
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpInfo
                        (Resources.Catalog.Msg_ServerSetCustomPlaceNamingUserIDForDevicesCanceled);
                }
            }
            else
            {
                clientGuiServices.MessageBoxPopUpError
                    (Resources.Catalog.Msg_ServerSetCustomPlaceNamingUserIDForDevicesError);
            }
        }

        /// <summary>
        /// Runs after the confirmation popup closes; any answer other than Yes does nothing.
        /// </summary>
        private void setDevicesCustomPlaceNamesQuestionFinished(MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.Yes)
            {
                // Subscribes before the async call starts, so a fast completion cannot be missed.
                clientServices.Server.SetCustomPlaceNamingUserIDForDevicesCompleted += serverSetCustomPlaceNamingUserIDForDevicesCompleted;

                DeviceConfigInProgress = true;
                // Sends the current user's ID with the IDs of the selected devices. For example,
                // with two devices selected, the server gets the user's ID and an array of those
                // two device IDs.
                clientServices.Server.SetCustomPlaceNamingUserIDForDevicesAsync
                    (clientServices.Server.CurrentUser.ID, MultipleSelectedUserDevices.Select(d => d.DeviceID).ToArray());
            }
        }

        /// <summary>
        /// Repeats the Can check because Execute can be called without CanExecute being consulted
        /// first; only when it passes does the user get the question.
        /// </summary>
        private void SetDevicesCustomPlaceNames(object extParam)
        {
            if (CanSetDevicesCustomPlaceNames(extParam))
            {
                clientGuiServices.MessageBoxPopUpQuestion
                    (Resources.Catalog.Msg_SetDevicesCustomPlaceNamesQuestion,
                    MessageBoxResult.Yes, setDevicesCustomPlaceNamesQuestionFinished);
            }
        }

        /// <summary>
        /// True only when the place names editor is enabled and at least one device is selected; an
        /// empty selection disables the command.
        /// </summary>
        private bool CanSetDevicesCustomPlaceNames(object extParam)
        {
            return CustomPlaceNamesEditorEnabled && (MultipleSelectedUserDevices.Count > 0);
        }

        private RelayCommand _setDevicesCustomPlaceNamesCommand;
        public RelayCommand SetDevicesCustomPlaceNamesCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_setDevicesCustomPlaceNamesCommand == null)
                    {
                        // Executes SetDevicesCustomPlaceNames, gated by
                        // CanSetDevicesCustomPlaceNames.
                        _setDevicesCustomPlaceNamesCommand = new RelayCommand
                            (SetDevicesCustomPlaceNames, CanSetDevicesCustomPlaceNames);
                    }
                    return _setDevicesCustomPlaceNamesCommand;
                }
            }
        }

        /// <summary>
        /// Completion handler for clearing. It follows the set handler step by step but shows the
        /// clear messages. It listens on the same server event, because clearing uses the same
        /// server operation.
        /// </summary>
        private void serverClearDevicesCustomPlaceNamesCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Same move to the UI thread as in the set handler; an exception from BeginInvoke is
            // discarded.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke
                        (new Action<object, AsyncCompletedEventArgs>(serverClearDevicesCustomPlaceNamesCompleted), sender, e);
                }
                catch
                {
                }
                return;
            }

            // The busy flag is reset for every outcome, and the handler then detaches from the
            // shared completion event.
            DeviceConfigInProgress = false;
            clientServices.Server.SetCustomPlaceNamingUserIDForDevicesCompleted -= serverClearDevicesCustomPlaceNamesCompleted;

            // Error is checked before Cancelled, in the same order as the set handler.
            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    clientGuiServices.MessageBoxPopUpInfo
                        (Resources.Catalog.Msg_ServerClearDevicesCustomPlaceNamesForDevicesOK);
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpInfo
                        (Resources.Catalog.Msg_ServerClearDevicesCustomPlaceNamesForDevicesCanceled);
                }
            }
            else
            {
                clientGuiServices.MessageBoxPopUpError
                    (Resources.Catalog.Msg_ServerClearDevicesCustomPlaceNamesForDevicesError);
            }
        }

        /// <summary>
        /// On Yes, starts the same server call as the set flow, passing Guid.Empty instead of the
        /// current user's ID, with the same list of selected device IDs.
        /// </summary>
        private void clearDevicesCustomPlaceNamesQuestionFinished(MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.Yes)
            {
                clientServices.Server.SetCustomPlaceNamingUserIDForDevicesCompleted += serverClearDevicesCustomPlaceNamesCompleted;

                DeviceConfigInProgress = true;
                clientServices.Server.SetCustomPlaceNamingUserIDForDevicesAsync
                    (Guid.Empty, MultipleSelectedUserDevices.Select(d => d.DeviceID).ToArray());
            }
        }

        /// <summary>
        /// Repeats the Can check, then asks for confirmation; nothing reaches the server until
        /// clearDevicesCustomPlaceNamesQuestionFinished receives Yes.
        /// </summary>
        private void ClearDevicesCustomPlaceNames(object extParam)
        {
            if (CanClearDevicesCustomPlaceNames(extParam))
            {
                clientGuiServices.MessageBoxPopUpQuestion
                    (Resources.Catalog.Msg_ClearDevicesCustomPlaceNamesQuestion,
                    MessageBoxResult.Yes, clearDevicesCustomPlaceNamesQuestionFinished);
            }
        }

        /// <summary>
        /// Same condition as the set command: the place names editor is enabled and at least one
        /// device is selected.
        /// </summary>
        private bool CanClearDevicesCustomPlaceNames(object extParam)
        {
            return CustomPlaceNamesEditorEnabled && (MultipleSelectedUserDevices.Count > 0);
        }

        private RelayCommand _clearDevicesCustomPlaceNamesCommand;
        public RelayCommand ClearDevicesCustomPlaceNamesCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_clearDevicesCustomPlaceNamesCommand == null)
                    {
                        // Executes ClearDevicesCustomPlaceNames, gated by
                        // CanClearDevicesCustomPlaceNames.
                        _clearDevicesCustomPlaceNamesCommand = new RelayCommand
                            (ClearDevicesCustomPlaceNames, CanClearDevicesCustomPlaceNames);
                    }
                    return _clearDevicesCustomPlaceNamesCommand;
                }
            }
        }

        private RelayCommand _editDeviceBasicConfigCommand;
        public RelayCommand EditDeviceBasicConfigCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editDeviceBasicConfigCommand == null)
                    {
                            // Executes EditDeviceBasicConfig, gated by CanEditDeviceBasicConfig.
                            _editDeviceBasicConfigCommand = new RelayCommand(EditDeviceBasicConfig, CanEditDeviceBasicConfig);
                    }
                    return _editDeviceBasicConfigCommand;
                }
            }
        }

        private RelayCommand _editDeviceFMS_CAN_FuelTankVolumeCommand;
        public RelayCommand EditDeviceFMS_CAN_FuelTankVolumeCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editDeviceFMS_CAN_FuelTankVolumeCommand == null)
                    {
                            // Executes EditDeviceFMS_CAN_FuelTankVolume, gated by
                            // CanEditDeviceFMS_CAN_FuelTankVolume.
                            _editDeviceFMS_CAN_FuelTankVolumeCommand = new RelayCommand(EditDeviceFMS_CAN_FuelTankVolume, CanEditDeviceFMS_CAN_FuelTankVolume);
                    }
                    return _editDeviceFMS_CAN_FuelTankVolumeCommand;
                }
            }
        }

        /// <summary>
        /// Bound to the selected tab. Changing it starts the data load for the newly shown tab.
        /// </summary>
        private object _selectedTabItem;
        public object SelectedTabItem
        {
            get
            {
                return _selectedTabItem;
            }

            set
            {
                // Reference comparison: selecting the tab that is already selected neither
                // notifies nor reloads.
                if (value != _selectedTabItem)
                {
                    _selectedTabItem = value;
                    // Notifies before any load starts, so the view has the new selection even if
                    // no load follows.
                    CallPropertyChanged("SelectedTabItem");

                    // Each tab is identified by reference against the objects the view exposes; a
                    // tab that matches no branch starts no load.
                    if (_selectedTabItem == View.CommonTab)
                    {
                        // With no signed-in user, the common tab loads nothing.
                        User currUser = clientServices.Server.CurrentUser;
                        if (currUser != null)
                    {
                            // Users and drivers are checked separately, so a user with both
                            // permissions starts both loads in one tab switch.
                            if (currUser.Permisions.Contains(UserPermision.UPO_USER_MANAGER))
                        {

                            // The busy flag keeps a second subscription and request from starting
                            // while a users load is marked as running. The flag stays set until
                            // something else resets it.
                            if (!LoadUsersConfigDataInProgress)
                            {
                                // Subscribes through the weak event wrapper's handler before
                                // setting the flag and starting the call.
                                clientServices.Server.GetSubordinateUsersCompleted += getSubordinateUsersFinishedWeakEvent.EventHandler;
                                LoadUsersConfigDataInProgress = true;
                                clientServices.Server.GetSubordinateUsersAsync();
                            }
                        }

                         if (currUser.Permisions.Contains(UserPermision.UPO_DRIVER_MANAGER))
                        {

                            // Same guard for drivers, with its own flag, so a running users load
                            // does not block a drivers load.
                            if (!LoadDriversConfigDataInProgress)
                            {
                                clientServices.Server.GetSubordinateDriversCompleted += getSubordinateDriversFinishedWeakEvent.EventHandler;
                                LoadDriversConfigDataInProgress = true;
                                clientServices.Server.GetSubordinateDriversAsync();
                            }
                        }
                    }

                    }
                    else if (_selectedTabItem == View.ReportedAppointmentsTab)
                    {
                        // Loads only when the feature is enabled and no load is marked as running.
                        if ((ReportedAppointmentsEnabled) && (!ReportedAppointmensInProgress))
                        {
                            clientServices.Server.GetAllReportedAppointmentsForCurrentUserCompleted += serverGetUserReportedAppointmentsCompletedWeakEventHandler.EventHandler;
                            ReportedAppointmensInProgress = true;
                            clientServices.Server.GetAllReportedAppointmentsForCurrentUserAsync();
                        }
                    }
                    else if (_selectedTabItem == View.AutomaticExportsTab)
                    {
                        // The automatic exports tab starts two independent loads: the list of
                        // export items, and the information on exported files.
                        if ((AutoExportEnabled) && (!AutoExportSettingInProgress))
                        {
                            clientServices.Server.ReadAllAutomaticExportItemsCompleted +=
                                serverReadAllAutomaticExportItemsCompletedWeakEventHandler.EventHandler;
                            AutoExportSettingInProgress = true;
                            clientServices.Server.ReadAllAutomaticExportItemsAsync();
                        }

                        // The files-info load has its own busy flag and is also skipped while
                        // AutoExportDataDownloadInProgress is set.
                        if ((AutoExportEnabled) && (!AutoExportDownloadsBusy) && (!AutoExportDataDownloadInProgress))
                        {
                            clientServices.Server.GetAutomaticallyExportedFilesInfoCompleted += serverGetAutomaticallyExportedFilesInfoCompletedWeakEventHandler.EventHandler;
                            AutoExportDownloadsBusy = true;
                            clientServices.Server.GetAutomaticallyExportedFilesInfoAsync();
                        }

                    }
                    else if (_selectedTabItem == View.RoutesTab)
                    {
                        // Routes come from the routes data provider, not the server client, and
                        // subscribe through the wrapper's Event member.
                        if ((RoutesEditorEnabled) && (!RoutesEditorBusy))
                        {
                            routesDataProvider.ReadOwnedAndSharedRoutesCompleted += dataProviderReadOwnedAndSharedRoutesCompletedWeakEventHandler.Event;
                            RoutesEditorBusy = true;
                            routesDataProvider.ReadOwnedAndSharedRoutesAsync();
                        }
                    }
                    else if (_selectedTabItem == View.SpatialConfigurationTab)
                    {
                        // Reads the custom place name definitions when the spatial editor is
                        // enabled and not marked busy.
                        if ((SpatialEditorEnabled) && (!SpatialEditorBusy))
                        {
                            clientServices.Server.ReadCustomPlaceNameDefinitionsCompleted +=
                                serverReadCustomPlaceNameDefinitionsCompletedWeakEventHandler.EventHandler;
                            SpatialEditorBusy = true;
                            clientServices.Server.ReadCustomPlaceNameDefinitionsAsync();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Busy flag for the subordinate users load; SelectedTabItem reads it as a guard and sets
        /// it when the load starts.
        /// </summary>
        private bool _loadUsersConfigDataInProgress;
        public bool LoadUsersConfigDataInProgress
        {
            get { return _loadUsersConfigDataInProgress; }
            set
            {
                // Notifies only on a real change, so setting the same value again raises no event.
                if (value != _loadUsersConfigDataInProgress)
                {
                    _loadUsersConfigDataInProgress = value;
                    CallPropertyChanged("LoadUsersConfigDataInProgress");
                }
            }
        }

        /// <summary>
        /// Busy flag for the subordinate drivers load, handled the same way as the users flag.
        /// </summary>
        private bool _loadDriversConfigDataInProgress;
        public bool LoadDriversConfigDataInProgress
        {
            get { return _loadDriversConfigDataInProgress; }
            set
            {
                if (value != _loadDriversConfigDataInProgress)
                {
                    _loadDriversConfigDataInProgress = value;
                    CallPropertyChanged("LoadDriversConfigDataInProgress");
                }
            }
        }

        /// <summary>
        /// One collection for the whole life of the view model, created on first read under the
        /// lock. SubordinateUsersInfoView wraps this instance, so items must be changed in it and
        /// the collection must not be replaced.
        /// </summary>
        private ObservableCollection<WebUserInfoItem> _subordinateUsersInfo;
        public ObservableCollection<WebUserInfoItem> SubordinateUsersInfo
        {
            get
            {
                lock (syncObj)
                {
                    if (_subordinateUsersInfo == null)
                    {
                        _subordinateUsersInfo = new ObservableCollection<WebUserInfoItem>();
                    }
                    return _subordinateUsersInfo;
                }
            }
        }

        /// <summary>
        /// Created on first read without the lock. It wraps SubordinateUsersInfo and sorts by Name
        /// in ascending order, so added items appear in name order.
        /// </summary>
        private PagedCollectionView _subordinateUsersInfoView;
        public PagedCollectionView SubordinateUsersInfoView
        {
            get
            {
                if (_subordinateUsersInfoView == null)
                {
                    _subordinateUsersInfoView = new PagedCollectionView(SubordinateUsersInfo);
                    _subordinateUsersInfoView.SortDescriptions.Add
                        (new SortDescription("Name", ListSortDirection.Ascending));
                }
                return _subordinateUsersInfoView;

            }
        }

        /// <summary>
        /// Reads and writes go through the lock.
        /// </summary>
        private WebUserInfoItem _selectedSubordinateUserInfo;
        public WebUserInfoItem SelectedSubordinateUserInfo
        {
            get
            {
                lock (syncObj)
                {
                    return _selectedSubordinateUserInfo;
                }
            }

            // Raises the notification on every set, even when the same item is assigned again.
            set
            {
                lock (syncObj)
                {
                    _selectedSubordinateUserInfo = value;
                    CallPropertyChanged("SelectedSubordinateUserInfo");
                }
            }
        }

        /// <summary>
        /// Filter predicate for the users view. It matches when the lowercased name contains the
        /// lowercased search text. For example, the text "AN" becomes "an" and matches "Anna",
        /// because "anna" contains "an".
        /// </summary>
        private bool SubordinateUsersInfoSearchFilter(object extItem)
        {
            WebUserInfoItem wui = extItem as WebUserInfoItem;
            // An item of any other type is always filtered out.
            if (wui != null)
            {
                // With null or empty text every user passes, although the setter removes the
                // filter in that case anyway.
                if ((SubordinateUsersSearchAndFilterText != null) && (SubordinateUsersSearchAndFilterText.Length > 0))
                {
                    if (wui.Name.ToLower().Contains(SubordinateUsersSearchAndFilterText.ToLower()))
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
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Search text for the users list; changing it rebuilds the filter on the view.
        /// </summary>
        private string _subordinateUsersSearchAndFilterText;
        public virtual string SubordinateUsersSearchAndFilterText
        {
            get
            {
                lock (syncObj)
                {
                    return _subordinateUsersSearchAndFilterText;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Unchanged text returns at once, so no refilter and no notifications happen.
                    if (value != _subordinateUsersSearchAndFilterText)
                    {
                        _subordinateUsersSearchAndFilterText = value;

                        // Clears the filter before assigning it again, so every text change means
                        // a filter change on the view, which checks the items against the new
                        // text.
                        SubordinateUsersInfoView.Filter = null;

                        // Null or empty text leaves no filter in place, so all users are shown.
                        if ((_subordinateUsersSearchAndFilterText != null) && (_subordinateUsersSearchAndFilterText.Length > 0))
                        {
                            SubordinateUsersInfoView.Filter = SubordinateUsersInfoSearchFilter;
                        }
                        CallPropertyChanged("SubordinateUsersSearchAndFilterText");
                        // Also notifies the clear button's visibility property, which depends on
                        // this text.
                        CallPropertyChanged("ClearSubordinateUsersSearchAndFilterTextButtonVisible");
                    }
                }
            }
        }

    } //end of class

} // end of namespace
