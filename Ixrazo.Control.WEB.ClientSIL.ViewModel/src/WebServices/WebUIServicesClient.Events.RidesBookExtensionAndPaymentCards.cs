/*
 * Declares the completion events of a duplex WCF client, one for each asynchronous service
 * operation it exposes. They follow the event-based asynchronous pattern, where an operation named
 * X reports its end through an event named XCompleted. Callers subscribe a handler before starting
 * a call and read the outcome from the event arguments. Because the class is partial, these
 * declarations add to the same client type.
 */
using System.ServiceModel;
using System;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices {
        #region WebServices Event Definitions
        /// <summary>
        /// Events typed with plain AsyncCompletedEventArgs report only Error, Cancelled and
        /// UserState, with no result value. Each event field stays null until a handler is added,
        /// so code that raises it must check for null first.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PostponeUserNewsletterSettingsReminderCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CancelUserNewsletterSettingsReminderCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted;
        /// <summary>
        /// Events with an argument type specific to their operation, like this one, can carry data
        /// beyond the base completion fields.
        /// </summary>
        public event System.EventHandler<ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs> ReadRidesBookDeviceAccountingReceiptsCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddRidesBookDeviceAccountingReceiptCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateRidesBookDeviceAccountingReceiptCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRidesBookDeviceAccountingReceiptCompleted;
        public event System.EventHandler<ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs> ReadRidesBookDeviceMonthlyFuelTankRestsCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddRidesBookDeviceMonthlyFuelTankRestCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateRidesBookDeviceMonthlyFuelTankRestCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRidesBookDeviceMonthlyFuelTankRestCompleted;
        /// <summary>
        /// Unlike SetRidesTypeCompleted below, this set operation has its own argument type rather
        /// than the plain completion arguments.
        /// </summary>
        public event System.EventHandler<SetRidesReasonCompletedEventArgs> SetRidesReasonCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetRidesTypeCompleted;
        public event System.EventHandler<GetCANTelemetricDataReportCompletedEventArgs> GetCANTelemetricDataReportCompleted;
        public event System.EventHandler<GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs> GetLevelWatchedDeviceStateArchivePagedCompleted;
        public event System.EventHandler<PreprocessPaymentCardDataCompletedEventArgs> PreprocessPaymentCardDataCompleted;
        public event System.EventHandler<ImportPaymentCardDataCompletedEventArgs> ImportPaymentCardDataCompleted;
        public event System.EventHandler<BeginUploadPaymentCardDataCompletedEventArgs> BeginUploadPaymentCardDataCompleted;
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ContinueUploadPaymentCardDataCompleted;
        /// <summary>
        /// Adding a payment card completes with no result value, so a handler learns only whether
        /// the call failed or was cancelled.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddPaymentCardCompleted;
        #endregion // WebServices Event Definitions
    }
}
