/*
 * Command handlers for the configuration view model that open edit dialogs for the selected
 * device's SMS notifications, monthly SMS limit, engine counter calibration and fuel tank volume,
 * and for the current user's custom email sender address; they also clear two search filter texts.
 * Most Edit methods pair with a Can method that gates them on the selection, the device type and
 * per-user flags. The Edit method then fetches the device from clientServices, copies its stored
 * config into a view model from clientGuiServices, subscribes the close callback through a weak
 * event wrapper and shows the view. For the SMS limit, the close callback starts an asynchronous
 * server update, and its completion handler, run on the UI thread, reports the outcome.
 * DeviceConfigInProgress is set while that update runs and blocks the engine counter calibration
 * command until it completes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    partial class ConfigViewModel
    {
        #region Alarm 1 Event User Notification by SMS

        /// <summary>
        /// Opens the SMS notification dialog for the selected device, prefilled with its stored
        /// settings for four user events. If the gate fails or the device lookup returns null,
        /// nothing opens and nothing is reported.
        /// </summary>
        private void EditEtloc50SMSNotification(object extParam)
        {
            if (CanEditEtloc50SMSNotification(extParam) && SelectedUserDevice != null)
            {
                // SelectedUserDevice supplies only the ID here. The full device, with its Config,
                // comes from clientServices, and a null result ends the command silently.
                var device = clientServices.GetDevice(SelectedUserDevice.DeviceID);

                if (device != null)
                {
                    var editVM = clientGuiServices.EditEtloc50SMSNotificationViewModel;
                    editVM.DeviceID = device.ID;
                    // Event 1 is filled from the UserAlarmNotification* fields of the config,
                    // while events 2 to 4 come from the matching UserEvent_N fields. Keep this
                    // mapping when adding or renaming fields.
                    editVM.UserEvent_1_NotificationSMSEnabled = device.Config.UserAlarmNotificationSMSEnabled;
                    editVM.UserEvent_1_NotificationSMSTemplate = device.Config.UserAlarmNotificationSMSTemplate;
                    editVM.UserEvent_1_NotificationSMSTlfNumber1 = device.Config.UserAlarmNotificationSMSTlfNumber1;
                    editVM.UserEvent_1_NotificationSMSTlfNumber2 = device.Config.UserAlarmNotificationSMSTlfNumber2;
                    editVM.UserEvent_2_NotificationSMSEnabled = device.Config.UserEvent_2_NotificationSMSEnabled;
                    editVM.UserEvent_2_NotificationSMSTemplate = device.Config.UserEvent_2_NotificationSMSTemplate;
                    editVM.UserEvent_2_NotificationSMSTlfNumber1 = device.Config.UserEvent_2_NotificationSMSTlfNumber1;
                    editVM.UserEvent_2_NotificationSMSTlfNumber2 = device.Config.UserEvent_2_NotificationSMSTlfNumber2;
                    editVM.UserEvent_3_NotificationSMSEnabled = device.Config.UserEvent_3_NotificationSMSEnabled;
                    editVM.UserEvent_3_NotificationSMSTemplate = device.Config.UserEvent_3_NotificationSMSTemplate;
                    editVM.UserEvent_3_NotificationSMSTlfNumber1 = device.Config.UserEvent_3_NotificationSMSTlfNumber1;
                    editVM.UserEvent_3_NotificationSMSTlfNumber2 = device.Config.UserEvent_3_NotificationSMSTlfNumber2;
                    editVM.UserEvent_4_NotificationSMSEnabled = device.Config.UserEvent_4_NotificationSMSEnabled;
                    editVM.UserEvent_4_NotificationSMSTemplate = device.Config.UserEvent_4_NotificationSMSTemplate;
                    editVM.UserEvent_4_NotificationSMSTlfNumber1 = device.Config.UserEvent_4_NotificationSMSTlfNumber1;
                    editVM.UserEvent_4_NotificationSMSTlfNumber2 = device.Config.UserEvent_4_NotificationSMSTlfNumber2;
                    // The close result and the view model are delivered to
                    // editEtloc50SMSNotificationFinishedWeakEvent.Event. Subscribing before Show
                    // puts the handler in place before the user can close the dialog.
                    editVM.OnViewClosed += new Action<IEditEtloc50SMSNotificationViewModel, MessageBoxResult>(editEtloc50SMSNotificationFinishedWeakEvent.Event);
                    editVM.View.Show();
                }
            }
        }

        private bool CanEditEtloc50SMSNotification(object extParam)
        {
            // Only Level_GT06 devices qualify, and only while
            // EditEtloc50SMSNotificationEnabledForUser is set. A null selection returns false
            // before its type is read.
            return SelectedUserDevice != null && SelectedUserDevice.DeviceType == WatchedDeviceType.Level_GT06 && EditEtloc50SMSNotificationEnabledForUser;
        }

        #endregion

        #region Device Notification Limit

        /// <summary>
        /// Completion handler for UpdateDeviceSMSNotificationLimitAsync. It can be raised off the
        /// UI thread, so it first checks the dispatcher before touching view-model state or showing
        /// message boxes.
        /// </summary>
        private void serverUpdateDeviceSMSNotificationLimitCompleted(object extSender, System.ComponentModel.AsyncCompletedEventArgs extResult)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    // Re-posts this same method with the same sender and arguments to the UI
                    // thread. The return below means the rest of the method only runs in that
                    // UI-thread pass. If BeginInvoke throws, the exception is caught and this
                    // completion is not processed.
                    UIDispatcher.BeginInvoke(new Action<object, System.ComponentModel.AsyncCompletedEventArgs>(serverUpdateDeviceSMSNotificationLimitCompleted), new object[] { extSender, extResult });
                }
                catch { }
                return;
            }

            // The busy flag is cleared before the outcome is checked, so calibration editing
            // becomes available again after an error, a cancel or a success alike.
            DeviceConfigInProgress = false;
            // Detaching here matches the attach made for each save in
            // editDeviceSMSNotificationLimitFinished, so each request's completion is handled by
            // one subscription only.
            clientServices.Server.UpdateDeviceSMSNotificationLimitCompleted -= serverUpdateDeviceSMSNotificationLimitCompletedWeakEventHandler.EventHandler;

            if (extResult.Error != null)
            {
                // An error takes precedence: the error box is shown and Cancelled is not
                // inspected.
                clientGuiServices.MessageBoxPopUpError(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Msg_ServerUpdateDeviceSMSNotificationLimitCompletedError);
                return;
            }

            //Cancel
            if (extResult.Cancelled)
            {
                clientGuiServices.MessageBoxPopUpInfo(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Msg_ServerUpdateDeviceSMSNotificationLimitCompletedCanceled);
            }
            else
            {
                // Reached only when there was neither an error nor a cancellation.
                clientGuiServices.MessageBoxPopUpInfo(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Msg_ServerUpdateDeviceSMSNotificationLimitCompletedOK);
            }
        }

        /// <summary>
        /// Close callback of the SMS limit dialog. Only MessageBoxResult.OK triggers a save; any
        /// other result just releases the dialog.
        /// </summary>
        private void editDeviceSMSNotificationLimitFinished(IEditDeviceSMSNotificationLimitViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                //save
                if (extResult == MessageBoxResult.OK)
                {
                    // The completion handler is attached and DeviceConfigInProgress set before the
                    // asynchronous call starts. This way the completion always finds a subscriber,
                    // and calibration editing stays blocked until it arrives. The value sent is
                    // the limit as edited in extVM.
                    clientServices.Server.UpdateDeviceSMSNotificationLimitCompleted += serverUpdateDeviceSMSNotificationLimitCompletedWeakEventHandler.EventHandler;
                    DeviceConfigInProgress = true;
                    clientServices.Server.UpdateDeviceSMSNotificationLimitAsync(extVM.DeviceID, extVM.NotificationSMSMonthlyLimit);
                }
            }
            finally
            {
                // Runs for every result, and also if starting the update throws, so each dialog
                // instance is detached and disposed once whatever happens above.
                extVM.OnViewClosed -= editDeviceSMSNotificationLimitFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// CanEditDeviceSMSNotificationLimit guarantees a non-null SelectedUserDevice before its
        /// DeviceID is read. Unlike calibration, this command is not gated on
        /// DeviceConfigInProgress.
        /// </summary>
        private void EditDeviceSMSNotificationLimit(object extParam)
        {
            if (CanEditDeviceSMSNotificationLimit(extParam))
            {
                var device = clientServices.GetDevice(SelectedUserDevice.DeviceID);

                if (device != null)
                {
                    var editVM = clientGuiServices.EditDeviceSMSNotificationLimitViewModel;
                    editVM.DeviceID = device.ID;
                    // Prefilled with the stored monthly limit. The DeviceID set above travels with
                    // the view model to the save in editDeviceSMSNotificationLimitFinished.
                    editVM.NotificationSMSMonthlyLimit = device.Config.NotificationSMSMonthlyLimit;
                    editVM.OnViewClosed += new Action<IEditDeviceSMSNotificationLimitViewModel, MessageBoxResult>(editDeviceSMSNotificationLimitFinishedWeakEvent.Event);
                    editVM.View.Show();
                }
            }
        }

        private bool CanEditDeviceSMSNotificationLimit(object extParam)
        {
            // Any device type qualifies; only a selection and the per-user flag are required.
            return SelectedUserDevice != null && EditDeviceSMSNotificationLimitEnabledForUser;
        }


        #endregion

        #region DeviceEngineCounterCalibration

        /// <summary>
        /// Opens the engine counter calibration dialog whose variant is chosen by device type. Each
        /// counter slot gets an enable flag, a description and a calibration value from the
        /// type-specific config.
        /// </summary>
        private void EditDeviceEngineCounterCalibration(object extParam)
        {
            if (CanEditDeviceEngineCounterCalibration(extParam))
            {
                var device = clientServices.GetDevice(SelectedUserDevice.DeviceID);

                if (device != null)
                {
                    // The dialog variant follows the device type. SXM and Universal use the
                    // five-counter view (counters 2 to 6), while Level, Cytedor and Level_GT06
                    // use the four-counter view (counters 2 to 5). Other types open nothing.
                    switch (device.DeviceType)
                    {
                        case WatchedDeviceType.SXMxx:
                            {
                                // A DeviceType of SXMxx is taken to mean the object is an
                                // SXMWatchedDevice. The result of the as cast is used below
                                // without a null check.
                                var dev = device as SXMWatchedDevice;

                                var editVM = clientGuiServices.EditDeviceEngineCounterCalibration_5ECInputsViewModel;
                                editVM.DeviceID = device.ID;
                                // The caption is the resource template with the device's RegNo
                                // formatted into it.
                                editVM.Caption = string.Format(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Caption_EditDeviceEngineCounterCalibration, device.Config.RegNo);
                                // Counter N takes InNIsEngineCounter, InputNDescription and
                                // EngineCounterNCalibration from SXMConfig, for N from 2 to 6.
                                editVM.EngineCounter2Enabled = dev.SXMConfig.In2IsEngineCounter;
                                editVM.EngineCounter2Description = dev.SXMConfig.Input2Description;
                                editVM.EngineCounter2Calibration = dev.SXMConfig.EngineCounter2Calibration;
                                editVM.EngineCounter3Enabled = dev.SXMConfig.In3IsEngineCounter;
                                editVM.EngineCounter3Description = dev.SXMConfig.Input3Description;
                                editVM.EngineCounter3Calibration = dev.SXMConfig.EngineCounter3Calibration;
                                editVM.EngineCounter4Enabled = dev.SXMConfig.In4IsEngineCounter;
                                editVM.EngineCounter4Description = dev.SXMConfig.Input4Description;
                                editVM.EngineCounter4Calibration = dev.SXMConfig.EngineCounter4Calibration;
                                editVM.EngineCounter5Enabled = dev.SXMConfig.In5IsEngineCounter;
                                editVM.EngineCounter5Description = dev.SXMConfig.Input5Description;
                                editVM.EngineCounter5Calibration = dev.SXMConfig.EngineCounter5Calibration;
                                editVM.EngineCounter6Enabled = dev.SXMConfig.In6IsEngineCounter;
                                editVM.EngineCounter6Description = dev.SXMConfig.Input6Description;
                                editVM.EngineCounter6Calibration = dev.SXMConfig.EngineCounter6Calibration;
                                editVM.OnViewClosed += new Action<IEditDeviceEngineCounterCalibration_5ECInputsViewModel, MessageBoxResult>(editDeviceEngineCounterCalibration_5ECInputsFinishedWeakEvent.Event);
                                editVM.View.Show();
                                break;
                            }
                        case WatchedDeviceType.LevelGC_072:
                            {
                                var dev = device as LevelWatchedDevice;

                                // LevelGC_072 uses the four-counter view model, filled from
                                // LevelConfig for counters 2 to 5 with the same per-N pattern.
                                var editVM = clientGuiServices.EditDeviceEngineCounterCalibration_4ECInputsViewModel;
                                editVM.DeviceID = device.ID;
                                editVM.Caption = string.Format(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Caption_EditDeviceEngineCounterCalibration, device.Config.RegNo);
                                editVM.EngineCounter2Enabled = dev.LevelConfig.In2IsEngineCounter;
                                editVM.EngineCounter2Description = dev.LevelConfig.Input2Description;
                                editVM.EngineCounter2Calibration = dev.LevelConfig.EngineCounter2Calibration;
                                editVM.EngineCounter3Enabled = dev.LevelConfig.In3IsEngineCounter;
                                editVM.EngineCounter3Description = dev.LevelConfig.Input3Description;
                                editVM.EngineCounter3Calibration = dev.LevelConfig.EngineCounter3Calibration;
                                editVM.EngineCounter4Enabled = dev.LevelConfig.In4IsEngineCounter;
                                editVM.EngineCounter4Description = dev.LevelConfig.Input4Description;
                                editVM.EngineCounter4Calibration = dev.LevelConfig.EngineCounter4Calibration;
                                editVM.EngineCounter5Enabled = dev.LevelConfig.In5IsEngineCounter;
                                editVM.EngineCounter5Description = dev.LevelConfig.Input5Description;
                                editVM.EngineCounter5Calibration = dev.LevelConfig.EngineCounter5Calibration;
                                editVM.OnViewClosed += new Action<IEditDeviceEngineCounterCalibration_4ECInputsViewModel, MessageBoxResult>(editDeviceEngineCounterCalibration_4ECInputsFinishedWeakEvent.Event);
                                editVM.View.Show();
                                break;
                            }
                        case WatchedDeviceType.Cytedor:
                            {
                                // Cytedor uses the four-counter view model but reads only counters
                                // 2 and 3 from CytedorConfig.
                                var dev = device as CytedorWatchedDevice;

                                var editVM = clientGuiServices.EditDeviceEngineCounterCalibration_4ECInputsViewModel;
                                editVM.DeviceID = device.ID;
                                editVM.Caption = string.Format(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Caption_EditDeviceEngineCounterCalibration, device.Config.RegNo);
                                editVM.EngineCounter2Enabled = dev.CytedorConfig.In2IsEngineCounter;
                                editVM.EngineCounter2Description = dev.CytedorConfig.Input2Description;
                                editVM.EngineCounter2Calibration = dev.CytedorConfig.EngineCounter2Calibration;
                                editVM.EngineCounter3Enabled = dev.CytedorConfig.In3IsEngineCounter;
                                editVM.EngineCounter3Description = dev.CytedorConfig.Input3Description;
                                editVM.EngineCounter3Calibration = dev.CytedorConfig.EngineCounter3Calibration;
                                //Not Supported for Cytedor
                                editVM.EngineCounter4Enabled = false;
                                // Every slot is set explicitly, so counters 4 and 5 come up
                                // disabled with no description and a zero calibration.
                                editVM.EngineCounter4Description = string.Empty;
                                editVM.EngineCounter4Calibration = 0f;
                                editVM.EngineCounter5Enabled = false;
                                editVM.EngineCounter5Description = string.Empty;
                                editVM.EngineCounter5Calibration = 0f;
                                editVM.OnViewClosed += new Action<IEditDeviceEngineCounterCalibration_4ECInputsViewModel, MessageBoxResult>(editDeviceEngineCounterCalibration_4ECInputsFinishedWeakEvent.Event);
                                editVM.View.Show();
                                break;
                            }
                        case WatchedDeviceType.Universal:
                            {
                                var dev = device as UniversalWatchedDevice;

                                // Universal fills the five-counter view model from UniversalConfig
                                // exactly as the SXMxx case does.
                                var editVM = clientGuiServices.EditDeviceEngineCounterCalibration_5ECInputsViewModel;
                                editVM.DeviceID = device.ID;
                                editVM.Caption = string.Format(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Caption_EditDeviceEngineCounterCalibration, device.Config.RegNo);
                                editVM.EngineCounter2Enabled = dev.UniversalConfig.In2IsEngineCounter;
                                editVM.EngineCounter2Description = dev.UniversalConfig.Input2Description;
                                editVM.EngineCounter2Calibration = dev.UniversalConfig.EngineCounter2Calibration;
                                editVM.EngineCounter3Enabled = dev.UniversalConfig.In3IsEngineCounter;
                                editVM.EngineCounter3Description = dev.UniversalConfig.Input3Description;
                                editVM.EngineCounter3Calibration = dev.UniversalConfig.EngineCounter3Calibration;
                                editVM.EngineCounter4Enabled = dev.UniversalConfig.In4IsEngineCounter;
                                editVM.EngineCounter4Description = dev.UniversalConfig.Input4Description;
                                editVM.EngineCounter4Calibration = dev.UniversalConfig.EngineCounter4Calibration;
                                editVM.EngineCounter5Enabled = dev.UniversalConfig.In5IsEngineCounter;
                                editVM.EngineCounter5Description = dev.UniversalConfig.Input5Description;
                                editVM.EngineCounter5Calibration = dev.UniversalConfig.EngineCounter5Calibration;
                                editVM.EngineCounter6Enabled = dev.UniversalConfig.In6IsEngineCounter;
                                editVM.EngineCounter6Description = dev.UniversalConfig.Input6Description;
                                editVM.EngineCounter6Calibration = dev.UniversalConfig.EngineCounter6Calibration;
                                editVM.OnViewClosed += new Action<IEditDeviceEngineCounterCalibration_5ECInputsViewModel, MessageBoxResult>(editDeviceEngineCounterCalibration_5ECInputsFinishedWeakEvent.Event);
                                editVM.View.Show();
                                break;
                            }
                        case WatchedDeviceType.Level_GT06:
                            {
                                var dev = device as UniversalWatchedDevice;

                                // Level_GT06 uses the four-counter view model. Here counter N
                                // takes its description from Input(N-1)Description, so counter 2
                                // shows Input1Description, while enable flags and calibrations
                                // keep the per-N pattern.
                                var editVM = clientGuiServices.EditDeviceEngineCounterCalibration_4ECInputsViewModel;
                                editVM.DeviceID = device.ID;
                                editVM.Caption = string.Format(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Caption_EditDeviceEngineCounterCalibration, device.Config.RegNo);
                                editVM.EngineCounter2Enabled = dev.UniversalConfig.In2IsEngineCounter;
                                editVM.EngineCounter2Description = dev.UniversalConfig.Input1Description;
                                editVM.EngineCounter2Calibration = dev.UniversalConfig.EngineCounter2Calibration;
                                editVM.EngineCounter3Enabled = dev.UniversalConfig.In3IsEngineCounter;
                                editVM.EngineCounter3Description = dev.UniversalConfig.Input2Description;
                                editVM.EngineCounter3Calibration = dev.UniversalConfig.EngineCounter3Calibration;
                                editVM.EngineCounter4Enabled = dev.UniversalConfig.In4IsEngineCounter;
                                editVM.EngineCounter4Description = dev.UniversalConfig.Input3Description;
                                editVM.EngineCounter4Calibration = dev.UniversalConfig.EngineCounter4Calibration;
                                //Not Supported for UNiversal
                                editVM.EngineCounter5Enabled = false;
                                // Counter 5 is blanked the same way as counters 4 and 5 for
                                // Cytedor.
                                editVM.EngineCounter5Description = string.Empty;
                                editVM.EngineCounter5Calibration = 0f;
                                editVM.OnViewClosed += new Action<IEditDeviceEngineCounterCalibration_4ECInputsViewModel, MessageBoxResult>(editDeviceEngineCounterCalibration_4ECInputsFinishedWeakEvent.Event);
                                editVM.View.Show();
                                break;
                            }
                        // For any other device type the command opens nothing.
                        default:
                            break;
                    }
                }
            }
        }

        private bool CanEditDeviceEngineCounterCalibration(object extParam)
        {
            // Besides a selection and EditDeviceWebConfigEnabled, it requires that no SMS limit
            // update is pending (DeviceConfigInProgress false) and that the selected device
            // reports EngineCounterEnabled.
            return SelectedUserDevice != null && EditDeviceWebConfigEnabled && DeviceConfigInProgress == false && SelectedUserDevice.EngineCounterEnabled;
        }


        #endregion

        #region DeviceFMS_CAN_FuelTankVolume

        /// <summary>
        /// Opens the fuel tank volume dialog, but only for LevelGC_072 and Universal devices.
        /// </summary>
        private void EditDeviceFMS_CAN_FuelTankVolume(object extParam)
        {
            if (CanEditDeviceFMS_CAN_FuelTankVolume(extParam) && SelectedUserDevice != null)
            {
                var device = clientServices.GetDevice(SelectedUserDevice.DeviceID);

                if (device != null)
                {
                    // The first switch returns before the view model is requested for any
                    // unsupported type. The second switch then reads the volume from the matching
                    // config.
                    switch (device.DeviceType)
                    {
                        case WatchedDeviceType.LevelGC_072:
                        case WatchedDeviceType.Universal:
                            break;
                        case WatchedDeviceType.Cytedor:
                        case WatchedDeviceType.SXMxx:
                        case WatchedDeviceType.Level_GT06:
                        default:
                            return;
                    }

                    var editVM = clientGuiServices.EditDeviceFMS_CAN_FuelTankVolumeViewModel;
                    editVM.DeviceID = device.ID;
                    switch (device.DeviceType)
                    {
                        case WatchedDeviceType.LevelGC_072:
                            {
                                // Stored FuelTankVolumeML is divided by 1000d, so the division is
                                // floating-point: a stored 60500 shows as 60.5 in FuelTankVolumeL.
                                editVM.FuelTankVolumeL = (device as LevelWatchedDevice).LevelConfig.FuelTankVolumeML / 1000d; break;
                            }
                        case WatchedDeviceType.Universal:
                            {
                                editVM.FuelTankVolumeL = (device as UniversalWatchedDevice).UniversalConfig.FuelTankVolumeML / 1000d; break;
                            }
                        // Not reachable for the types let through above, because the first switch
                        // already returned for all others. Both switches must be kept in step when
                        // a type is added.
                        default:
                            return;
                    }
                    editVM.OnViewClosed += new Action<IEditDeviceFMS_CAN_FuelTankVolumeViewModel, MessageBoxResult>(editDeviceFMS_CAN_FuelTankVolumeFinishedWeakEvent.Event);
                    editVM.View.Show();
                }
            }
        }

        private bool CanEditDeviceFMS_CAN_FuelTankVolume(object extParam)
        {
            // Editing is offered only when the selected device's FuelTankLevelUnits is one of the
            // two flowmeter units. Even then it also needs EditDeviceWebConfigEnabled; no
            // selection, a null unit or any other unit gives false.
            if (SelectedUserDevice != null && SelectedUserDevice.FuelTankLevelUnits != null
                && (SelectedUserDevice.FuelTankLevelUnits == CAN_FuelTankLevelUnits.Flowmeter_P_4P_1Out_VolumeTotalReset 
                || SelectedUserDevice.FuelTankLevelUnits == CAN_FuelTankLevelUnits.Flowmeter_P_4P_2Out_PouringReset))
            {
                return EditDeviceWebConfigEnabled;
            }
            return false;
        }

        #endregion

        #region ChangeCustomEmailSenderAddress

        /// <summary>
        /// Prefills the dialog with the current user's EmailSenderAddress. Any exception is logged
        /// with the method name and thrown on to the caller.
        /// </summary>
        private void ChangeCustomEmailSenderAddress(object extParam)
        {
            try
            {
                // The gate is evaluated with null because it ignores its parameter.
                if (CanChangeCustomEmailSenderAddress(null))
                {
                    var eVM = clientGuiServices.ChangeCustomEmailSenderAddressViewModel;

                    eVM.EmailSenderAddress = clientServices.Server.CurrentUser.EmailSenderAddress;

                    eVM.OnViewClosed += new Action<IChangeCustomEmailSenderAddressViewModel, MessageBoxResult>(changeCustomEmailSenderAddressFinishedWeakEvent.Event);
                    eVM.View.Show();
                }
            }
            catch(Exception exc)
            {
                log.Error("ChangeCustomEmailSenderAddress() EXCEPTION", exc);
                throw exc;
            }
        }

        private bool CanChangeCustomEmailSenderAddress(object extParam)
        {
            var user = clientServices.Server.CurrentUser;

            // A null CurrentUser gives false. Otherwise the user's Permisions must contain
            // AdjustCustomEmailSenderAddress.
            return user != null && user.Permisions.Contains(UserPermision.AdjustCustomEmailSenderAddress);
        }

        #endregion

        #region Clear Search Filter

        /// <summary>
        /// Clears the subordinate users filter only when it holds text. With null or empty text the
        /// property is left untouched.
        /// </summary>
        private void ClearSubordinateUsersSearchAndFilterText(object extParam)
        {
            if (CanClearSubordinateUsersSearchAndFilterTextCommand(null))
            {
                SubordinateUsersSearchAndFilterText = string.Empty;
            }
        }

        private bool CanClearSubordinateUsersSearchAndFilterTextCommand(object extParam)
        {
            // Null and the empty string both count as nothing to clear.
            return SubordinateUsersSearchAndFilterText != null && SubordinateUsersSearchAndFilterText.Length > 0;
        }

        /// <summary>
        /// Same pattern as the subordinate users filter, applied to the user devices filter text.
        /// </summary>
        private void ClearUserDevicesSearchAndFilterText(object extParam)
        {
            if (CanClearUserDevicesSearchAndFilterTextCommand(null))
            {
                UserDevicesSearchAndFilterText = string.Empty;
            }
        }

        private bool CanClearUserDevicesSearchAndFilterTextCommand(object extParam)
        {
            // Null and the empty string both count as nothing to clear.
            return UserDevicesSearchAndFilterText != null && UserDevicesSearchAndFilterText.Length > 0;
        }

        #endregion
    }
}
