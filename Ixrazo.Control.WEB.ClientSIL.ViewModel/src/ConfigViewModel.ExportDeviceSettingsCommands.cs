/*
 * Implements the configuration view model's commands for automatic-export settings, for
 * downloading automatically exported files, and for the per-device configuration editors. Each
 * action has a matching Can... predicate that checks the current server user, permissions, the
 * current selection and busy flags, and the action checks that predicate again before doing
 * anything. Server calls follow one order: subscribe the completion handler, set a busy flag, then
 * start the asynchronous call, so the predicates refuse a second start while the flag is set.
 * Editor dialogs come from clientGuiServices, are filled from the device data held by
 * clientServices, and have their close event wired to a weak-event handler before Show.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows;
using System.ComponentModel;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ConfigViewModel :
        ViewModelBase,
        IConfigViewModel
    {
        /// <summary>
        /// Opens the export-setting editor for a new entry. AutoExportSetting is set to null here,
        /// whereas editing first fetches the existing item from the server. extParam is ignored,
        /// and the predicate is called with null.
        /// </summary>
        private void AddAutoExportSetting(object extParam)
        {
            try
            {
                // The predicate is checked again at call time, so nothing opens if the user, the
                // permission or the busy flag changed since the command was enabled.
                if (CanAddAutoExportSetting(null))
                {
                    IEditAutomaticExportSettingViewModel VM = clientGuiServices.EditAutoExportSettingViewModel;
                    VM.ViewCaption = Catalog.Caption_AddNewAutoExportSetting;
                    VM.AutoExportSetting = null;
                    // The close handler is attached before Show so the close is always seen. It
                    // goes through a weak-event wrapper owned by this view model rather than a
                    // direct delegate.
                    VM.OnViewClosed += addAutoExportSettingFinishedWeakEvent.Event;
                    VM.View.Show();
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the method name before it is passed on.
                log.Error("AddAutoExportSetting() EXCEPTION", ex);
                //ВАЖНО!!! Дальше по цепочке обеспечен перехват. Если в цепочке выше обрабатывать перехватом - ДЕДЛОК наступает гарантированно !!! 
                //Calling SynchronizationContext.Send on an OperationContext's SynchronizationContext when the OperationContext is no longer valid! 
                //Problems can occur such as deadlock because the OperationContext does not know about the requirement to block.
                throw ex;
            }
        }

        /// <summary>
        /// True only when a user is logged in, that user holds AutoDataExport, and no
        /// export-setting server call is running. For example, a permitted user gets false while a
        /// delete request is still pending, because AutoExportSettingInProgress is then true.
        /// </summary>
        private bool CanAddAutoExportSetting(object extParam)
        {
            WebUser cUser = clientServices.Server.CurrentUser;

            return
            (
                cUser != null
                &&
                cUser.Permisions.Contains(UserPermision.AutoDataExport)
                &&
                !AutoExportSettingInProgress
            );
        }

        /// <summary>
        /// No editor opens here. The selected item is requested again from the server by its ID,
        /// and the reply arrives through the subscribed completion handler.
        /// </summary>
        private void EditAutoExportSetting(object extParam)
        {
            try
            {
                if (CanEditAutoExportSetting(null))
                {
                    // The handler is subscribed before the request starts, so a reply that
                    // completes quickly cannot be missed.
                    clientServices.Server.GetAutomaticExportItemCompleted += serverGetAutomaticExportItem_ForEdit_CompletedWeakEventHandler.EventHandler;
                    // Setting the flag before the call makes the add, edit and delete predicates
                    // all return false until the flag is cleared.
                    AutoExportSettingInProgress = true;
                    clientServices.Server.GetAutomaticExportItemAsync(SelectedAutoExportSetting.ID);
                }
            }
            catch (Exception ex)
            {
                log.Error("EditAutoExportSetting() EXCEPTION", ex);
                //ВАЖНО!!! Дальше по цепочке обеспечен перехват. Если в цепочке выше обрабатывать перехватом - ДЕДЛОК наступает гарантированно !!! 
                //Calling SynchronizationContext.Send on an OperationContext's SynchronizationContext when the OperationContext is no longer valid! 
                //Problems can occur such as deadlock because the OperationContext does not know about the requirement to block.
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same rule as adding, and also requires a selected setting, because its ID is
        /// sent to the server.
        /// </summary>
        private bool CanEditAutoExportSetting(object extParam)
        {
            WebUser cUser = clientServices.Server.CurrentUser;

            return
            (
                cUser != null
                &&
                cUser.Permisions.Contains(UserPermision.AutoDataExport)
                &&
                !AutoExportSettingInProgress
                &&
                SelectedAutoExportSetting != null
            );
        }

        /// <summary>
        /// Only asks for confirmation. The deletion itself starts in
        /// DeleteAutomaticExportSettingQuestionFinished, and only if the user answers Yes.
        /// </summary>
        private void DeleteAutoExportSetting(object extParam)
        {
            try
            {
                if (CanDeleteAutoExportSetting(null))
                {
                    // The question shows the selected item's description, and MessageBoxResult.No
                    // is passed as the default answer.
                    clientGuiServices.MessageBoxPopUpQuestion
                    (
                        String.Format(Catalog.Msg_DeleteAutomaticExportSettingQuestion, SelectedAutoExportSetting.ItemDescription),
                        MessageBoxResult.No,
                        DeleteAutomaticExportSettingQuestionFinished
                    );
                }
            }
            catch (Exception ex)
            {
                log.Error("DeleteAutoExportSetting() EXCEPTION", ex);
                //ВАЖНО!!! Дальше по цепочке обеспечен перехват. Если в цепочке выше обрабатывать перехватом - ДЕДЛОК наступает гарантированно !!! 
                //Calling SynchronizationContext.Send on an OperationContext's SynchronizationContext when the OperationContext is no longer valid! 
                //Problems can occur such as deadlock because the OperationContext does not know about the requirement to block.
                throw ex;
            }
        }

        private bool CanDeleteAutoExportSetting(object extParam)
        {
            WebUser cUser = clientServices.Server.CurrentUser;

            return
            (
                cUser != null
                &&
                cUser.Permisions.Contains(UserPermision.AutoDataExport)
                &&
                !AutoExportSettingInProgress
                &&
                SelectedAutoExportSetting != null
            );
        }

        /// <summary>
        /// Any answer other than Yes ends here without effect. SelectedAutoExportSetting is read
        /// again when the answer arrives, and the null check covers a selection that was cleared
        /// while the question was open.
        /// </summary>
        private void DeleteAutomaticExportSettingQuestionFinished(MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.Yes)
            {
                AutomaticExportItem ai = SelectedAutoExportSetting;

                if (ai != null)
                {
                    // Subscribe, set the busy flag, then send the ID. This is the same order used
                    // for editing, so the predicates stay blocked until the reply is handled.
                    clientServices.Server.DeleteAutomaticExportItemCompleted += serverDeleteAutomaticExportItemCompletedWeakEventHandler.EventHandler;
                    AutoExportSettingInProgress = true;
                    clientServices.Server.DeleteAutomaticExportItemAsync(ai.ID);
                }
            }
        }

        /// <summary>
        /// Runs when the download finishes, whether it succeeded, failed or was cancelled. Both
        /// progress values are reset first, so the progress display ends in every outcome. The
        /// target stream arrives as UserState because DownloadAutomaticallyExportedFile passes it
        /// as the call's last argument.
        /// </summary>
        private void DownloadAutomaticallyExportedFileCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            try
            {
                AutoExportDataDownloadInProgress = false;
                AutoExportDataDownloadProgressPercentage = 0;

                // The cast sits outside the inner try. If UserState is not a Stream, the exception
                // goes to the outer catch and the finally below is not reached.
                Stream targetFile = (Stream)e.UserState;

                try
                {
                    if (e.Error == null)
                    {
                        if (!e.Cancelled)
                        {
                            // The response is copied into the chosen file in 4096-byte chunks,
                            // never loading the whole file into memory.
                            byte[] readBuff = new byte[4096];
                            int bytesCnt = 0;

                            // Read returns how many bytes it actually filled, and 0 only at the
                            // end of the stream. For a 10000-byte file the loop writes 4096, 4096
                            // and 1808 bytes, then stops. Writing bytesCnt rather than the buffer
                            // length keeps the last, partial chunk exact.
                            while ((bytesCnt = e.Result.Read(readBuff, 0, readBuff.Length)) > 0)
                            {
                                targetFile.Write(readBuff, 0, bytesCnt);
                            }
                        }
                        else
                        {
                            log.Debug("DownloadAutomaticallyExportedFileCompleted() canceled");
                            // A cancelled download still reaches the finally below, so the target
                            // stream is closed even though nothing was written.
                            clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ExportedDataDownloadCanceled);
                        }
                    }
                    else
                    {
                        log.Error("DownloadAutomaticallyExportedFileCompleted() ERROR returned", e.Error);
                        clientGuiServices.MessageBoxPopUpError(String.Format(Catalog.Msg_ExportedDataDownloadError, e.Error.Message));
                    }
                }
                finally
                {
                    // Runs on the error and cancel paths as well as after a full copy.
                    targetFile.Close();//!!!ВАЖНО!!! Иначе файл останется открытым и в дальнейшем будет вызывать exception-закрыть/перезаписать файл нельзя.
                }
            }
            catch (Exception ex)
            {
                log.Error("DownloadAutomaticallyExportedFileCompleted EXCEPTION", ex);
                //ВАЖНО!!! Дальше по цепочке обеспечен перехват. Если в цепочке выше обрабатывать перехватом - ДЕДЛОК наступает гарантированно !!! 
                //Calling SynchronizationContext.Send on an OperationContext's SynchronizationContext when the OperationContext is no longer valid! 
                //Problems can occur such as deadlock because the OperationContext does not know about the requirement to block.
                throw ex;
            }
        }

        /// <summary>
        /// Each progress report sets the busy flag again and copies the reported percentage, which
        /// is what the progress display binds to.
        /// </summary>
        private void DownloadAutomaticallyExportedFileProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            AutoExportDataDownloadInProgress = true;
            AutoExportDataDownloadProgressPercentage = e.ProgressPercentage;
        }

        /// <summary>
        /// Asks the user for a target file, defaulting to .zip, and starts the download only when
        /// the dialog returns true. Both a null result and false count as a cancel.
        /// </summary>
        private void DownloadAutomaticallyExportedFile(object extParam)
        {
            if (CanDownloadAutomaticallyExportedFile(extParam))
            {
                AutomaticallyExportedFileInfo afi = SelectedAutoExportedFileForDownload;

                if (afi != null)
                {
                    // The dialog object comes from clientGuiServices, and its extension and filter
                    // are set on every call before it is shown.
                    ISaveFileDialog save = clientGuiServices.SaveFileDialog;
                    save.DefaultExt = ".zip";
                    save.Filter = Catalog.FileFilter_ZIP;

                    bool? dialogResult = save.ShowDialog();

                    if (dialogResult.HasValue && dialogResult.Value)
                    {
                        // The flag is set before the request starts, so
                        // CanDownloadAutomaticallyExportedFile returns false and a second download
                        // cannot begin.
                        AutoExportDataDownloadInProgress = true;
                        AutoExportDataDownloadProgressPercentage = 0;

                        // Arguments: the server file name, the current user's ID, the completion
                        // and progress callbacks, and the stream opened from the dialog. That
                        // stream is returned as UserState to
                        // DownloadAutomaticallyExportedFileCompleted, which closes it.
                        clientServices.Server.DownloadAutomaticallyExportedFileAsync
                        (
                            afi.FileName,
                            clientServices.Server.CurrentUser.ID,
                            DownloadAutomaticallyExportedFileCompleted,
                            DownloadAutomaticallyExportedFileProgress,
                            save.OpenFile()
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Blocked by either busy indicator: AutoExportDownloadsBusy or a download that is already
        /// running. Also requires the permission and a selected file.
        /// </summary>
        private bool CanDownloadAutomaticallyExportedFile(object extParam)
        {
            WebUser cUser = clientServices.Server.CurrentUser;

            return
            (
                cUser != null
                &&
                cUser.Permisions.Contains(UserPermision.AutoDataExport)
                &&
                !AutoExportDownloadsBusy
                &&
                !AutoExportDataDownloadInProgress
                &&
                SelectedAutoExportedFileForDownload != null
            );
        }

        /// <summary>
        /// Completion for the extended-config request. It may be called on another thread. In that
        /// case it schedules itself again with the same arguments on the UI dispatcher and returns;
        /// the second call passes CheckAccess and does the work. Any exception raised while
        /// scheduling is swallowed.
        /// </summary>
        private void getDeviceExtendedConfigFinished(object sender, GetDeviceExtendedConfigCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, GetDeviceExtendedConfigCompletedEventArgs>(getDeviceExtendedConfigFinished), sender, e);
                }
                catch { }

                return;
            }

            // The handler removes itself on the UI thread, so one subscription serves exactly one
            // request, and the busy flag set by EditDeviceExtendedConfig is cleared.
            clientServices.Server.GetDeviceExtendedConfigCompleted_DirectServer -= getDeviceExtendedConfigFinished;
            DeviceConfigInProgress = false;

            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    // UserState holds the device ID that EditDeviceExtendedConfig passed as its
                    // second argument. Comparing it with the current selection drops a stale
                    // reply. For example, a request is made for device A, the user then selects B,
                    // and when A's reply arrives A does not equal B, so nothing opens.
                    Guid checksum = (Guid)e.UserState;

                    //проеряем, не сменилось ли оборудованиенам время асинхронной обработки
                    if (SelectedUserDevice != null && checksum == SelectedUserDevice.DeviceID)
                    {
                        WatchedDeviceExtendedConfig wdec = e.Result;

                        // The local device record supplies the type used to choose the editor. If
                        // the device is not found, or the IDs do not match, the method ends with
                        // no message.
                        WatchedDevice wd = clientServices.GetDevice(checksum);

                        if (wd != null)
                        {
                            //открываем окно редактирования
                            IEditDeviceExtendedConfigViewModel VM = clientGuiServices.GetEditDeviceExtendedConfigViewModel(wd.DeviceType);
                            VM.DeviceID = checksum;
                            VM.DeviceType = SelectedUserDevice.DeviceType;
                            VM.ExtendedConfig = wdec;
                            // The close handler is attached before Show, as for the other editors.
                            VM.OnViewClosed += editDeviceExtendedConfigFinishedWeakEvent.Event;
                            VM.View.Show();

                            return;
                        }
                    }
                }
                else
                {
                    log.Debug("getDeviceExtendedConfigFinished() canceled");
                    clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_GetDeviceExtendedConfigCanceled);
                    return;
                }
            }
            else
            {
                log.Error("getDeviceExtendedConfigFinished() ERROR returned", e.Error);
                clientGuiServices.MessageBoxPopUpError(Catalog.Msg_GetDeviceExtendedConfigError);
                return;
            }
        }

        /// <summary>
        /// Loads the extended configuration from the server before any editor opens. The device ID
        /// is passed twice: the first copy is the request, and the second comes back as UserState
        /// for the check in getDeviceExtendedConfigFinished.
        /// </summary>
        private void EditDeviceExtendedConfig(object extParam)
        {
            if (CanEditDeviceExtendedConfig(extParam) && SelectedUserDevice != null)
            {
                //Загружаем конфигурацию с сервера
                clientServices.Server.GetDeviceExtendedConfigCompleted_DirectServer += getDeviceExtendedConfigFinished;
                // Set after subscribing and before the call. The completion handler clears it on
                // every path.
                DeviceConfigInProgress = true;
                clientServices.Server.GetDeviceExtendedConfigAsync_DirectServer(SelectedUserDevice.DeviceID, SelectedUserDevice.DeviceID);
            }
        }

        /// <summary>
        /// Requires a selected device and the EditDeviceExtendedConfigEnabled flag.
        /// </summary>
        private bool CanEditDeviceExtendedConfig(object extParam)
        {
            return SelectedUserDevice != null && EditDeviceExtendedConfigEnabled;
        }

        /// <summary>
        /// Opens the fuel-volume editor using the value already held in the locally cached device
        /// configuration, with no server round trip.
        /// </summary>
        private void EditDeviceFuelVolumePerOneTick(object extParam)
        {
            if (CanEditDeviceFuelVolumePerOneTick(extParam) && SelectedUserDevice != null)
            {
                WatchedDevice wd = clientServices.GetDevice(SelectedUserDevice.DeviceID);

                if (wd != null)
                {
                    //показываем окно редактирования
                    IEditDeviceFuelVolumePerOneTickViewModel VM = clientGuiServices.EditDeviceFuelVolumePerOneTickViewModel;
                    VM.DeviceID = wd.ID;
                    VM.FuelVolumePerOneTickCm3 = wd.Config.FuelVolumePerOneTickCm3;
                    VM.OnViewClosed += editDeviceFuelVolumePerOneTickFinishedWeakEvent.Event;
                    VM.View.Show();
                }
            }
        }

        /// <summary>
        /// Excluded for EtsTachometer devices. Otherwise it requires a selection and
        /// EditDeviceWebConfigEnabled.
        /// </summary>
        private bool CanEditDeviceFuelVolumePerOneTick(object extParam)
        {
            return
            (
                SelectedUserDevice != null
                &&
                SelectedUserDevice.DeviceType != WatchedDeviceType.EtsTachometer
                &&
                EditDeviceWebConfigEnabled
            );
        }

        /// <summary>
        /// Opens the permissions editor with the device's ID and its cached configuration.
        /// </summary>
        private void EditDevicePermissions(object extParam)
        {
            if (CanEditDevicePermissions(extParam) && SelectedUserDevice != null)
            {
                WatchedDevice wd = clientServices.GetDevice(SelectedUserDevice.DeviceID);

                if (wd != null)
                {
                    //показываем окно редактирования
                    IEditDevicePermissionsViewModel VM = clientGuiServices.EditDevicePermissionsViewModel;
                    VM.DeviceID = wd.ID;
                    VM.Config = wd.Config;
                    VM.OnViewClosed += editDevicePermissionsFinishedWeakEvent.Event;
                    VM.View.Show();
                }
            }
        }

        private bool CanEditDevicePermissions(object extParam)
        {
            return (SelectedUserDevice != null) && EditDevicePermissionsEnabled;
        }
        
        /// <summary>
        /// The editor gets a settings wrapper built from the current user's GUISettings and the UI
        /// dispatcher.
        /// </summary>
        private void ChangeRidesBookCommonSettings(object extParam)
        {
            try
            {
                if (CanChangeRidesBookCommonSettings(null))
                {
                    IEditRidesBookCommonSettingsViewModel VM = clientGuiServices.EditRidesBookCommonSettingsViewModel;
                    VM.GuiSettings = rbVGUISettingsInfoServices.Create(UIDispatcher, clientServices.Server.CurrentUser.GUISettings);
                    VM.OnViewClosed += editRidesBookCommonSettingsFinishedWeakEvent.Event;
                    VM.View.Show();
                }
            }
            catch (Exception ex)
            {
                log.Error("ChangeRidesBookCommonSettings() EXCEPTION", ex);
                //ВАЖНО!!! Дальше по цепочке обеспечен перехват. Если в цепочке выше обрабатывать перехватом - ДЕДЛОК наступает гарантированно !!! 
                //Calling SynchronizationContext.Send on an OperationContext's SynchronizationContext when the OperationContext is no longer valid! 
                //Problems can occur such as deadlock because the OperationContext does not know about the requirement to block.
                throw ex;
            }
        }

        /// <summary>
        /// Needs only a logged-in user; no permission is checked.
        /// </summary>
        private bool CanChangeRidesBookCommonSettings(object extParam)
        {
            return clientServices.Server.CurrentUser != null;
        }
        
        /// <summary>
        /// The editor starts from the current user's newsletter flag and email address.
        /// </summary>
        private void ChangeNewsletterSettings(object extParam)
        {
            try
            {
                if (CanChangeNewsletterSettings(null))
                {
                    INewsletterSettingsViewModel VM = clientGuiServices.NewsletterSettingsViewModel;
                    WebUser user = clientServices.Server.CurrentUser;
                    VM.NewsletterActive = user.NewsletterActive;
                    VM.NewsletterEmail = user.NewsletterEmail;
                    VM.OnViewClosed += editNewsletterSettingsFinishedWeakEvent.Event;
                    VM.View.Show();
                }
            }
            catch (Exception ex)
            {
                log.Error("ChangeNewsletterSettings() EXCEPTION", ex);
                //ВАЖНО!!! Дальше по цепочке обеспечен перехват. Если в цепочке выше обрабатывать перехватом - ДЕДЛОК наступает гарантированно !!! 
                //Calling SynchronizationContext.Send on an OperationContext's SynchronizationContext when the OperationContext is no longer valid! 
                //Problems can occur such as deadlock because the OperationContext does not know about the requirement to block.
                throw ex;
            }
        }

        /// <summary>
        /// Requires a logged-in user holding the Newsletters permission.
        /// </summary>
        private bool CanChangeNewsletterSettings(object extParam)
        {
            WebUser cUser = clientServices.Server.CurrentUser;

            return
            (
                cUser != null
                &&
                cUser.Permisions.Contains(UserPermision.Newsletters)
            );
        }

        /// <summary>
        /// Opens the basic-config editor and copies each field from the cached device
        /// configuration. Visibility and editability depend on the device type and the user's
        /// permissions.
        /// </summary>
        private void EditDeviceBasicConfig(object extParam)
        {
            if (CanEditDeviceBasicConfig(extParam) && SelectedUserDevice != null)
            {
                WatchedDevice wd = clientServices.GetDevice(SelectedUserDevice.DeviceID);

                if (wd != null)
                {
                    //показываем окно редактирования
                    IEditDeviceBasicConfigViewModel VM = clientGuiServices.EditDeviceBasicConfigViewModel;
                    VM.DeviceID = wd.ID;
                    VM.RegNo = wd.Config.RegNo;
                    // The registration number is editable only for users holding
                    // Limited_EditRegNo.
                    VM.RegNoEnabledForUser = clientServices.Server.CurrentUser.Permisions.Contains(UserPermision.Limited_EditRegNo);
                    VM.Description = wd.Config.Description;
                    // The conditional operator binds more loosely than && and ||, so this reads as
                    // Glonass && (level-notification permission || SuperAdmin) ? Visible :
                    // Collapsed. For example, a SuperAdmin on a Glonass_L70_MTK device gets
                    // Collapsed, because only plain Glonass matches here.
                    VM.UserAlarmNotificationVisible_Level = (wd.DeviceType == WatchedDeviceType.Glonass) && ((clientServices.Server.CurrentUser.Permisions.Contains(UserPermision.EditUserVoltageLevelNotification)) || (clientServices.Server.CurrentUser.Permisions.Contains(UserPermision.SuperAdmin))) ? Visibility.Visible : Visibility.Collapsed;
                    VM.UserAlarmNotificationSMSEnabled = wd.Config.UserAlarmNotificationSMSEnabled;
                    VM.UserAlarmNotificationSMSTemplate = wd.Config.UserAlarmNotificationSMSTemplate;
                    VM.UserAlarmNotificationSMSTlfNumber1 = wd.Config.UserAlarmNotificationSMSTlfNumber1;
                    VM.UserAlarmNotificationSMSTlfNumber2 = wd.Config.UserAlarmNotificationSMSTlfNumber2;
                    VM.UserAlarmNotificationEmailEnabled = wd.Config.UserAlarmNotificationEmailEnabled;
                    VM.UserAlarmNotificationEmailSubjectTemplate = wd.Config.UserAlarmNotificationEmailSubjectTemplate;
                    VM.UserAlarmNotificationEmailBodyTemplate = wd.Config.UserAlarmNotificationEmailBodyTemplate;
                    VM.UserAlarmNotificationEmail1 = wd.Config.UserAlarmNotificationEmail1;
                    VM.UserAlarmNotificationEmail2 = wd.Config.UserAlarmNotificationEmail2;
                    VM.MergeRelatedRides = wd.Config.MergeRelatedRides;
                    VM.MergeRelatedRidesIntervalS = wd.Config.MergeRelatedRidesIntervalS;
                    VM.ApplyManualMileageReadingForNewRides = wd.Config.ApplyManualMileageReadingForNewRides;

                    // Speed-limit notification is shown for both Glonass types and hidden for
                    // every other type. Its values are still copied below in either case.
                    switch (wd.DeviceType)
                    {
                        case WatchedDeviceType.Glonass:
                        case WatchedDeviceType.Glonass_L70_MTK: 
                            VM.SpeedLimitNotificationVisible = Visibility.Visible;
                            break;

                        default:
                            VM.SpeedLimitNotificationVisible = Visibility.Collapsed;
                            break;
                    }

                    VM.SpeedLimitNotificationEmailEnabled = wd.Config.SpeedLimitNotificationEmailEnabled;
                    VM.SpeedLimitKmH = wd.Config.SpeedLimitKmH;
                    VM.SpeedLimitNotificationEmailSubjectTemplate = wd.Config.SpeedLimitNotificationEmailSubjectTemplate;
                    VM.SpeedLimitNotificationEmailBodyTemplate = wd.Config.SpeedLimitNotificationEmailBodyTemplate;
                    VM.SpeedLimitNotificationEmailAddress1 = wd.Config.SpeedLimitNotificationEmailAddress1;
                    VM.SpeedLimitNotificationEmailAddress2 = wd.Config.SpeedLimitNotificationEmailAddress2;
                    VM.EconomyFuelConsumptionLimit1_L100km = wd.Config.EconomyFuelConsumptionLimit1_L100km;
                    VM.EconomyFuelConsumptionLimit2_L100km = wd.Config.EconomyFuelConsumptionLimit2_L100km;
                    VM.OnViewClosed += editDeviceBasicConfigFinishedWeakEvent.Event;
                    VM.View.Show();
                }
            }
        }

        /// <summary>
        /// Requires a selected device and EditDeviceWebConfigEnabled.
        /// </summary>
        private bool CanEditDeviceBasicConfig(object extParam)
        {
            return
            (
                SelectedUserDevice != null
                &&
                EditDeviceWebConfigEnabled
            );
        }

        /// <summary>
        /// Close handler for the Etloc50 SMS-notification editor. Only an OK result sends an
        /// update. The update is the full basic-config call: the SMS fields for events 1 to 4 come
        /// from the dialog, and every other argument is resent from the cached device
        /// configuration, so those settings keep their current values.
        /// </summary>
        private void editEtloc50SMSNotificationFinished(IEditEtloc50SMSNotificationViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    //Даём команду серверу приложения на обновление конфигурации SMS нотификации
                    clientServices.Server.UpdateDeviceBasicConfigCompleted += serverUpdateDeviceBasicConfigCompleted;
                    DeviceConfigInProgress = true;

                    // The device is looked up by the dialog's DeviceID, not by the current
                    // selection. No update is sent if the device is not found.
                    WatchedDevice wd = clientServices.GetDevice(extVM.DeviceID);

                    if (wd != null)
                    {
                        // Argument order must match the server method's parameter list exactly.
                        // Event 1 SMS values take the positions right after the description. Event
                        // 2 to 4 SMS values follow MergeRelatedRidesIntervalS. The email settings
                        // for events 3 and 4 come from the cached configuration.
                        clientServices.Server.UpdateDeviceBasicConfigAsync
                        (
                            extVM.DeviceID,
                            wd.Config.Description,
                            extVM.UserEvent_1_NotificationSMSEnabled,
                            extVM.UserEvent_1_NotificationSMSTemplate,
                            extVM.UserEvent_1_NotificationSMSTlfNumber1,
                            extVM.UserEvent_1_NotificationSMSTlfNumber2,
                            wd.Config.UserAlarmNotificationEmailEnabled,
                            wd.Config.UserAlarmNotificationEmailSubjectTemplate,
                            wd.Config.UserAlarmNotificationEmailBodyTemplate,
                            wd.Config.UserAlarmNotificationEmail1,
                            wd.Config.UserAlarmNotificationEmail2,
                            wd.Config.MergeRelatedRides,
                            wd.Config.MergeRelatedRidesIntervalS,
                            extVM.UserEvent_2_NotificationSMSEnabled,
                            extVM.UserEvent_2_NotificationSMSTemplate,
                            extVM.UserEvent_2_NotificationSMSTlfNumber1,
                            extVM.UserEvent_2_NotificationSMSTlfNumber2,
                            extVM.UserEvent_3_NotificationSMSEnabled,
                            extVM.UserEvent_3_NotificationSMSTemplate,
                            extVM.UserEvent_3_NotificationSMSTlfNumber1,
                            extVM.UserEvent_3_NotificationSMSTlfNumber2,
                            extVM.UserEvent_4_NotificationSMSEnabled,
                            extVM.UserEvent_4_NotificationSMSTemplate,
                            extVM.UserEvent_4_NotificationSMSTlfNumber1,
                            extVM.UserEvent_4_NotificationSMSTlfNumber2,
                            wd.Config.ApplyManualMileageReadingForNewRides,
                            wd.Config.SpeedLimitNotificationEmailEnabled,
                            wd.Config.SpeedLimitKmH,
                            wd.Config.SpeedLimitNotificationEmailSubjectTemplate,
                            wd.Config.SpeedLimitNotificationEmailBodyTemplate,
                            wd.Config.SpeedLimitNotificationEmailAddress1,
                            wd.Config.SpeedLimitNotificationEmailAddress2,
                            wd.Config.UserEvent_3_NotificationEmailEnabled,
                            wd.Config.UserEvent_3_NotificationEmailSubjectTemplate,
                            wd.Config.UserEvent_3_NotificationEmailBodyTemplate,
                            wd.Config.UserEvent_3_NotificationEmailAddress1,
                            wd.Config.UserEvent_3_NotificationEmailAddress2,
                            wd.Config.UserEvent_4_NotificationEmailEnabled,
                            wd.Config.UserEvent_4_NotificationEmailSubjectTemplate,
                            wd.Config.UserEvent_4_NotificationEmailBodyTemplate,
                            wd.Config.UserEvent_4_NotificationEmailAddress1,
                            wd.Config.UserEvent_4_NotificationEmailAddress2,
                            wd.Config.EconomyFuelConsumptionLimit1_L100km,
                            wd.Config.EconomyFuelConsumptionLimit2_L100km,
                            wd.Config.RegNo
                        );
                    }
                }
            }
            finally
            {
                // Runs for every result and on exceptions: the weak-event handler is detached
                // before the dialog view model is disposed.
                extVM.OnViewClosed -= editEtloc50SMSNotificationFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }
    }
}
