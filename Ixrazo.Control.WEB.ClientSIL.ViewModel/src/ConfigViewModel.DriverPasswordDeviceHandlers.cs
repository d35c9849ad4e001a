/*
 * Handles the closing of the driver, password, device and rides-book settings dialogs, and the
 * completion of the asynchronous server calls those dialogs start. Each dialog handler acts only
 * when the result is OK: it subscribes a completion handler to the matching server event, raises
 * an in-progress flag and starts the async call; in its finally block it detaches from the
 * dialog's close event and disposes the dialog view model. Each completion handler first moves
 * itself onto the UI thread, then clears the flag, unsubscribes itself and shows an info or error
 * box. The driver and set-password handlers then reload the subordinate drivers or users. The
 * changedPassword field carries the new password from the dialog to the completion handler.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.ServiceModel;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ConfigViewModel : ViewModelBase, IConfigViewModel, IReinitializable 
    {
        #region Services Handling

        /// <summary>
        /// Runs when the server finishes adding a fictitious driver card. Off the UI thread it
        /// re-queues itself through the dispatcher with the same sender and arguments and returns;
        /// any exception from that posting is swallowed. The queued second call passes CheckAccess
        /// and does the real work.
        /// </summary>
        private void serverAddDriverFictiousDriverCardIDCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // CheckAccess is false when the server raises the event on a worker thread, but
            // message boxes and bound progress flags must be touched on the UI thread.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(serverAddDriverFictiousDriverCardIDCompleted), sender, e);
                }
                catch
                {
                }
            }
            else
            {
                LoadDriversConfigDataInProgress = false;
                // Detaching here pairs with the subscription made before the add call. A later add
                // therefore starts with exactly one subscription, and this handler does not run
                // again for another completion of the same event.
                clientServices.Server.AddDriverFictiousDriverCardIDCompleted -= serverAddDriverFictiousDriverCardIDCompletedWeakEventHandler.EventHandler;
                // The outcome is chosen in a fixed order. A non-null Error gives the error box
                // even if Cancelled is also set. Only when Error is null does Cancelled choose
                // between the cancel and success messages.
                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerAddDriverCompletedOK);
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerAddDriverCanceled);
                    }

                }
                else
                {
                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerAddDriverError);
                }
                // The subordinate driver list is reloaded whatever the outcome, including errors.
                // The handler is attached before GetSubordinateDriversAsync starts so that a quick
                // completion cannot be missed, and the flag is raised again for the reload.
                clientServices.Server.GetSubordinateDriversCompleted += getSubordinateDriversFinishedWeakEvent.EventHandler;
                LoadDriversConfigDataInProgress = true;
                clientServices.Server.GetSubordinateDriversAsync();
                // Besides the server call, the cached drivers configuration is refreshed, so the
                // list and the config stay in step after the add.
                clientServices.DriversConfig.RefreshDriversFromServer();
            }
        }



        /// <summary>
        /// Runs when the edit-driver dialog closes. Only MessageBoxResult.OK sends extVM.Driver to
        /// the server; any other result just releases the dialog. extVM.Driver is read inside the
        /// try, before the finally block disposes the view model.
        /// </summary>
        private void editDriverFinished(IEditDriverViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    // Subscribing before UpdateDriverAsync keeps a completion that arrives
                    // immediately from being lost; the completion handler removes this same weak
                    // handler.
                    clientServices.Server.UpdateDriverCompleted += serverUpdateDriverCompletedWeakEventHandler.EventHandler;
                    LoadDriversConfigDataInProgress = true;
                    clientServices.Server.UpdateDriverAsync(extVM.Driver);
                }
            }
            finally
            {
                // The finally block detaches and disposes even if subscribing or starting the call
                // throws. Each dialog instance is used once, so a new dialog needs a fresh
                // subscription.
                extVM.OnViewClosed -= editDriverFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Mirrors the add-driver completion handler with update-specific messages. It reloads the
        /// subordinate drivers after success, cancellation and error alike.
        /// </summary>
        private void serverUpdateDriverCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(serverUpdateDriverCompleted), sender, e);
                }
                catch
                {
                }
            }
            else
            {
                // The flag raised in editDriverFinished is cleared before the messages are shown,
                // then raised again below for the reload.
                LoadDriversConfigDataInProgress = false;
                clientServices.Server.UpdateDriverCompleted -= serverUpdateDriverCompletedWeakEventHandler.EventHandler;
                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateDriverCompletedOK);
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateDriverCanceled);
                    }

                }
                else
                {
                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerUpdateDriverError);
                }
                // The reload runs after the message box call, so the list refresh follows whatever
                // message was shown.
                clientServices.Server.GetSubordinateDriversCompleted += getSubordinateDriversFinishedWeakEvent.EventHandler;
                LoadDriversConfigDataInProgress = true;
                clientServices.Server.GetSubordinateDriversAsync();
                clientServices.DriversConfig.RefreshDriversFromServer();
            }
        }


        /// <summary>
        /// Runs when the change-own-password dialog closes. On OK it sends the current user's ID
        /// together with the old and new passwords from the dialog. The progress shown is
        /// EnvironmentSettingsInProgress, not a drivers or users flag.
        /// </summary>
        private void editPasswordForChangeFinished(IChangePasswordViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    clientServices.Server.ChangeUserPasswordCompleted += serverChangeUserPasswordCompletedWeakEventHandler.EventHandler;
                    // The new password is copied into the field before the call, because the
                    // dialog is disposed in finally and the completion handler needs the value
                    // after that.
                    changedPassword = extVM.NewPassword;
                    EnvironmentSettingsInProgress = true;
                    clientServices.Server.ChangeUserPasswordAsync(clientServices.Server.CurrentUser.ID,extVM.OldPassword, changedPassword);
                }
            }
            finally
            {
                extVM.OnViewClosed -= editPasswordForChangeFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Runs when the set-password dialog for a subordinate user closes. The target user ID
        /// comes from SelectedSubordinateUserInfo at the moment of closing, not from the dialog;
        /// only the password is taken from the dialog.
        /// </summary>
        private void editPasswordForSetFinished(ISetWebUserPasswordViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    clientServices.Server.SetUserPasswordCompleted += serverSetUserPasswordCompletedWeakEventHandler.EventHandler;
                    // This uses the users-config progress flag, because completion reloads the
                    // subordinate users list under the same flag.
                    LoadUsersConfigDataInProgress=true;
                    clientServices.Server.SetUserPasswordAsync(SelectedSubordinateUserInfo.UserID, extVM.Password);
                }
            }
            finally
            {
                extVM.OnViewClosed -= editPasswordForSetFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }



        /// <summary>
        /// Completion of the own-password change. It does not reload any list, since only the
        /// signed-in user's credentials are affected.
        /// </summary>
        private void serverChangeUserPasswordCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(serverChangeUserPasswordCompleted), sender, e);
                }
                catch
                {
                }
            }
            else
            {
                EnvironmentSettingsInProgress = false;
                clientServices.Server.ChangeUserPasswordCompleted -= serverChangeUserPasswordCompletedWeakEventHandler.EventHandler;
                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerChangeUserPasswordCompletedOK);
                        // The client's stored password is replaced only on success. After a
                        // cancellation or an error, Server.UserPassword keeps the old value.
                        clientServices.Server.UserPassword = changedPassword;
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerChangeUserPasswordCanceled);
                    }
                }
                else
                {
                    // The error text is formatted with a detail chosen by exception type. A
                    // FaultException from the service contributes its own Message. Any other
                    // error, for example a timeout, inserts Catalog.Exception_CommunicationError
                    // instead.
                    clientGuiServices.MessageBoxPopUpError(string.Format(Catalog.Msg_ServerChangeUserPasswordError, (e.Error is FaultException)
                                                                ? e.Error.Message
                                                                : Catalog.Exception_CommunicationError));
                }
            }
        }


        /// <summary>
        /// Completion of setting a subordinate user's password. It follows the same dispatch, flag,
        /// unsubscribe and message steps as the other handlers, then reloads the users.
        /// </summary>
        private void serverSetUserPasswordCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(serverSetUserPasswordCompleted), sender, e);
                }
                catch
                {
                }
            }
            else
            {
                // The flag is cleared and then raised again below for the users reload, so a bound
                // busy indicator briefly turns off between the two.
                LoadUsersConfigDataInProgress = false;
                clientServices.Server.SetUserPasswordCompleted -= serverSetUserPasswordCompletedWeakEventHandler.EventHandler;
                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerSetUserPasswordCompletedOK);
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerSetUserPasswordCanceled);
                    }
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerSetUserPasswordError);
                }
                // The users list is reloaded whatever the outcome. The handler is attached before
                // the async call starts, as with the driver reload.
                clientServices.Server.GetSubordinateUsersCompleted += getSubordinateUsersFinishedWeakEvent.EventHandler;
                LoadUsersConfigDataInProgress = true;
                clientServices.Server.GetSubordinateUsersAsync();
            }
        }


        /// <summary>
        /// Runs when the extended device config dialog closes. Unlike the driver and password
        /// paths, it subscribes the method itself rather than a weak handler; the completion
        /// handler removes that same method delegate, so the pair stays balanced.
        /// </summary>
        private void editDeviceExtendedConfigFinished(IEditDeviceExtendedConfigViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    clientServices.Server.UpdateDeviceExtendedConfigCompleted += serverUpdateDeviceExtendedConfigCompleted;
                    DeviceConfigInProgress = true;
                    // The whole ExtendedConfig object from the dialog is sent in one call while
                    // the dialog is still alive; it is disposed only afterwards in finally.
                    clientServices.Server.UpdateDeviceExtendedConfigAsync(extVM.ExtendedConfig);
                }
            }
            finally
            {
                extVM.OnViewClosed -= editDeviceExtendedConfigFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Runs when the fuel-volume dialog closes. On OK it sends the device ID and the per-tick
        /// volume in cubic centimetres, taken from the dialog before it is disposed.
        /// </summary>
        private void editDeviceFuelVolumePerOneTickFinished(IEditDeviceFuelVolumePerOneTickViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    clientServices.Server.UpdateDeviceFuelVolumePerOneTickCompleted += serverUpdateDeviceFuelVolumePerOneTickCompleted;
                    DeviceConfigInProgress = true;
                    clientServices.Server.UpdateDeviceFuelVolumePerOneTickAsync(extVM.DeviceID, extVM.FuelVolumePerOneTickCm3);
                }
            }
            finally
            {
                extVM.OnViewClosed -= editDeviceFuelVolumePerOneTickFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }
        /// <summary>
        /// Completion of the extended config update. It only clears DeviceConfigInProgress,
        /// unsubscribes and reports; no device list is reloaded here.
        /// </summary>
        private void serverUpdateDeviceExtendedConfigCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(serverUpdateDeviceExtendedConfigCompleted), sender, e);
                }
                catch
                {
                }
            }
            else
            {
                DeviceConfigInProgress = false;
                // The removed delegate is this method, matching the direct subscription in
                // editDeviceExtendedConfigFinished.
                clientServices.Server.UpdateDeviceExtendedConfigCompleted -= serverUpdateDeviceExtendedConfigCompleted;
                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateDeviceExtendedConfigCompletedOK);
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateDeviceExtendedConfigCanceled);
                    }
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerUpdateDeviceExtendedConfigError);
                }
            }
        }


        /// <summary>
        /// Completion of the fuel-volume update. It follows the same steps as the extended config
        /// handler, with its own catalog messages.
        /// </summary>
        private void serverUpdateDeviceFuelVolumePerOneTickCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(serverUpdateDeviceFuelVolumePerOneTickCompleted), sender, e);
                }
                catch
                {
                }
            }
            else
            {
                DeviceConfigInProgress = false;
                clientServices.Server.UpdateDeviceFuelVolumePerOneTickCompleted -= serverUpdateDeviceFuelVolumePerOneTickCompleted;
                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateDeviceFuelVolumePerOneTickCompletedOK);
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateDeviceFuelVolumePerOneTickCompletedCanceled);
                    }
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerUpdateDeviceFuelVolumePerOneTickCompletedError);
                }
            }
        }

        /// <summary>
        /// Runs when the device permissions dialog closes. It sends the device ID, the validity
        /// flag and the permissions.
        /// </summary>
        private void editDevicePermissionsFinished(IEditDevicePermissionsViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    clientServices.Server.UpdateDevicePermissionsCompleted += updateDevicePermissionsCompleted;
                    DeviceConfigInProgress=true;
                    // ToArray copies the permission sequence into a new array before the finally
                    // block disposes the dialog view model.
                    clientServices.Server.UpdateDevicePermissionsAsync(extVM.DeviceID, extVM.Config.DevicePermissionsValid,
                                                                       extVM.Config.DevicePermissions.ToArray());
                }
            }
            finally
            {
                extVM.OnViewClosed -= editDevicePermissionsFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }



        /// <summary>
        /// Runs when the rides-book settings dialog closes. The dialog's settings and the current
        /// user's GUISettings object go to UpdateGUISettings. The object then sent to the server is
        /// the current user's one, not the dialog's, so whatever UpdateGUISettings places in it is
        /// what the server receives.
        /// </summary>
        private void editRidesBookCommonSettingsFinished(IEditRidesBookCommonSettingsViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    WebGUISettings currentGUISettings = clientServices.Server.CurrentUser.GUISettings;
                    rbVGUISettingsInfoServices.UpdateGUISettings(extVM.GuiSettings, currentGUISettings);
                    clientServices.Server.UpdateWEBUserGUISettingsCompleted += serverUpdateWEBUserGUISettingsCompleted;
                    EnvironmentSettingsInProgress = true;
                    clientServices.Server.UpdateWEBUserGUISettingsAsync(currentGUISettings);
                }
            }
            finally
            {
                extVM.OnViewClosed -= editRidesBookCommonSettingsFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Completion of the device permissions update. It uses direct, not weak, subscription and
        /// only clears the flag and reports the outcome.
        /// </summary>
        private void updateDevicePermissionsCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(updateDevicePermissionsCompleted), sender, e);
                }
                catch
                {
                }
            }
            else
            {
                DeviceConfigInProgress = false;
                clientServices.Server.UpdateDevicePermissionsCompleted -= updateDevicePermissionsCompleted;
                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateDevicePermissionsCompletedOK);
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateDevicePermissionsCompletedCanceled);
                    }
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerUpdateDevicePermissionsCompletedCompletedError);
                }
            }
        }



        /// <summary>
        /// Completion of the rides-book settings update. It clears EnvironmentSettingsInProgress,
        /// the same flag as the password change.
        /// </summary>
        private void serverUpdateWEBUserGUISettingsCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(serverUpdateWEBUserGUISettingsCompleted), sender, e);
                }
                catch
                {
                }
            }
            else
            {
                EnvironmentSettingsInProgress = false;
                clientServices.Server.UpdateWEBUserGUISettingsCompleted -= serverUpdateWEBUserGUISettingsCompleted;
                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        // On success the rides-book view reloads its data before the confirmation
                        // box, so the view reflects the saved settings. Cancellation and errors
                        // skip the reload.
                        IRidesBookControlViewModel vm = clientGuiServices.RidesBookControlViewModel;
                        vm.ReloadRidesBoookData();
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerChangeRidesBookCommonSettingsCompletedOK);
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerChangeRidesBookCommonSettingsCanceled);
                    }
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerChangeRidesBookCommonSettingsError);
                }
            }
        }


        /// <summary>
        /// Runs when the basic device config dialog closes. The subscription and the flag are set
        /// before the device lookup, and the server call is made only when clientServices.GetDevice
        /// finds the device.
        /// </summary>
        private void editDeviceBasicConfigFinished(IEditDeviceBasicConfigViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    clientServices.Server.UpdateDeviceBasicConfigCompleted += serverUpdateDeviceBasicConfigCompleted;
                    DeviceConfigInProgress = true;
                    // The cached device is needed because the call takes some of its arguments
                    // from it rather than from the dialog.
                    WatchedDevice device = clientServices.GetDevice(extVM.DeviceID);
                    if (device != null)
                    {
                        // The argument list mixes two sources. The description, registration
                        // number, alarm SMS and email settings, ride merging, manual mileage,
                        // speed limit email and the two economy fuel limits come from the dialog.
                        // All notification settings for user events 2, 3 and 4 come from
                        // device.Config. The SMS block and the email block are interleaved in the
                        // order the call requires.
                        clientServices.Server.UpdateDeviceBasicConfigAsync(extVM.DeviceID, extVM.Description,
                                                                            extVM.UserAlarmNotificationSMSEnabled,
                                                                            extVM.UserAlarmNotificationSMSTemplate,
                                                                            extVM.UserAlarmNotificationSMSTlfNumber1,
                                                                            extVM.UserAlarmNotificationSMSTlfNumber2,
                                                                            extVM.UserAlarmNotificationEmailEnabled,
                                                                            extVM.UserAlarmNotificationEmailSubjectTemplate,
                                                                            extVM.UserAlarmNotificationEmailBodyTemplate,
                                                                            extVM.UserAlarmNotificationEmail1,
                                                                            extVM.UserAlarmNotificationEmail2,
                                                                            extVM.MergeRelatedRides,
                                                                            extVM.MergeRelatedRidesIntervalS,
                                                                            device.Config.UserEvent_2_NotificationSMSEnabled,
                                                                            device.Config.UserEvent_2_NotificationSMSTemplate,
                                                                            device.Config.UserEvent_2_NotificationSMSTlfNumber1,
                                                                            device.Config.UserEvent_2_NotificationSMSTlfNumber2,
                                                                            device.Config.UserEvent_3_NotificationSMSEnabled,
                                                                            device.Config.UserEvent_3_NotificationSMSTemplate,
                                                                            device.Config.UserEvent_3_NotificationSMSTlfNumber1,
                                                                            device.Config.UserEvent_3_NotificationSMSTlfNumber2,
                                                                            device.Config.UserEvent_4_NotificationSMSEnabled,
                                                                            device.Config.UserEvent_4_NotificationSMSTemplate,
                                                                            device.Config.UserEvent_4_NotificationSMSTlfNumber1,
                                                                            device.Config.UserEvent_4_NotificationSMSTlfNumber2,
                                                                            extVM.ApplyManualMileageReadingForNewRides,
                                                                            extVM.SpeedLimitNotificationEmailEnabled,
                                                                            extVM.SpeedLimitKmH,
                                                                            extVM.SpeedLimitNotificationEmailSubjectTemplate,
                                                                            extVM.SpeedLimitNotificationEmailBodyTemplate,
                                                                            extVM.SpeedLimitNotificationEmailAddress1,
                                                                            extVM.SpeedLimitNotificationEmailAddress2,
                                                                            device.Config.UserEvent_3_NotificationEmailEnabled,
                                                                            device.Config.UserEvent_3_NotificationEmailSubjectTemplate,
                                                                            device.Config.UserEvent_3_NotificationEmailBodyTemplate,
                                                                            device.Config.UserEvent_3_NotificationEmailAddress1,
                                                                            device.Config.UserEvent_3_NotificationEmailAddress2,
                                                                            device.Config.UserEvent_4_NotificationEmailEnabled,
                                                                            device.Config.UserEvent_4_NotificationEmailSubjectTemplate,
                                                                            device.Config.UserEvent_4_NotificationEmailBodyTemplate,
                                                                            device.Config.UserEvent_4_NotificationEmailAddress1,
                                                                            device.Config.UserEvent_4_NotificationEmailAddress2,
                                                                            extVM.EconomyFuelConsumptionLimit1_L100km,
                                                                            extVM.EconomyFuelConsumptionLimit2_L100km,
                                                                            extVM.RegNo);
                    }
                }
            }
            finally
            {
                // Detach and dispose happen whether or not the device was found and whether or not
                // the call started.
                extVM.OnViewClosed -= editDeviceBasicConfigFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Completion of the basic device config update. It follows the same steps as the other
        /// device handlers: it clears DeviceConfigInProgress, removes the direct subscription and
        /// reports the result.
        /// </summary>
        private void serverUpdateDeviceBasicConfigCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(serverUpdateDeviceBasicConfigCompleted), sender, e);
                }
                catch
                {
                }
            }
            else
            {
                DeviceConfigInProgress = false;
                // The same method delegate added in editDeviceBasicConfigFinished is removed, so
                // repeated edits do not stack handlers.
                clientServices.Server.UpdateDeviceBasicConfigCompleted -= serverUpdateDeviceBasicConfigCompleted;
                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateDeviceBasicConfigCompletedOK);
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ServerUpdateDeviceBasicConfigCompletedCanceled);
                    }
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ServerUpdateDeviceBasicConfigCompletedError);
                }
            }
        }
        #endregion Services Handling



    }
}
