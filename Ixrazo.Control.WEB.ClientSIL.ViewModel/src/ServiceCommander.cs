/*
 * Declares one static completion event per server command for the user, driver, reported
 * appointment, device setting, SMS, automatic export, route and custom place name operations. Each
 * event has a completed-args type from the web service proxy when the command returns data, or
 * plain AsyncCompletedEventArgs when it only reports success, error or cancellation. The class
 * holds no other state and has no methods. Because the events are static, every attached handler
 * keeps its target object reachable until it is removed, so a subscriber has to detach itself when
 * it is torn down.
 */
using System;
using System.ComponentModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;

namespace Ixrazo.Control.WEB.ClientSIL.WebServices
{
    /// <summary>
    /// The older channel for server completions, one static event per server command, that the
    /// 11-parameter ConfigViewModel constructor subscribes to. Completions now come through the
    /// events of IServerServices (ServerWebServicesConnector); nothing raises these.
    /// </summary>
    public static class ServiceCommander
    {
        /// <summary>
        /// Events with a command-specific args type hand their handlers the returned data, which
        /// should be read only when Error is null.
        /// </summary>
        public static event EventHandler<GetSubordinateUsersCompletedEventArgs> CommandGetSubordinateUsersCompleted;
        public static event EventHandler<AddUserCompletedEventArgs> CommandAddUserCompleted;
        /// <summary>
        /// Write commands like this one use plain AsyncCompletedEventArgs, so a handler tells
        /// success from failure only through Error and Cancelled.
        /// </summary>
        public static event EventHandler<AsyncCompletedEventArgs> CommandDeleteUserCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandUpdateUserCompleted;
        public static event EventHandler<GetSubordinateDriversCompletedEventArgs> CommandGetSubordinateDriversCompleted;
        public static event EventHandler<GetSubordinateUserCompletedEventArgs> CommandGetSubordinateUserCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandDeleteUserDriverCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandAddUserDriverCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandAddUserDriverFictiousDriverCardIDCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandUpdateUserDriverCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandChangeUserPasswordCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandSetUserPasswordCompleted;
        public static event EventHandler<GetAllReportedAppointmentsForCurrentUserCompletedEventArgs> CommandGetAllReportedAppointmentsForCurrentUserCompleted;
        /// <summary>
        /// The copy and edit loads share one args type, so only the event a handler subscribes to
        /// tells it which purpose the appointment was fetched for.
        /// </summary>
        public static event EventHandler<GetReportedAppointmentCompletedEventArgs> CommandGetReportedAppointment_ForCopy_Completed;
        /// <summary>
        /// A handler meant for editing must attach here and not to the copy event, because the two
        /// args are indistinguishable.
        /// </summary>
        public static event EventHandler<GetReportedAppointmentCompletedEventArgs> CommandGetReportedAppointment_ForEdit_Completed;
        public static event EventHandler<AsyncCompletedEventArgs> CommandCreateNewReportedAppointmentCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandUpdateReportedAppointmentCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandDeleteReportedAppointmentCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandChangeNewsletterSettingsCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandUpdateDeviceEngineCounterCalibration_4ECInputsCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandUpdateDeviceEngineCounterCalibration_5ECInputsCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandUpdateDeviceFMS_CAN_FuelTankVolumeCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandChangeCustomEmailSenderAddressCompleted;
        /// <summary>
        /// Carries the read SMS records in its own args type, unlike the SMS limit update below,
        /// which reports no data.
        /// </summary>
        public static event EventHandler<ReadAllSentSMSRecordsCompletedEventArgs> CommandReadAllSentSMSRecordsCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandUpdateDeviceSMSNotificationLimitCompleted;
        public static event EventHandler<ReadAllAutomaticExportItemsCompletedEventArgs> CommandReadAllAutomaticExportItemsCompleted;
        public static event EventHandler<GetAutomaticallyExportedFilesInfoCompletedEventArgs> CommandGetAutomaticallyExportedFilesInfoCompleted;
        /// <summary>
        /// As with appointments, the edit load has its own event, separate from the general export
        /// list read above it.
        /// </summary>
        public static event EventHandler<GetAutomaticExportItemCompletedEventArgs> CommandGetAutomaticExportItem_ForEdit_Completed;
        public static event EventHandler<AsyncCompletedEventArgs> CommandAddAutomaticExportItemCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandUpdateAutomaticExportItemCompleted;
        public static event EventHandler<AsyncCompletedEventArgs> CommandDeleteAutomaticExportItemCompleted;
        public static event EventHandler<CreateRoutesAndGetAllRoutesForUserCompletedEventArgs> CommandCreateRoutesAndGetAllRoutesForUserCompleted;
        public static event EventHandler<ReadRouteCompletedEventArgs> CommandReadRoute_ForEdit_Completed;
        /// <summary>
        /// Route update and delete have their own args types rather than AsyncCompletedEventArgs,
        /// so unlike the other update and delete commands they deliver a result.
        /// </summary>
        public static event EventHandler<UpdateRouteCompletedEventArgs> CommandUpdateRouteCompleted;
        public static event EventHandler<DeleteRouteCompletedEventArgs> CommandDeleteRouteCompleted;
        /// <summary>
        /// Both route-creating commands have their own args types, so their handlers receive a
        /// result rather than only a success or error status.
        /// </summary>
        public static event EventHandler<CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs> CommandCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted;
        public static event EventHandler<ReadCustomPlaceNameDefinitionsCompletedEventArgs> CommandReadCustomPlaceNameDefinitionsCompleted;
        /// <summary>
        /// Custom place name update and create deliver a result through their own args types, while
        /// delete below reports only success or failure.
        /// </summary>
        public static event EventHandler<UpdateCustomPlaceNameDefinitionCompletedEventArgs> CommandUpdateCustomPlaceNameDefinitionCompleted;
        public static event EventHandler<CreateCustomPlaceNameDefinitionCompletedEventArgs> CommandCreateCustomPlaceNameDefinitionCompleted;
        /// <summary>
        /// Delete is the only custom place name command without a result payload.
        /// </summary>
        public static event EventHandler<AsyncCompletedEventArgs> CommandDeleteCustomPlaceNameDefinitionCompleted;
    }
}
