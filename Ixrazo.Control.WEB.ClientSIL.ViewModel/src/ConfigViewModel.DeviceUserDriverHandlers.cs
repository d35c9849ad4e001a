/*
 * This part of the configuration view model keeps the UserDevices list in step with the device
 * collection and with single-device updates, and runs the add, edit and delete flows for web users
 * and drivers. A dialog or question callback subscribes a weak handler to the matching server
 * completion event, sets a progress flag and starts the async server call. The completion handler
 * re-posts itself to the UI dispatcher if needed, unsubscribes, clears the flag and shows a
 * message. For users, drivers and driver deletion it then subscribes the list loader and reloads
 * the subordinate users or drivers, which rebuilds the bound lists and selection. Device updates
 * and changedPassword share the syncObj lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using System.ServiceModel;
using System.IO;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ConfigViewModel :
        Ixrazo.Utils.Silverlight.ViewModelBase,
        IConfigViewModel, Ixrazo.Utils.Silverlight.Interface.IViewModel<IConfigView>,
        Ixrazo.Utils.Silverlight.Interface.IGeneralViewModel, IReinitializable
    {
        /// <summary>
        /// Evaluated on every read, with no cached value. It is true only when a user is logged in
        /// and that user's permission collection contains DevicesConfExtendedEdit. With no current
        /// user it is false.
        /// </summary>
        private bool EditDeviceExtendedConfigEnabled
        {
            get
            {
                WebUser currUser = clientServices.Server.CurrentUser;
                return currUser != null && currUser.Permisions.Contains(UserPermision.DevicesConfExtendedEdit);
            }
        }
        /// <summary>
        /// Same rule as the extended-edit check, but for the DevicesConfWebEdit permission.
        /// </summary>
        private bool EditDeviceWebConfigEnabled
        {
            get
            {
                WebUser currUser = clientServices.Server.CurrentUser;
                return currUser != null && currUser.Permisions.Contains(UserPermision.DevicesConfWebEdit);
            }
        }

        /// <summary>
        /// Sets up the devices list for the 11-parameter constructor before it subscribes to list
        /// changes: the multiple selection starts empty and UserDevices gets the devices in active
        /// use (Wi-Fi routers left out), as the 16-parameter constructor does.
        /// </summary>
        private void EditUsersDeviceListView()
        {
            // Only the multiple selection is replaced here. Devices are appended to UserDevices as
            // it stands, and nothing here clears it first.
            MultipleSelectedUserDevices = new System.Collections.ObjectModel.ObservableCollection<SelectedDeviceInfoItem>();

            var allDevices = clientServices.GetDevices();
            // A null result from GetDevices leaves UserDevices unchanged, with no error.
            if (allDevices != null)
            {
                foreach (WatchedDevice device in allDevices)
                {
                    if (device.Config.UseState == DeviceUseState.Active && device.DeviceType != WatchedDeviceType.WiFiRouter)
                    {
                        // Each item is built with the dispatcher and the user who is current at
                        // this moment. Later user changes are not applied to existing items here.
                        UserDevices.Add(new SelectedDeviceInfoItem(this.UIDispatcher, device, clientServices.Server.CurrentUser));
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors add, remove, replace and reset notifications from the device collection into
        /// UserDevices. Each entry is matched to its device by DeviceID.
        /// </summary>
        private void devicesListChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // When raised off the UI thread, the handler posts itself with the same sender and
            // arguments through BeginInvoke and returns. The posted call passes CheckAccess, so
            // UserDevices and SelectedUserDevice are only changed on the dispatcher thread.
            if (!this.UIDispatcher.CheckAccess())
            {
                this.UIDispatcher.BeginInvoke(new Action<object, NotifyCollectionChangedEventArgs>(devicesListChanged), sender, e);
                return;
            }

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null)
                    {
                        for (int i = 0; i < e.NewItems.Count; i++)
                        {
                            WatchedDevice wd = (WatchedDevice)e.NewItems[i];

                            // A new device is listed only if its use state is ForService and it is
                            // not a DestinationDevice. For example, a newly added Active device is
                            // ignored here.
                            if (wd.Config.UseState == DeviceUseState.ForService && wd.DeviceType != WatchedDeviceType.DestinationDevice)
                            {
                                UserDevices.Add(new SelectedDeviceInfoItem(this.UIDispatcher, wd, clientServices.Server.CurrentUser));
                            }
                        }
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                    {
                        for (int i = 0; i < e.OldItems.Count; i++)
                        {
                            WatchedDevice wd = (WatchedDevice)e.OldItems[i];

                            // The matches are copied with ToArray before removal, because removing
                            // from UserDevices while the query still enumerates it would break the
                            // enumeration. Every entry with that ID is removed, duplicates
                            // included.
                            var itemsForRemove = (from ud in UserDevices
                                                  where ud.DeviceID == wd.ID
                                                  select ud).ToArray();

                            foreach (var v in itemsForRemove)
                            {
                                UserDevices.Remove(v);
                            }
                        }
                    }
                    break;

                case NotifyCollectionChangedAction.Replace:
                    if (e.OldItems != null && e.NewItems != null)
                    {
                        // Only single-item replaces are accepted. One old and one new item pass.
                        // Two and two, or one and zero, throw.
                        if (e.OldItems.Count != e.NewItems.Count || e.OldItems.Count > 1)
                        {
                            throw new ArgumentOutOfRangeException("Invalid items count for replace in collection");
                        }

                        for (int i = 0; i < e.OldItems.Count; i++)
                        {
                            WatchedDevice wd = (WatchedDevice)e.NewItems[i];
                            WatchedDevice oldWD = (WatchedDevice)e.OldItems[i];

                            // The selection is tested against the new device's ID before the entry
                            // is rebuilt. The rebuilt item is a new object, so without reassigning
                            // it below the selection would still point to the discarded item.
                            bool isSelectedUserDevice = SelectedUserDevice != null && SelectedUserDevice.DeviceID == wd.ID;

                            // A ForService device replaces, in place, every entry with the old ID.
                            // If no entry matches, nothing is added, unlike in deviceChanged. Any
                            // other use state removes the entries for the old ID.
                            if (wd.Config.UseState == DeviceUseState.ForService)
                            {
                                for (int iDevice = 0; iDevice < UserDevices.Count; iDevice++)
                                {
                                    if (UserDevices[iDevice].DeviceID == oldWD.ID)
                                    {
                                        UserDevices[iDevice] = new SelectedDeviceInfoItem(this.UIDispatcher, wd, clientServices.Server.CurrentUser);

                                        if (isSelectedUserDevice)
                                        {
                                            SelectedUserDevice = UserDevices[iDevice];
                                        }
                                    }
                                }
                            }
                            else
                            {
                                var itemsForRemove = (from ud in UserDevices
                                                      where ud.DeviceID == oldWD.ID
                                                      select ud).ToArray();

                                foreach (var v in itemsForRemove)
                                {
                                    UserDevices.Remove(v);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Raised when either item list is null. When the call was posted through
                        // the dispatcher, the exception surfaces on the UI thread.
                        throw new ArgumentNullException("e.OldItems or e.NewItems is null");
                    }
                    break;

                case NotifyCollectionChangedAction.Reset:
                    // The selection is cleared before the list is emptied, so it never points at
                    // an item that has been removed.
                    SelectedUserDevice = null;
                    UserDevices.Clear();
                    break;

                // Move, and any action not handled above, leaves UserDevices unchanged.
                case NotifyCollectionChangedAction.Move:
                default:
                    break;
            }
        }
        /// <summary>
        /// Applies one device's new state to UserDevices. A ForService device is updated or added,
        /// and any other use state removes it. A null device is ignored before any dispatching.
        /// </summary>
        private void deviceChanged(WatchedDevice extDevice)
        {
            if (extDevice == null)
            {
                return;
            }

            if (!this.UIDispatcher.CheckAccess())
            {
                this.UIDispatcher.BeginInvoke(new Action<WatchedDevice>(deviceChanged), extDevice);
                return;
            }



            // Runs on the UI thread, and takes the same syncObj lock that changedPassword uses.
            lock (syncObj)
            {


                // Every entry with a matching ID is rebuilt, because the loop does not stop at the
                // first hit. Only when none matched is the device appended. For example, if device
                // 7 turns Active, its entry is removed. If it turns ForService and is not listed
                // yet, it is added.
                if (extDevice.Config.UseState == DeviceUseState.ForService)
                {
                    bool bDeviceFound = false;
                    bool isSelectedUserDevice = SelectedUserDevice != null && SelectedUserDevice.DeviceID == extDevice.ID;

                    for (int i = 0; i < UserDevices.Count; i++)
                    {
                        if (UserDevices[i].DeviceID == extDevice.ID)
                        {
                            UserDevices[i] = new SelectedDeviceInfoItem(this.UIDispatcher, extDevice, clientServices.Server.CurrentUser);

                            if (isSelectedUserDevice)
                            {
                                SelectedUserDevice = UserDevices[i];
                            }

                            bDeviceFound = true;
                        }
                    }

                    // A device is added here even if its type is DestinationDevice or WiFiRouter,
                    // because this path checks only the use state.
                    if (!bDeviceFound)
                    {
                        UserDevices.Add(new SelectedDeviceInfoItem(this.UIDispatcher, extDevice, clientServices.Server.CurrentUser));
                    }
                }
                else
                {
                    var itemsForRemove = (from ud in UserDevices
                                          where ud.DeviceID == extDevice.ID
                                          select ud).ToArray();

                    foreach (var v in itemsForRemove)
                    {
                        UserDevices.Remove(v);
                    }
                }



            }
        }

        /// <summary>
        /// Never yields null: a null backing value is read as an empty string, and a null
        /// assignment stores an empty string. Both the read and the write run under syncObj.
        /// </summary>
        private string changedPassword
        {
            get
            {
                lock (syncObj)
                {
                    if (_changedPassword == null)
                    {
                        _changedPassword = String.Empty;
                    }

                    return _changedPassword;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        _changedPassword = value;
                    }
                    else
                    {
                        _changedPassword = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Never returns null. The setter stores a shallow copy made with Array.Clone, so later
        /// changes to the caller's array do not reach it, but the WebUser objects are shared.
        /// </summary>
        private WebUser[] subordinateUsers
        {
            get
            {
                if (_subordinateUsers == null)
                {
                    _subordinateUsers = new WebUser[0];
                }

                return _subordinateUsers;
            }
            set
            {
                if (value != null)
                {
                    _subordinateUsers = (WebUser[])(value.Clone());
                }
                else
                {
                    _subordinateUsers = new WebUser[0];
                }
            }
        }
        /// <summary>
        /// Same null-to-empty and shallow-copy rules as subordinateUsers, for drivers.
        /// </summary>
        private RidesBookDriver[] subordinateDrivers
        {
            get
            {
                if (_subordinateDrivers == null)
                {
                    _subordinateDrivers = new RidesBookDriver[0];
                }

                return _subordinateDrivers;
            }
            set
            {
                if (value != null)
                {
                    _subordinateDrivers = (RidesBookDriver[])(value.Clone());
                }
                else
                {
                    _subordinateDrivers = new RidesBookDriver[0];
                }
            }
        }

        /// <summary>
        /// Completion handler for GetSubordinateUsersAsync. It rebuilds SubordinateUsersInfo from
        /// the result and restores the selection. A failure to post to the dispatcher is swallowed,
        /// so that result is dropped and this call does not reset LoadUsersConfigDataInProgress.
        /// </summary>
        private void GetSubordinateUsersFinished(object sender, GetSubordinateUsersCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, GetSubordinateUsersCompletedEventArgs>(GetSubordinateUsersFinished), sender, e);
                }
                catch
                {
                }
                return;
            }

            try
            {
                // Unsubscribes first, so the handler runs once per request. Each caller subscribes
                // again right before calling GetSubordinateUsersAsync.
                clientServices.Server.GetSubordinateUsersCompleted -= getSubordinateUsersFinishedWeakEvent.EventHandler;

                {
                    // The previous selection is saved before the list is cleared and the selection
                    // nulled, so it can be restored by UserID below.
                    WebUserInfoItem prevSelectedUser = SelectedSubordinateUserInfo;

                    SubordinateUsersInfo.Clear();

                    SelectedSubordinateUserInfo = null;


                    if (e.Error == null)
                    {
                        if (!e.Cancelled)
                        {

                            // The raw result is kept as a copy, and a view item is built for each
                            // user through the factory.
                            subordinateUsers = e.Result;

                            foreach (WebUser user in e.Result)
                            {
                                SubordinateUsersInfo.Add(webUserInfoItemFactory.Create(user));
                            }

                            WebUserInfoItem selUser = null;

                            // Selection rule: the previously selected UserID if it is still
                            // present, otherwise the first user, and null for an empty list. For
                            // example, with previous ID 5 and a new list of 3 and 5, user 5 is
                            // selected. With a list of 3 and 4, user 3 is selected.
                            if (SubordinateUsersInfo.Count > 0)
                            {
                                selUser = SubordinateUsersInfo[0];

                                if (prevSelectedUser != null)
                                {
                                    selUser = (from u in SubordinateUsersInfo
                                               where u.UserID == prevSelectedUser.UserID
                                               select u).FirstOrDefault();

                                    if (selUser == null)
                                    {
                                        selUser = SubordinateUsersInfo[0];
                                    }
                                }
                            }

                            SelectedSubordinateUserInfo = selUser;
                        }
                        else
                        {
                            // On cancel or error, the list stays empty and nothing is selected.
                            // Only the kind of popup differs.
                            log.Debug("GetSubordinateUsersFinished() canceled");

                            clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_GetUsersConfigDataCanceled);
                        }
                    }
                    else
                    {
                        log.Error("GetSubordinateUsersFinished() ERROR returned", e.Error);

                        clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_GetUsersConfigDataError);
                    }
                }
            }
            finally
            {
                // The flag is reset whatever the outcome, including an exception while the list is
                // being built.
                LoadUsersConfigDataInProgress = false;
            }

        }
        /// <summary>
        /// Called when the edit-user dialog closes. Only OK starts UpdateUserAsync, sending the
        /// current user's ID and the edited user. The completion handler is subscribed before the
        /// call, so the result cannot arrive before anyone is listening.
        /// </summary>
        private void EditWebUserFinished(IEditWebUserViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    clientServices.Server.UpdateUserCompleted += serverUpdateUserCompletedWeakEventHandler.EventHandler;

                    LoadUsersConfigDataInProgress = true;

                    clientServices.Server.UpdateUserAsync(clientServices.Server.CurrentUser.ID, extVM.User);
                }
            }
            finally
            {
                // Always runs, whatever the dialog result or any exception. It detaches the close
                // handler and disposes the dialog view model after its User has been read.
                extVM.OnViewClosed -= editWebUserFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }
        private void AddWebUserFinished(IEditWebUserViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    clientServices.Server.AddUserCompleted += serverAddUserCompletedWeakEventHandler.EventHandler;

                    LoadUsersConfigDataInProgress = true;

                    // Unlike an update, adding also sends the password entered in the dialog.
                    clientServices.Server.AddUserAsync(clientServices.Server.CurrentUser.ID, extVM.User, extVM.User_Password);
                }
            }
            finally
            {
                extVM.OnViewClosed -= addWebUserFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Any answer other than Yes does nothing. The user deleted is whichever one
        /// SelectedSubordinateUserInfo holds when the answer arrives.
        /// </summary>
        private void DeleteWebUserQuestionFinished(MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.Yes)
            {
                clientServices.Server.DeleteUserCompleted += serverDeleteUserCompletedWeakEventHandler.EventHandler;

                LoadUsersConfigDataInProgress = true;

                clientServices.Server.DeleteUserAsync(SelectedSubordinateUserInfo.UserID);
            }
        }

        private void DeleteReportedAppointmentQuestionFinished(MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.Yes)
            {
                clientServices.Server.DeleteReportedAppointmentCompleted += serverDeleteReportedAppointmentCompletedWeakEventHandler.EventHandler;

                // Appointment deletion uses its own ReportedAppointmensInProgress flag rather than
                // the users flag.
                ReportedAppointmensInProgress = true;

                clientServices.Server.DeleteReportedAppointmentAsync(SelectedAppointment.AppointmentID);
            }
        }

        /// <summary>
        /// Completion of AddUserAsync. After showing the result, the subordinate users are reloaded
        /// whether the add succeeded, was cancelled or failed.
        /// </summary>
        private void ServerAddUserCompleted(object sender, AddUserCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, AddUserCompletedEventArgs>(ServerAddUserCompleted), sender, e);
                }
                catch
                {
                }
                return;
            }

            // The flag drops here and is set again below for the reload.
            // GetSubordinateUsersFinished clears it when that reload finishes.
            LoadUsersConfigDataInProgress = false;
            clientServices.Server.AddUserCompleted -= serverAddUserCompletedWeakEventHandler.EventHandler;

            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerAddUserCompletedOK);
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerAddUserCanceled);
                }
            }
            else
            {
                clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerAddUserError);
            }

            // Subscribes again before starting the reload, because GetSubordinateUsersFinished
            // unsubscribes itself on every run.
            clientServices.Server.GetSubordinateUsersCompleted += getSubordinateUsersFinishedWeakEvent.EventHandler;

            LoadUsersConfigDataInProgress = true;

            clientServices.Server.GetSubordinateUsersAsync();
        }
        /// <summary>
        /// Same flow as ServerAddUserCompleted, with delete messages, followed by the same users
        /// reload.
        /// </summary>
        private void ServerDeleteUserCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(ServerDeleteUserCompleted), sender, e);
                }
                catch
                {
                }
                return;
            }

            LoadUsersConfigDataInProgress = false;

            clientServices.Server.DeleteUserCompleted -= serverDeleteUserCompletedWeakEventHandler.EventHandler;

            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerDeleteUserCompletedOK);
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerDeleteUserCanceled);
                }
            }
            else
            {
                clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerDeleteUserError);
            }

            clientServices.Server.GetSubordinateUsersCompleted += getSubordinateUsersFinishedWeakEvent.EventHandler;

            LoadUsersConfigDataInProgress = true;

            clientServices.Server.GetSubordinateUsersAsync();
        }
        /// <summary>
        /// Same flow as ServerAddUserCompleted, with edit messages, followed by the same users
        /// reload.
        /// </summary>
        private void ServerUpdateUserCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(ServerUpdateUserCompleted), sender, e);
                }
                catch
                {
                }
                return;
            }

            LoadUsersConfigDataInProgress = false;
            clientServices.Server.UpdateUserCompleted -= serverUpdateUserCompletedWeakEventHandler.EventHandler;

            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerEditUserCompletedOK);
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerEditUserCanceled);
                }
            }
            else
            {
                clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerEditUserError);
            }

            clientServices.Server.GetSubordinateUsersCompleted += getSubordinateUsersFinishedWeakEvent.EventHandler;

            LoadUsersConfigDataInProgress = true;

            clientServices.Server.GetSubordinateUsersAsync();
        }




        /// <summary>
        /// Completion handler for GetSubordinateDriversAsync. Unlike the users loader, it does not
        /// keep the previous selection. The first driver is selected, or none if the list is empty.
        /// </summary>
        private void getSubordinateDriversFinished(object sender, GetSubordinateDriversCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, GetSubordinateDriversCompletedEventArgs>(getSubordinateDriversFinished), sender, e);
                }
                catch
                {
                }
                return;
            }

            try
            {
                // Unsubscribes first, so the handler runs once per request. Callers subscribe
                // again before each reload.
                clientServices.Server.GetSubordinateDriversCompleted -= getSubordinateDriversFinishedWeakEvent.EventHandler;

                SubordinateDriversInfo.Clear();

                SelectedSubordinateDriverInfo = null;

                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        subordinateDrivers = e.Result;

                        foreach (RidesBookDriver driver in e.Result)
                        {
                            // Driver items are created directly with the UI dispatcher rather than
                            // through a factory.
                            SubordinateDriversInfo.Add(new RidesBookDriverInfoItem(this.UIDispatcher, driver));
                        }

                        if (SubordinateDriversInfo.Count > 0)
                        {
                            SelectedSubordinateDriverInfo = SubordinateDriversInfo[0];
                        }
                    }
                    else
                    {
                        log.Debug("getSubordinateDriversFinished() canceled");

                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_GetDriversConfigDataCanceled);
                    }
                }
                else
                {
                    log.Error("getSubordinateDriversFinished() ERROR returned", e.Error);

                    clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_GetDriversConfigDataError);
                }
            }
            finally
            {
                // Reset whatever the outcome, including an exception while the list is being
                // filled.
                LoadDriversConfigDataInProgress = false;
            }
        }

        /// <summary>
        /// Only Yes deletes. The driver is identified by the DriverDbID of the selection current
        /// when the answer arrives.
        /// </summary>
        private void DeleteDriverQuestionFinished(MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.Yes)
            {
                clientServices.Server.DeleteDriverCompleted += serverDeleteDriverCompletedWeakEventHandler.EventHandler;

                LoadDriversConfigDataInProgress = true;

                clientServices.Server.DeleteDriverAsync(SelectedSubordinateDriverInfo.DriverDbID);
            }
        }

        /// <summary>
        /// Completion of DeleteDriverAsync. After the message, it reloads the subordinate drivers
        /// and asks DriversConfig to refresh from the server.
        /// </summary>
        private void serverDeleteDriverCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(serverDeleteDriverCompleted), sender, e);
                }
                catch
                {
                }
                return;
            }

            LoadDriversConfigDataInProgress = false;

            clientServices.Server.DeleteDriverCompleted -= serverDeleteDriverCompletedWeakEventHandler.EventHandler;

            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerDeleteDriverCompletedOK);
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerDeleteDriverCanceled);
                }
            }
            else
            {
                clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerDeleteDriverError);
            }

            clientServices.Server.GetSubordinateDriversCompleted += getSubordinateDriversFinishedWeakEvent.EventHandler;

            LoadDriversConfigDataInProgress = true;

            clientServices.Server.GetSubordinateDriversAsync();

            // Called right after the async reload starts, without waiting for it, so the two
            // refreshes run independently.
            clientServices.DriversConfig.RefreshDriversFromServer();
        }






        /// <summary>
        /// Called when the add-driver dialog closes. On OK, AutoAssignFictiousDriverCardID chooses
        /// the server call. The fictitious-card path sends only DriverName, and the other path
        /// sends the whole Driver.
        /// </summary>
        private void addDriverFinished(IEditDriverViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    if (extVM.AutoAssignFictiousDriverCardID)
                    {
                        // This path reports through AddDriverFictiousDriverCardIDCompleted, a
                        // different event from AddDriverCompleted, with its own weak handler.
                        clientServices.Server.AddDriverFictiousDriverCardIDCompleted += serverAddDriverFictiousDriverCardIDCompletedWeakEventHandler.EventHandler;

                        LoadDriversConfigDataInProgress = true;

                        clientServices.Server.AddDriverFictiousDriverCardIDAsync(extVM.Driver.DriverName);
                    }
                    else
                    {
                        clientServices.Server.AddDriverCompleted += serverAddDriverCompletedWeakEventHandler.EventHandler;

                        LoadDriversConfigDataInProgress = true;

                        clientServices.Server.AddDriverAsync(extVM.Driver);
                    }
                }
            }
            finally
            {
                // Always detaches the close handler and disposes the dialog view model, after its
                // Driver has been read.
                extVM.OnViewClosed -= addDriverFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Completion of AddDriverAsync. It follows the same sequence as
        /// serverDeleteDriverCompleted: clear the flag, unsubscribe, show the message, then reload
        /// the drivers and refresh DriversConfig whatever the outcome.
        /// </summary>
        private void serverAddDriverCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(serverAddDriverCompleted), sender, e);
                }
                catch
                {
                }
                return;
            }

            LoadDriversConfigDataInProgress = false;
            clientServices.Server.AddDriverCompleted -= serverAddDriverCompletedWeakEventHandler.EventHandler;

            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerAddDriverCompletedOK);
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerAddDriverCanceled);
                }
            }
            else
            {
                clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerAddDriverError);
            }

            clientServices.Server.GetSubordinateDriversCompleted += getSubordinateDriversFinishedWeakEvent.EventHandler;

            LoadDriversConfigDataInProgress = true;

            clientServices.Server.GetSubordinateDriversAsync();

            clientServices.DriversConfig.RefreshDriversFromServer();
        }
    }
}
