/*
 * Forwards view-model requests to the webServices proxy: ride-book KML exports, engine counter
 * calibration, fuel tank volume, newsletter and notice reminders, accounting receipts and monthly
 * fuel tank rests, as part of the IServerServices connector. Every method here follows one
 * pattern: it starts the proxy's asynchronous call with the caller's arguments, and if starting
 * that call throws, it logs the exception through log and rethrows it. Outcomes of the remote work
 * arrive later through the Completed events declared beside the methods, not through these method
 * calls. The webServices and log fields are shared with the other parts of this partial class.
 */
using System;

// NEEDED for AsyncCompletedEventArgs CLASS
using System.ComponentModel;
using System.Windows;

// NEEDED FOR THE ILOG INTERFACE ...
using DanielVaughan.Logging;

// MANDATORY FOR TILEMAIN

// NEEDED FOR REFLECTION TO CONVERT STRING TO CLASS

//*****************************
// AWA.CONTROL.SERVERSERVICES
//***************************** 

// MANDATORY FOR SILVERLIGHT ASYNCHRONIOUS WEB SERVICE NUGET PACKAGE VERSION 4.0.2 or higher

// NEEDED FOR SILVERLIGHT WEBSERVICES
using System.Windows.Browser;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;

using Ixrazo.Control.Interface.MILAVIK; // Business Objects
using Ixrazo.Control.Interface.SILBL; // Business Logic Interface

using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;

using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ServerWebServicesConnector : IServerServices
    {
        // SILVERLIGHT ASYNC

        public event EventHandler<AsyncCompletedEventArgs> ChangeNewsletterSettingsCompleted;

        /// <summary>
        /// Starts the export of ride detail data for one device between the begin and end times and
        /// returns at once. The export result is expected through
        /// PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted.
        /// </summary>
        public void PrepareRidesBookRideDetailDataOnExternalWEBasKMLAsync(Guid extDeviceId, DateTime extRideDataBegin, DateTime extRideDataEnd)
        {
            // Only exceptions thrown while starting the call land here. A failure of the remote
            // operation itself comes back later in the completion event args, not as an exception
            // from this method.
            try
            {
                webServices.PrepareRidesBookRideDetailDataOnExternalWEBasKMLAsync(extDeviceId, extRideDataBegin, extRideDataEnd);
            }
            catch (Exception ex)
            {
                // The method name is written into the log text so that entries from the many
                // identical wrappers in this class can be told apart.
                log.Error("PrepareRidesBookRideDetailDataOnExternalWEBasKMLAsync() EXCEPTION", ex);
                // Rethrowing after logging keeps the failure visible to the caller, so a request
                // that never started is not silently lost.
                throw ex;
            }
        }

        /// <summary>
        /// Typed completion args, unlike the plain AsyncCompletedEventArgs events, carry a result
        /// from the service back to subscribers.
        /// </summary>
        public event EventHandler<PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedEventArgs> PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted;

        /// <summary>
        /// Sends four calibration factors, numbered 2 to 5, for a device with four engine counter
        /// inputs. The five-input variant below adds counter 6.
        /// </summary>
        public void UpdateDeviceEngineCounterCalibration_4ECInputsAsync(Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration)
        {
            try
            {
                // The device id is passed again as the final argument. In the event-based async
                // pattern that trailing object is the user state echoed back in the completion
                // args, so a handler can tell which device the update belonged to.
                webServices.UpdateDeviceEngineCounterCalibration_4ECInputsAsync(extDeviceId, extEngineCounter2Calibration, extEngineCounter3Calibration, extEngineCounter4Calibration, extEngineCounter5Calibration, extDeviceId);
            }
            catch (Exception ex)
            {
                log.Error("UpdateDeviceEngineCounterCalibration_4ECInputsAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Plain AsyncCompletedEventArgs carries only the error, cancellation and user state, since
        /// this update returns no data.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> UpdateDeviceEngineCounterCalibration_4ECInputsCompleted;

        public void UpdateDeviceEngineCounterCalibration_5ECInputsAsync(Guid extDeviceId, float extEngineCounter2Calibration, float extEngineCounter3Calibration, float extEngineCounter4Calibration, float extEngineCounter5Calibration, float extEngineCounter6Calibration)
        {
            try
            {
                // As in the four-input variant, extDeviceId is repeated as the trailing user-state
                // argument after the calibration factors for counters 2 to 6.
                webServices.UpdateDeviceEngineCounterCalibration_5ECInputsAsync(extDeviceId, extEngineCounter2Calibration, extEngineCounter3Calibration, extEngineCounter4Calibration, extEngineCounter5Calibration, extEngineCounter6Calibration, extDeviceId);
            }
            catch (Exception ex)
            {
                log.Error("UpdateDeviceEngineCounterCalibration_5ECInputsAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        public event EventHandler<AsyncCompletedEventArgs> UpdateDeviceEngineCounterCalibration_5ECInputsCompleted;

        /// <summary>
        /// Takes no arguments. The service call does not name a user or device, unlike the device
        /// calls in this class.
        /// </summary>
        public void PostponeUserNewsletterSettingsReminderAsync()
        {
            try
            {
                webServices.PostponeUserNewsletterSettingsReminderAsync();
            }
            catch (Exception ex)
            {
                log.Error("PostponeUserNewsletterSettingsReminderAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        public event EventHandler<AsyncCompletedEventArgs> PostponeUserNewsletterSettingsReminderCompleted;

        /// <summary>
        /// Sits beside the postpone call above and likewise sends no parameters. Which reminder
        /// state it changes is left to the service.
        /// </summary>
        public void CancelUserNewsletterSettingsReminderAsync()
        {
            try
            {
                webServices.CancelUserNewsletterSettingsReminderAsync();
            }
            catch (Exception ex)
            {
                log.Error("CancelUserNewsletterSettingsReminderAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        public event EventHandler<AsyncCompletedEventArgs> CancelUserNewsletterSettingsReminderCompleted;

        /// <summary>
        /// Despite its name, no time value is sent; the call carries no arguments.
        /// </summary>
        public void UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTAsync()
        {
            try
            {
                webServices.UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTAsync();
            }
            catch (Exception ex)
            {
                log.Error("UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        public event EventHandler<AsyncCompletedEventArgs> UpdateSlGuiDoYouKnowAllFunctionsNoticeTimeGMTCompleted;

        /// <summary>
        /// The volume is an int named in millilitres. A value of 50 litres would therefore be
        /// passed as 50000.
        /// </summary>
        public void UpdateUpdateDeviceFMS_CAN_FuelTankVolumeAsync(Guid extDeviceId, int extFuelTankVolumeML)
        {
            try
            {
                // extDeviceId is passed twice, the second time as user state, following the same
                // convention as the calibration calls.
                webServices.UpdateUpdateDeviceFMS_CAN_FuelTankVolumeAsync(extDeviceId, extFuelTankVolumeML, extDeviceId);
            }
            catch (Exception ex)
            {
                log.Error("UpdateUpdateDeviceFMS_CAN_FuelTankVolumeAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        public event EventHandler<AsyncCompletedEventArgs> UpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted;

        /// <summary>
        /// Carries no arguments. The confirmation time is not supplied by this call.
        /// </summary>
        public void SetNewWebNotificationNoticeConfirmationTimeGMTAsync()
        {
            try
            {
                webServices.SetNewWebNotificationNoticeConfirmationTimeGMTAsync();
            }
            catch (Exception ex)
            {
                log.Error("SetNewWebNotificationNoticeConfirmationTimeGMTAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        public event EventHandler<AsyncCompletedEventArgs> SetNewWebNotificationNoticeConfirmationTimeGMTCompleted;

        /// <summary>
        /// Its typed args carry the receipts read for the device requested by
        /// ReadRidesBookDeviceAccountingReceiptsAsync.
        /// </summary>
        public event EventHandler<ReadRidesBookDeviceAccountingReceiptsCompletedEventArgs> ReadRidesBookDeviceAccountingReceiptsCompleted;

        /// <summary>
        /// Reads receipts for one device. Unlike the device update calls, it passes no user state,
        /// so concurrent reads for different devices cannot be told apart by UserState.
        /// </summary>
        public void ReadRidesBookDeviceAccountingReceiptsAsync(Guid extDeviceID)
        {
            try
            {
                webServices.ReadRidesBookDeviceAccountingReceiptsAsync(extDeviceID);
            }
            catch (Exception ex)
            {
                log.Error("ReadRidesBookDeviceAccountingReceiptsAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Add, update and delete of receipts each report through their own plain completion event,
        /// carrying no returned data.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> AddRidesBookDeviceAccountingReceiptCompleted;
        public void AddRidesBookDeviceAccountingReceiptAsync(RidesBookDeviceAccountingReceipt extReceipt)
        {
            try
            {
                webServices.AddRidesBookDeviceAccountingReceiptAsync(extReceipt);
            }
            catch (Exception ex)
            {
                log.Error("AddRidesBookDeviceAccountingReceiptAsync() EXCEPTION", ex);
                throw ex;
            }
        }

        public event EventHandler<AsyncCompletedEventArgs> UpdateRidesBookDeviceAccountingReceiptCompleted;
        /// <summary>
        /// Sends the whole receipt object. Which fields identify the stored receipt is left to the
        /// service.
        /// </summary>
        public void UpdateRidesBookDeviceAccountingReceiptAsync(RidesBookDeviceAccountingReceipt extReceipt)
        {
            try
            {
                webServices.UpdateRidesBookDeviceAccountingReceiptAsync(extReceipt);
            }
            catch (Exception ex)
            {
                log.Error("UpdateRidesBookDeviceAccountingReceiptAsync() EXCEPTION", ex);
                throw ex;
            }
        }
        
        public event EventHandler<AsyncCompletedEventArgs> DeleteRidesBookDeviceAccountingReceiptCompleted;
        /// <summary>
        /// Deletion needs only the receipt id, not the device id.
        /// </summary>
        public void DeleteRidesBookDeviceAccountingReceiptAsync(Guid extReceiptID)
        {
            try
            {
                webServices.DeleteRidesBookDeviceAccountingReceiptAsync(extReceiptID);
            }
            catch (Exception ex)
            {
                log.Error("DeleteRidesBookDeviceAccountingReceiptAsync() EXCEPTION", ex);
                throw ex;
            }
        }
        
        /// <summary>
        /// Its typed args carry the monthly fuel tank rests returned for the device asked for in
        /// ReadRidesBookDeviceMonthlyFuelTankRestsAsync.
        /// </summary>
        public event EventHandler<ReadRidesBookDeviceMonthlyFuelTankRestsCompletedEventArgs> ReadRidesBookDeviceMonthlyFuelTankRestsCompleted;

        public void ReadRidesBookDeviceMonthlyFuelTankRestsAsync(Guid extDeviceID)
        {
            try
            {
                webServices.ReadRidesBookDeviceMonthlyFuelTankRestsAsync(extDeviceID);
            }
            catch (Exception ex)
            {
                log.Error("ReadRidesBookDeviceMonthlyFuelTankRestsAsync() EXCEPTION", ex);
                throw ex;
            }
        }
 
        /// <summary>
        /// Sends a new monthly fuel tank rest record with the same forward, log and rethrow
        /// handling as the receipt calls.
        /// </summary>
        public void AddRidesBookDeviceMonthlyFuelTankRestAsync(RidesBookDeviceMonthlyFuelTankRest extFuelTankRest)
        {
            try
            {
                webServices.AddRidesBookDeviceMonthlyFuelTankRestAsync(extFuelTankRest);
            }
            catch (Exception ex)
            {
                log.Error("AddRidesBookDeviceMonthlyFuelTankRestAsync() EXCEPTION", ex);
                throw ex;
            }
        }
    }
}
