/*
 * Forwards fuel-tank-rest, ride-reason, CAN telemetry, device-state archive and payment-card
 * requests from the client view model to the webServices proxy, as one part of the partial
 * ServerWebServicesConnector that implements IServerServices. Every method here has the same
 * shape: it passes its arguments unchanged to the method of the same name on webServices, and if
 * that call throws while starting, it logs the exception through log with the method name and
 * throws it again. The methods return void and hand back no data; the Completed events declared
 * beside them are the members callers can subscribe to for outcomes.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using DanielVaughan.Logging;
using Autofac;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
  public partial class ServerWebServicesConnector : IServerServices
  {
    #region IServerServices Members

    #region Add/Update/Delete RidesBookDeviceMonthlyFuelTankRest
    /// <summary>
    /// Declared with AsyncCompletedEventArgs, which carries only Error, Cancelled and UserState, so
    /// subscribers get no payload beyond whether the operation succeeded.
    /// </summary>
    public event EventHandler<AsyncCompletedEventArgs> AddRidesBookDeviceMonthlyFuelTankRestCompleted;
    /// <summary>
    /// Forwards the record as is; no null or field check happens here.
    /// </summary>
    public void UpdateRidesBookDeviceMonthlyFuelTankRestAsync(RidesBookDeviceMonthlyFuelTankRest extFuelTankRest)
    {
      try
      {
        webServices.UpdateRidesBookDeviceMonthlyFuelTankRestAsync(extFuelTankRest);
      }
      catch (Exception ex)
      {
        // The catch covers only exceptions thrown synchronously while the call is being started;
        // in the event-based async pattern a failure of the remote operation is reported later, in
        // the Error property of the completed event's arguments, and does not pass through this
        // block.
        log.Error("UpdateRidesBookDeviceMonthlyFuelTankRestAsync() EXCEPTION", ex);
        // Rethrowing after logging leaves the caller to handle the failure; without it a failed
        // start would look like a call that simply never completes.
        throw ex;
      }
    }
    public event EventHandler<AsyncCompletedEventArgs> UpdateRidesBookDeviceMonthlyFuelTankRestCompleted;

    public void DeleteRidesBookDeviceMonthlyFuelTankRestAsync(Guid extFuelTankRestID)
    {
      try
      {
        webServices.DeleteRidesBookDeviceMonthlyFuelTankRestAsync(extFuelTankRestID);
      }
      catch (Exception ex)
      {
        log.Error("DeleteRidesBookDeviceMonthlyFuelTankRestAsync() EXCEPTION", ex);
        throw ex;
      }
    }
    public event EventHandler<AsyncCompletedEventArgs> DeleteRidesBookDeviceMonthlyFuelTankRestCompleted;
    #endregion

    #region SetRidesReason
    /// <summary>
    /// extRidesID is an array, so one call applies the same extReason to several rides of the
    /// device; an empty or null array is forwarded without a check.
    /// </summary>
    public void SetRidesReasonAsync(System.Guid extDeviceId, Guid[] extRidesID, RidesBookRideReason extReason)
    {
      try
      {
        webServices.SetRidesReasonAsync(extDeviceId, extRidesID, extReason);
      }
      catch (Exception ex)
      {
        log.Error("SetRidesReasonAsync() EXCEPTION", ex);
        throw ex;
      }
    }
    public event EventHandler<WebServices.SetRidesReasonCompletedEventArgs> SetRidesReasonCompleted;

    #endregion

    #region GetCANTelemetricDataReportAsync
    public void GetCANTelemetricDataReportAsync(Guid extDeviceId, DateTime extReportDataBegin, DateTime extReportDataEnd)
    {
      try
      {
        webServices.GetCANTelemetricDataReportAsync(extDeviceId, extReportDataBegin, extReportDataEnd);
      }
      catch (Exception ex)
      {
        log.Error("GetCANTelemetricDataReportAsync() EXCEPTION", ex);
        throw ex;
      }
    }
    public event EventHandler<GetCANTelemetricDataReportCompletedEventArgs> GetCANTelemetricDataReportCompleted;
    #endregion

    #region GetLevelWatchedDeviceStateArchivePagedAsync
    /// <summary>
    /// Page size and index are forwarded unvalidated, so a zero or negative size reaches
    /// webServices as is; extUserObject is passed through untouched.
    /// </summary>
    public void GetLevelWatchedDeviceStateArchivePagedAsync(Guid extDeviceId, DateTime extDataBegin, DateTime extDataEnd, int extRequestedPageSize, int extRequestedPageIndex, object extUserObject)
    {
      try
      {
        webServices.GetLevelWatchedDeviceStateArchivePagedAsync(extDeviceId, extDataBegin, extDataEnd, extRequestedPageSize, extRequestedPageIndex, extUserObject);
      }
      catch (Exception ex)
      {
        log.Error("GetLevelWatchedDeviceStateArchivePagedAsync() EXCEPTION", ex);
        throw ex;
      }
    }
    public event EventHandler<GetLevelWatchedDeviceStateArchivePagedCompletedEventArgs> GetLevelWatchedDeviceStateArchivePagedCompleted;
    #endregion

    #region PreprocessPaymentCardDataAsync
    /// <summary>
    /// Only the file name and card type are sent; nothing in this method checks that the file
    /// exists or that the name is non-empty.
    /// </summary>
    public void PreprocessPaymentCardDataAsync(string extTransactionsFileName, PaymentCardType extCardType)
    {
      try
      {
        webServices.PreprocessPaymentCardDataAsync(extTransactionsFileName, extCardType);
      }
      catch (Exception ex)
      {
        log.Error("PreprocessPaymentCardDataAsync() EXCEPTION", ex);
        throw ex;
      }
    }
    public event EventHandler<PreprocessPaymentCardDataCompletedEventArgs> PreprocessPaymentCardDataCompleted;
    #endregion

    #region ImportPaymentCardDataAsync
    /// <summary>
    /// Nothing here ties an import to an earlier preprocess of the same file, so any order between
    /// the two calls, and the choice of extCardIDsForImport, is up to the caller.
    /// </summary>
    public void ImportPaymentCardDataAsync(string extTransactionsFileName, PaymentCardType extCardType, Guid[] extCardIDsForImport)
    {
      try
      {
        webServices.ImportPaymentCardDataAsync(extTransactionsFileName, extCardType, extCardIDsForImport);
      }
      catch (Exception ex)
      {
        log.Error("ImportPaymentCardDataAsync() EXCEPTION", ex);
        throw ex;
      }
    }
    public event EventHandler<ImportPaymentCardDataCompletedEventArgs> ImportPaymentCardDataCompleted;
    #endregion

    #region Add/Update/Delete/Read PaymentCard
    public void AddPaymentCardAsync(PaymentCard extNewCard)
    {
      try
      {
        webServices.AddPaymentCardAsync(extNewCard);
      }
      catch (Exception ex)
      {
        log.Error("AddPaymentCardAsync() EXCEPTION", ex);
        throw ex;
      }
    }
    public event EventHandler<AsyncCompletedEventArgs> AddPaymentCardCompleted;

    public void UpdatePaymentCardAsync(PaymentCard extCard)
    {
      try
      {
        webServices.UpdatePaymentCardAsync(extCard);
      }
      catch (Exception ex)
      {
        log.Error("UpdatePaymentCardAsync() EXCEPTION", ex);
        throw ex;
      }
    }
    public event EventHandler<AsyncCompletedEventArgs> UpdatePaymentCardCompleted;

    public void DeletePaymentCardAsync(Guid extCardID)
    {
      try
      {
        webServices.DeletePaymentCardAsync(extCardID);
      }
      catch (Exception ex)
      {
        log.Error("DeletePaymentCardAsync() EXCEPTION", ex);
        throw ex;
      }
    }
    public event EventHandler<AsyncCompletedEventArgs> DeletePaymentCardCompleted;

    /// <summary>
    /// Takes no arguments, so there is no filter or paging on this request.
    /// </summary>
    public void ReadAllPaymentCardsAsync()
    {
      try
      {
        webServices.ReadAllPaymentCardsAsync();
      }
      catch (Exception ex)
      {
        log.Error("ReadAllPaymentCardsAsync() EXCEPTION", ex);
        throw ex;
      }
    }
    public event EventHandler<ReadAllPaymentCardsCompletedEventArgs> ReadAllPaymentCardsCompleted;
    #endregion

    #region GetDeviceStatesArchiveAsync
    /// <summary>
    /// Every argument, including extRequestID, the array extRequestIDsForCancel and extUserState,
    /// is forwarded unchanged; this method keeps no record of outstanding request IDs.
    /// </summary>
    public void GetDeviceStatesArchiveAsync(Guid extDeviceId, DateTime extDataBegin, DateTime extDataEnd, Guid extRequestID, Guid[] extRequestIDsForCancel, object extUserState)
    {
      try
      {
        webServices.GetDeviceStatesArchiveAsync(extDeviceId, extDataBegin, extDataEnd, extRequestID, extRequestIDsForCancel, extUserState);
      }
      catch (Exception ex)
      {
        log.Error("GetDeviceStatesArchiveAsync() EXCEPTION", ex);
        throw ex;
      }
    }
    public event EventHandler<GetDeviceStatesArchiveCompletedEventArgs> GetDeviceStatesArchiveCompleted;
    #endregion

    #region GetDeviceStatesOfInProgressRideAsync
    /// <summary>
    /// Sends only the device ID, so unlike GetRidesWithLazyDataAsync no time interval is given for
    /// the request.
    /// </summary>
    public void GetDeviceStatesOfInProgressRideAsync(Guid extDeviceId)
    {
      try
      {
        webServices.GetDeviceStatesOfInProgressRideAsync(extDeviceId);
      }
      catch (Exception ex)
      {
        log.Error("GetDeviceStatesOfInProgressRideAsync() EXCEPTION", ex);
        throw ex;
      }
    }
    #endregion

    #region GetRidesWithLazyDataAsync
    /// <summary>
    /// Interval begin and end are forwarded without checking that begin precedes end.
    /// </summary>
    public void GetRidesWithLazyDataAsync(Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd)
    {
      try
      {
        webServices.GetRidesWithLazyDataAsync(extDeviceId, extIntervalBegin, extIntervalEnd);
      }
      catch (Exception ex)
      {
        log.Error("GetRidesWithLazyDataAsync() EXCEPTION", ex);
        throw ex;
      }
    }

    #endregion

    #endregion
  }
}
