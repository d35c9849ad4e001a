/*
 * Forwards user, password, driver, ride-detail and export requests from the view model to the
 * web-service client held in webServices. Each call is only started here, and the method returns
 * straight away. Every method wraps its single call in the same try/catch. If starting the request
 * fails, the error is logged with the method's name and rethrown unchanged, so the caller still
 * sees it. Results arrive later through the completed events declared beside the methods. The
 * export methods also pass the requested format and the destination stream along with the request.
 */
using System;
using System.Windows.Threading;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Ixrazo.Utils;
using Autofac;
using Ixrazo.Control.Interface.MILAVIK;
using DanielVaughan.Logging;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ServerWebServicesConnector : IServerServices
    {
        #region AddUserCommand

        /// <summary>
        /// Completion event for adding a user; its arguments carry the service's result for that
        /// request.
        /// </summary>
        public event EventHandler<AddUserCompletedEventArgs> AddUserCompleted;

        #endregion AddUserCommand

        #region DeleteUserCommand

        /// <summary>
        /// Only the start of the delete is guarded here. A failure reported after the call returns
        /// reaches subscribers through DeleteUserCompleted, not this catch block.
        /// </summary>
        public void DeleteUserAsync(Guid extUserId)
        {
            try
            {
                webServices.DeleteUserAsync(extUserId);
            }
            catch (Exception ex)
            {
                log.Error("DeleteUserAsync() EXCEPTION", ex);
                // The bare throw rethrows the same exception with its original stack trace, so
                // logging here neither swallows nor reshapes the error the caller receives.
                throw;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteUserCompleted;

        #endregion DeleteUserCommand

        #region UpdateUserCommand

        /// <summary>
        /// The parent user's ID is sent together with the edited user record. Neither value is
        /// checked here, so an empty Guid or a null user goes straight to the service.
        /// </summary>
        public void UpdateUserAsync(Guid extParentUserID, WebUser extUser)
        {
            try
            {
                webServices.UpdateUserAsync(extParentUserID, extUser);
            }
            catch (Exception ex)
            {
                log.Error("UpdateUserAsync() EXCEPTION", ex);
                throw;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateUserCompleted;

        #endregion UpdateUserCommand

        #region ResetPasswordCommand
        /// <summary>
        /// Changing a password needs the old password as well as the new one. SetUserPasswordAsync
        /// below sends only the new value. Both methods forward the strings exactly as given.
        /// </summary>
        public void ChangeUserPasswordAsync(Guid extUserId, string extOldPassword, string extNewPassword)
        {
            try
            {
                webServices.ChangeUserPasswordAsync(extUserId, extOldPassword, extNewPassword);
            }
            catch (Exception ex)
            {
                log.Error("ChangeUserPasswordAsync() EXCEPTION", ex);
                throw;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ChangeUserPasswordCompleted;

        public void SetUserPasswordAsync(Guid extUserId, string extPassword)
        {
            try
            {
                webServices.SetUserPasswordAsync(extUserId, extPassword);
            }
            catch (Exception ex)
            {
                log.Error("SetUserPasswordAsync() EXCEPTION", ex);
                throw;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetUserPasswordCompleted;

        #endregion ResetPasswordCommand

        #region Driver CRUD
        /// <summary>
        /// This method and GetSubordinateDriversAsync take no arguments, so which drivers come back
        /// is decided entirely by the service. Each reports its list through its own completed
        /// event.
        /// </summary>
        public void GetAllDriversAsync()
        {
            try
            {
                webServices.GetAllDriversAsync();
            }
            catch (Exception ex)
            {
                log.Error("GetAllDriversAsync() EXCEPTION", ex);
                throw;
            }
        }

        public event EventHandler<GetAllDriversCompletedEventArgs> GetAllDriversCompleted;

        public void GetSubordinateDriversAsync()
        {
            try
            {
                webServices.GetSubordinateDriversAsync();
            }
            catch (Exception ex)
            {
                log.Error("GetSubordinateDriversAsync() EXCEPTION", ex);
                throw;
            }
        }

        public event EventHandler<GetSubordinateDriversCompletedEventArgs> GetSubordinateDriversCompleted;

        public void AddDriverAsync(RidesBookDriver extDriver)
        {
            try
            {
                webServices.AddDriverAsync(extDriver);
            }
            catch (Exception ex)
            {
                log.Error("AddDriverAsync() EXCEPTION", ex);
                throw;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddDriverCompleted;

        /// <summary>
        /// Sends only a driver name, whereas AddDriverAsync sends a full RidesBookDriver record.
        /// </summary>
        public void AddDriverFictiousDriverCardIDAsync(string driverName)
        {
            try
            {
                webServices.AddDriverFictiousDriverCardIDAsync(driverName);
            }
            catch (Exception ex)
            {
                log.Error("AddDriverFictiousDriverCardIDAsync() EXCEPTION", ex);
                throw;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddDriverFictiousDriverCardIDCompleted;

        public void UpdateDriverAsync(RidesBookDriver extDriver)
        {
            try
            {
                webServices.UpdateDriverAsync(extDriver);
            }
            catch (Exception ex)
            {
                log.Error("UpdateDriverAsync() EXCEPTION", ex);
                throw;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDriverCompleted;

        /// <summary>
        /// Like DeleteUserAsync, only the ID is sent, and the outcome is reported through
        /// DeleteDriverCompleted.
        /// </summary>
        public void DeleteDriverAsync(Guid extDriverID)
        {
            try
            {
                webServices.DeleteDriverAsync(extDriverID);
            }
            catch (Exception ex)
            {
                log.Error("DeleteDriverAsync() EXCEPTION", ex);
                throw;
            }
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteDriverCompleted;
        #endregion

        #region RidesBook Queries
        /// <summary>
        /// The begin and end times are forwarded as given, with no check that begin comes before
        /// end.
        /// </summary>
        public void GetRidesBookRideDetailDataAsync(Guid extDeviceId, DateTime extRideDataBegin, DateTime extRideDataEnd)
        {
            try
            {
                webServices.GetRidesBookRideDetailDataAsync(extDeviceId, extRideDataBegin, extRideDataEnd);
            }
            catch (Exception ex)
            {
                log.Error("GetRidesBookRideDetailDataAsync() EXCEPTION", ex);
                throw;
            }
        }

        public event EventHandler<GetRidesBookRideDetailDataCompletedEventArgs> GetRidesBookRideDetailDataCompleted;

        public void ExportRidesAsync(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd, System.IO.Stream extExportedDataFile)
        {
            try
            {
                // The last argument pairs the format with the caller's stream. In the generated
                // client's event-based pattern, this extra object comes back as the completed
                // event's user state. That lets the handler know both where to write the exported
                // data and in which format. The stream is not opened, written or disposed here, so
                // the caller keeps ownership of it.
                webServices.ExportRidesAsync(extRequestedFormat,extDeviceId, extIntervalBegin,extIntervalEnd, new Tuple<ExportFormat, System.IO.Stream>(extRequestedFormat, extExportedDataFile));
            }
            catch (Exception ex)
            {
                log.Error("ExportRidesAsync() EXCEPTION", ex);
                throw;
            }
        }

        public event EventHandler<ExportRidesCompletedEventArgs> ExportRidesCompleted;

        /// <summary>
        /// Takes no device or interval, but packages the format and stream into a tuple the same
        /// way ExportRidesAsync does.
        /// </summary>
        public void ExportDevicesPerUserAndSubordinatedUsersAsync(ExportFormat extRequestedFormat, System.IO.Stream extExportedDataFile)
        {
            try
            {
                webServices.ExportDevicesPerUserAndSubordinatedUsersAsync(extRequestedFormat, new Tuple<ExportFormat, System.IO.Stream>(extRequestedFormat, extExportedDataFile));
            }
            catch (Exception ex)
            {
                log.Error("ExportDevicesPerUserAndSubordinatedUsersAsync() EXCEPTION", ex);
                throw;
            }
        }

        public event EventHandler<ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs> ExportDevicesPerUserAndSubordinatedUsersCompleted;

        /// <summary>
        /// Has the same arguments and tuple packaging as ExportRidesAsync, but starts the service's
        /// day export instead of the ride export.
        /// </summary>
        public void ExportDaysAsync(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd, System.IO.Stream extExportedDataFile)
        {
            try
            {
                webServices.ExportDaysAsync(extRequestedFormat, extDeviceId, extIntervalBegin, extIntervalEnd, new Tuple<ExportFormat, System.IO.Stream>(extRequestedFormat, extExportedDataFile));
            }
            catch (Exception ex)
            {
                log.Error("ExportDaysAsync() EXCEPTION", ex);
                throw;
            }
        }

        #endregion
    }
}
