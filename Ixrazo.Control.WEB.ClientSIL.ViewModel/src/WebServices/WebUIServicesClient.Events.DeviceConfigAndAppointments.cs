/*
 * Declares, as part of a duplex WCF client class, the completion events for a group of
 * asynchronous service calls on device configuration, mileage readings, reported appointments,
 * user notice times, newsletter settings and KML preparation. A subscriber attaches a handler to
 * an event before starting the matching call. An event with no handlers is null. Events typed with
 * plain AsyncCompletedEventArgs report only Error, Cancelled and UserState, while those with their
 * own argument types can also carry data.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<WebUIServices>, WebUIServices {
        /// <summary>
        /// A handler should check Error before treating the update as done, because
        /// AsyncCompletedEventArgs reports a failure in that property.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDeviceExtendedConfigCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDeviceFuelVolumePerOneTickCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ApplyManualMileageReadingCompleted;
        /// <summary>
        /// Unlike the update events around it, this event uses its own argument type, so its
        /// completion can return data along with the status.
        /// </summary>
        public event System.EventHandler<ReadDeviceMileagesCompletedEventArgs> ReadDeviceMileagesCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteDeviceAllMileagesCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateWEBUserGUISettingsCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDevicePermissionsCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDeviceBasicConfigCompleted;
        public event System.EventHandler<GetAllReportedAppointmentsForCurrentUserCompletedEventArgs> GetAllReportedAppointmentsForCurrentUserCompleted;
        public event System.EventHandler<GetReportedAppointmentCompletedEventArgs> GetReportedAppointmentCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreateNewReportedAppointmentCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateReportedAppointmentCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteReportedAppointmentCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateReportedAppointmentUserNoticeDateGMTCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateNewFunctionUserNoticeTimeGMTCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdatUserHelpViewedLastTimeGMTCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetNewWebNotificationNoticeConfirmationTimeGMTCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ChangeNewsletterSettingsCompleted;
        public event System.EventHandler<PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs> PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted;
        /// <summary>
        /// These two calibration events share the same plain argument type. One handler can serve
        /// both only if it tells the calls apart by UserState.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDeviceEngineCounterCalibration_4ECInputsCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDeviceEngineCounterCalibration_5ECInputsCompleted;
    }
}
