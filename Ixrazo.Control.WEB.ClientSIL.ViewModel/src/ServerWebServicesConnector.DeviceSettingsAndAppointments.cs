namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using DanielVaughan.Logging;

    using Ixrazo.Control.Interface.MILAVIK;
    using Ixrazo.Control.InterfaceSIL;

    using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
    using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;

    using Ixrazo.Utils.SysSIL;

    public partial class ServerWebServicesConnector : IServerServices
    {
        #region ReadDeviceMileagesAsync()

#if true

        public event EventHandler<ReadDeviceMileagesCompletedEventArgs> ReadDeviceMileagesCompleted;
#endif
        #endregion

        #region DeleteDeviceAllMileagesAsync()

#if true
        public void DeleteDeviceAllMileagesAsync(Guid extDeviceID)
        {
            try
            {
                webServices.DeleteDeviceAllMileagesAsync(extDeviceID);
            }
            catch (System.Exception ex2)
            {
                log.ErrorFormat(ex2, "DeleteDeviceAllMileagesAsync( {0}) EXCEPTION", extDeviceID);
                throw ex2;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteDeviceAllMileagesCompleted;
#endif
        #endregion
        #region UpdateWEBUserGUISettingsAsync()

#if true
        public void UpdateWEBUserGUISettingsAsync(WebGUISettings extGUISettings)
        {
            try
            {
                webServices.UpdateWEBUserGUISettingsAsync(extGUISettings);
            }
            catch (System.Exception ex2)
            {
                log.Error("UpdateWEBUserGUISettingsAsync() EXCEPTION", ex2);
                throw ex2;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateWEBUserGUISettingsCompleted;
#endif
        #endregion

        #region UpdateDevicePermissionsAsync()

#if true
        public void UpdateDevicePermissionsAsync(
            Guid extDeviceId,
            bool extDevicePermissionsValid,
            DevicePermision[] extDevicePermissions)
        {
            try
            {
                webServices.UpdateDevicePermissionsAsync(extDeviceId, extDevicePermissionsValid, extDevicePermissions);
            }
            catch (System.Exception ex2)
            {
                log.Error("UpdateDevicePermissionsAsync() EXCEPTION", ex2);
                throw ex2;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDevicePermissionsCompleted;
#endif
        #endregion

        #region UpdateDeviceBasicConfigAsync()

#if true
        public void UpdateDeviceBasicConfigAsync(
            Guid extDeviceId,
            string extDescription,
            bool extUserAlarmNotificationSMSEnabled,
            string extUserAlarmNotificationSMSTemplate,
            string extUserAlarmNotificationSMSTlfNumber1,
            string extUserAlarmNotificationSMSTlfNumber2,
            bool extUserAlarmNotificationEmailEnabled,
            string extUserAlarmNotificationEmailSubjectTemplate,
            string extUserAlarmNotificationEmailBodyTemplate,
            string extUserAlarmNotificationEmail1,
            string extUserAlarmNotificationEmail2,
            bool extMergeRelatedRides,
            int extMergeRelatedRidesIntervalS,
            bool extUserEvent_2_NotificationSMSEnabled,
            string extUserEvent_2_NotificationSMSTemplate,
            string extUserEvent_2_NotificationSMSTlfNumber1,
            string extUserEvent_2_NotificationSMSTlfNumber2,
            bool extUserEvent_3_NotificationSMSEnabled,
            string extUserEvent_3_NotificationSMSTemplate,
            string extUserEvent_3_NotificationSMSTlfNumber1,
            string extUserEvent_3_NotificationSMSTlfNumber2,
            bool extUserEvent_4_NotificationSMSEnabled,
            string extUserEvent_4_NotificationSMSTemplate,
            string extUserEvent_4_NotificationSMSTlfNumber1,
            string extUserEvent_4_NotificationSMSTlfNumber2,
            bool extApplyManualMileageReadingForNewRides,
            bool extSpeedLimitNotificationEmailEnabled,
            int extSpeedLimitKmH,
            string extSpeedLimitNotificationEmailSubjectTemplate,
            string extSpeedLimitNotificationEmailBodyTemplate,
            string extSpeedLimitNotificationEmailAddress1,
            string extSpeedLimitNotificationEmailAddress2,
            bool extUserEvent_3_NotificationEmailEnabled,
            string extUserEvent_3_NotificationEmailSubjectTemplate,
            string extUserEvent_3_NotificationEmailBodyTemplate,
            string extUserEvent_3_NotificationEmailAddress1,
            string extUserEvent_3_NotificationEmailAddress2,
            bool extUserEvent_4_NotificationEmailEnabled,
            string extUserEvent_4_NotificationEmailSubjectTemplate,
            string extUserEvent_4_NotificationEmailBodyTemplate,
            string extUserEvent_4_NotificationEmailAddress1,
            string extUserEvent_4_NotificationEmailAddress2,
             double extEconomyFuelConsumptionLimit1_L100km,
             double extEconomyFuelConsumptionLimit2_L100km,
             string extRegNo
            )
        {
            try
            {
                webServices.UpdateDeviceBasicConfigAsync(
                    extDeviceId,
                    extDescription,
                    extUserAlarmNotificationSMSEnabled,
                    extUserAlarmNotificationSMSTemplate,
                    extUserAlarmNotificationSMSTlfNumber1,
                    extUserAlarmNotificationSMSTlfNumber2,
                    extUserAlarmNotificationEmailEnabled,
                    extUserAlarmNotificationEmailSubjectTemplate,
                    extUserAlarmNotificationEmailBodyTemplate,
                    extUserAlarmNotificationEmail1,
                    extUserAlarmNotificationEmail2,
                    extMergeRelatedRides,
                    extMergeRelatedRidesIntervalS,
                    extUserEvent_2_NotificationSMSEnabled,
                    extUserEvent_2_NotificationSMSTemplate,
                    extUserEvent_2_NotificationSMSTlfNumber1,
                    extUserEvent_2_NotificationSMSTlfNumber2,
                    extUserEvent_3_NotificationSMSEnabled,
                    extUserEvent_3_NotificationSMSTemplate,
                    extUserEvent_3_NotificationSMSTlfNumber1,
                    extUserEvent_3_NotificationSMSTlfNumber2,
                    extUserEvent_4_NotificationSMSEnabled,
                    extUserEvent_4_NotificationSMSTemplate,
                    extUserEvent_4_NotificationSMSTlfNumber1,
                    extUserEvent_4_NotificationSMSTlfNumber2,
                    extApplyManualMileageReadingForNewRides,
                    extSpeedLimitNotificationEmailEnabled,
                    extSpeedLimitKmH,
                    extSpeedLimitNotificationEmailSubjectTemplate,
                    extSpeedLimitNotificationEmailBodyTemplate,
                    extSpeedLimitNotificationEmailAddress1,
                    extSpeedLimitNotificationEmailAddress2,
                    extUserEvent_3_NotificationEmailEnabled,
                    extUserEvent_3_NotificationEmailSubjectTemplate,
                    extUserEvent_3_NotificationEmailBodyTemplate,
                    extUserEvent_3_NotificationEmailAddress1,
                    extUserEvent_3_NotificationEmailAddress2,
                    extUserEvent_4_NotificationEmailEnabled,
                    extUserEvent_4_NotificationEmailSubjectTemplate,
                    extUserEvent_4_NotificationEmailBodyTemplate,
                    extUserEvent_4_NotificationEmailAddress1,
                    extUserEvent_4_NotificationEmailAddress2,
                    extEconomyFuelConsumptionLimit1_L100km,
                    extEconomyFuelConsumptionLimit2_L100km,
                    extRegNo
                    );
            }
            catch (System.Exception ex2)
            {
                log.Error("UpdateDeviceBasicConfigAsync() EXCEPTION", ex2);
                throw ex2;
            }
        }
        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDeviceBasicConfigCompleted;
#endif
        #endregion

        #region GetAllReportedAppointmentsForCurrentUserAsync()

#if true
        public void GetAllReportedAppointmentsForCurrentUserAsync()
        {
            try
            {
                webServices.GetAllReportedAppointmentsForCurrentUserAsync();
            }
            catch (System.Exception ex2)
            {
                log.Error("GetAllReportedAppointmentsForCurrentUserAsync() EXCEPTION", ex2);
                throw ex2;
            }
        }
        public event EventHandler<GetAllReportedAppointmentsForCurrentUserCompletedEventArgs> GetAllReportedAppointmentsForCurrentUserCompleted;
#endif
        #endregion

        #region GetReportedAppointmentAsync()

#if true
        public void GetReportedAppointmentAsync(Guid extAppointmentId)
        {
            try
            {
                webServices.GetReportedAppointmentAsync(extAppointmentId);
            }
            catch (System.Exception ex2)
            {
                log.Error("GetReportedAppointmentAsync() EXCEPTION", ex2);
                throw ex2;
            }
        }

        public event EventHandler<GetReportedAppointmentCompletedEventArgs> GetReportedAppointmentCompleted;
#endif
        #endregion

        #region CreateNewReportedAppointmentAsync()

#if true
        public void CreateNewReportedAppointmentAsync(ReportedAppointment extNewAppointment)
        {
            try
            {
                webServices.CreateNewReportedAppointmentAsync(extNewAppointment);
            }
            catch (System.Exception ex2)
            {
                log.Error("CreateNewReportedAppointmentAsync() EXCEPTION", ex2);
                throw ex2;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreateNewReportedAppointmentCompleted;
#endif
        #endregion

        #region UpdateReportedAppointmentAsync()

#if true
        public void UpdateReportedAppointmentAsync(ReportedAppointment extAppointment)
        {
            try
            {
                webServices.UpdateReportedAppointmentAsync(extAppointment);
            }
            catch (System.Exception ex2)
            {
                log.Error("UpdateReportedAppointmentAsync() EXCEPTION", ex2);
                throw ex2;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateReportedAppointmentCompleted;
#endif
        #endregion

        #region DeleteReportedAppointmentAsync()

#if true
        public void DeleteReportedAppointmentAsync(Guid extAppointmentId)
        {
            try
            {
                webServices.DeleteReportedAppointmentAsync(extAppointmentId);
            }
            catch (System.Exception ex2)
            {
                log.Error("DeleteReportedAppointmentAsync() EXCEPTION", ex2);
                throw ex2;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteReportedAppointmentCompleted;
#endif
        #endregion


        #region UpdateReportedAppointmentUserNoticeDateGMTAsync()

#if true
        public void UpdateReportedAppointmentUserNoticeDateGMTAsync()
        {
            try
            {
                webServices.UpdateReportedAppointmentUserNoticeDateGMTAsync();
            }
            catch (System.Exception ex2)
            {
                log.Error("UpdateReportedAppointmentUserNoticeDateGMTAsync() EXCEPTION", ex2);
                throw ex2;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateReportedAppointmentUserNoticeDateGMTCompleted;
#endif
        #endregion
        #region UpdateNewFunctionUserNoticeTimeGMTAsync()

#if true
        public void UpdateNewFunctionUserNoticeTimeGMTAsync()
        {
            try
            {
                webServices.UpdateNewFunctionUserNoticeTimeGMTAsync();
            }
            catch (System.Exception ex2)
            {
                log.Error("UpdateNewFunctionUserNoticeTimeGMTAsync() EXCEPTION", ex2);
                throw ex2;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateNewFunctionUserNoticeTimeGMTCompleted;
#endif
        #endregion
        #region UpdatUserHelpViewedLastTimeGMTAsync()

#if true
        public void UpdatUserHelpViewedLastTimeGMTAsync()
        {
            try
            {
                webServices.UpdatUserHelpViewedLastTimeGMTAsync();
            }
            catch (System.Exception ex2)
            {
                log.Error("UpdatUserHelpViewedLastTimeGMTAsync() EXCEPTION", ex2);
                throw ex2;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdatUserHelpViewedLastTimeGMTCompleted;
#endif
        #endregion

        #region ChangeNewsletterSettingsAsync()

        #if true
        public void ChangeNewsletterSettingsAsync(bool extNewsletterActive, string extNewsletterEmail)
        {
            try
            {
                webServices.ChangeNewsletterSettingsAsync( extNewsletterActive, extNewsletterEmail);
            }
            catch (System.Exception ex2)
            {
                log.Error("ChangeNewsletterSettingsAsync() EXCEPTION", ex2);
                throw ex2;
            }
        }

        #endif
        #endregion
    }
}
