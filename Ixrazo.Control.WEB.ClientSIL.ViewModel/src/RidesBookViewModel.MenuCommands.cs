/*
 * Runs the rides book's menu and context-menu commands and the delete-all-mileages flow. Each
 * command method re-checks its Can* predicate and returns early if it is false. It then either
 * opens a dialog view model taken from clientGuiServices, or subscribes a handler to a server
 * Completed event, sets a busy flag and message, and starts the async server call. The completion
 * handler shown here moves itself to the UI dispatcher, clears the busy state, reports errors or
 * cancellation through message boxes, and unsubscribes. The fuel accounting and tank rest commands
 * are enabled only for a logged-in user with the matching permission, and all commands read the
 * shared selection properties and busy flags.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using DanielVaughan.Logging;

using Ixrazo.Utils;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;

using Microsoft.Maps.MapControl;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
	{
  ///////////////////////////////////////////////////
  // RidesBookViewModel
  // 
  public partial class RidesBookViewModel : 
    ViewModelBase,
    IRidesBookControlViewModel,
    AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>,
    IRidesBookDayDataInfoProvider,
    IReinitializable
    {
    #region command DeleteDeviceAllMileages
    /// <summary>
    /// Callback for the confirmation message box; any answer other than Yes does nothing. On Yes it
    /// shows the mileage busy indicator and subscribes the weak handler before starting the call,
    /// so the completion is observed. It then requests deletion for SelectedDevice's ID.
    /// </summary>
    private void onDeleteDeviceAllMileagesConfirmation(MessageBoxResult extResult)
      {
      if (extResult == MessageBoxResult.Yes)
        {
        DeviceMileagesIsBusy = true;
        DeviceMileagesBusyMessage = Resources.Catalog.BusyIndicator_ProcessingDeviceMileage;
        clientServices.Server.DeleteDeviceAllMileagesCompleted += new EventHandler<AsyncCompletedEventArgs>(deleteDeviceAllMileagesCompletedWeakEventHandler.EventHandler);
        clientServices.Server.DeleteDeviceAllMileagesAsync(SelectedDevice.ID);
        }
      }
    /// <summary>
    /// Runs when the server's delete-all-mileages call finishes, possibly on a non-UI thread. Only
    /// a result with no error and no cancellation reloads the data; a cancellation shows an info
    /// box and an error shows an error box.
    /// </summary>
    private void DeleteDeviceAllMileagesCompleted(object sender, AsyncCompletedEventArgs e)
      {
      // Off the UI thread, the handler re-queues itself on UIDispatcher with the same sender and
      // arguments and returns. The return comes before the try block, so the unsubscribe in the
      // finally block runs only on the re-invoked UI-thread pass. Exceptions from BeginInvoke are
      // swallowed.
      if (!UIDispatcher.CheckAccess())
        {
        try
          {
          UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(DeleteDeviceAllMileagesCompleted), new object[] { sender, e });
          }
        catch { }

        return;
        }
      try
        {
        // Cleared before branching, so the indicator disappears on every outcome, including
        // errors.
        DeviceMileagesIsBusy = false;

        if (e.Error == null)
          {
          if (!e.Cancelled)
            {
            // Reloads so the grids reflect the mileages removed on the server.
            ReloadRidesBoookData();
            }
          else
            {
            log.Debug("DeleteDeviceAllMileagesCompleted() canceled");
            clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_DeleteDeviceAllMileagesCanceled);
            }
          }
        else
          {
          log.Error("DeleteDeviceAllMileagesCompleted() ERROR returned", e.Error);
          // A FaultException's own message is put into the error text. Any other error type is
          // replaced by the generic communication error text.
          clientGuiServices.MessageBoxPopUpError(String.Format(Resources.Catalog.Msg_DeleteDeviceAllMileagesError, e.Error is System.ServiceModel.FaultException ? e.Error.Message : Resources.Catalog.Exception_CommunicationError));
          }
        }
      catch (Exception ex)
        {
        log.Error("DeleteDeviceAllMileagesCompleted EXCEPTION", ex);
        // The exception is logged and rethrown to the caller; the finally block below still runs
        // first.
        throw ex;
        }
      finally
        {
        // Removes the subscription with a new delegate over the same target method. Delegate
        // equality compares target and method, so this matches the delegate added in the
        // confirmation callback.
        clientServices.Server.DeleteDeviceAllMileagesCompleted -= new EventHandler<AsyncCompletedEventArgs>(deleteDeviceAllMileagesCompletedWeakEventHandler.EventHandler);
        }
      }
    #endregion command DeleteDeviceAllMileages

    #region IRidesBookDayDataInfoProvider Members
    /// <summary>
    /// Invokes OnRidesBookOpen with the device only when a subscriber is attached; otherwise it
    /// does nothing.
    /// </summary>
    private void RaiseOnRidesBookOpen(WatchedDevice extDevice)
      {
      if (OnRidesBookOpen != null) OnRidesBookOpen(extDevice);
      }
    #endregion IRidesBookDayDataInfoProvider Members

    #region menu commands
    /// <summary>
    /// Opens the columns settings dialog with only the rides section visible. The dialog is given
    /// the object from CreateEmpty, filled by Copy from GUISettings, rather than GUISettings
    /// itself. Closing the dialog is reported through the weak event wrapper
    /// editRidesBookColumnsSettingsFinishedWeakEvent.
    /// </summary>
    private void EditRidesColumnsSettings(Object extParam)
      {
      if (!CanEditRidesColumnsSettings(extParam)) return;

      IEditRidesBookColumnsSettingsViewModel editRidesColumnsSettings = clientGuiServices.EditRidesBookColumnsSettingsViewModel;

      editRidesColumnsSettings.OnViewClosed += editRidesBookColumnsSettingsFinishedWeakEvent.Event;
      editRidesColumnsSettings.RidesColumnsSettingsVisible = Visibility.Visible;
      editRidesColumnsSettings.DaysColumnsSettingsVisible = Visibility.Collapsed;
      editRidesColumnsSettings.MonthsColumnsSettingsVisible = Visibility.Collapsed;
      IRidesBookViewGUISettingsInfo GUIEditSettings = guiSettingsInfoServices.CreateEmpty(uiDispatcher);
      guiSettingsInfoServices.Copy(GUISettings, GUIEditSettings);
      editRidesColumnsSettings.GuiSettings = GUIEditSettings;

      // The column headers take the units of the current settings so their labels match the
      // displayed values.
      editRidesColumnsSettings.ColumnHeaders.Units = GUISettings.Units;

      editRidesColumnsSettings.View.Show();
      }
    /// <summary>
    /// Always enabled; the parameter is ignored.
    /// </summary>
    private bool CanEditRidesColumnsSettings(Object extParam)
      {
      return true;
      }

    /// <summary>
    /// Same flow as EditRidesColumnsSettings, except that only the days section of the dialog is
    /// visible.
    /// </summary>
    private void EditDaysColumnsSettings(Object extParam)
      {
      if (!CanEditDaysColumnsSettings(extParam)) return;

      IEditRidesBookColumnsSettingsViewModel editRidesColumnsSettings = clientGuiServices.EditRidesBookColumnsSettingsViewModel;

      editRidesColumnsSettings.OnViewClosed += editRidesBookColumnsSettingsFinishedWeakEvent.Event;
      editRidesColumnsSettings.RidesColumnsSettingsVisible = Visibility.Collapsed;
      editRidesColumnsSettings.DaysColumnsSettingsVisible = Visibility.Visible;
      editRidesColumnsSettings.MonthsColumnsSettingsVisible = Visibility.Collapsed;
      IRidesBookViewGUISettingsInfo GUIEditSettings = guiSettingsInfoServices.CreateEmpty(uiDispatcher);
      guiSettingsInfoServices.Copy(GUISettings, GUIEditSettings);
      editRidesColumnsSettings.GuiSettings = GUIEditSettings;

      editRidesColumnsSettings.ColumnHeaders.Units = GUISettings.Units;

      editRidesColumnsSettings.View.Show();
      }
    /// <summary>
    /// Always enabled; the parameter is ignored.
    /// </summary>
    private bool CanEditDaysColumnsSettings(Object extParam)
      {
      return true;
      }

    /// <summary>
    /// Same flow as EditRidesColumnsSettings, except that only the months section of the dialog is
    /// visible.
    /// </summary>
    private void EditMonthsColumnsSettings(Object extParam)
      {
      if (!CanEditMonthsColumnsSettings(extParam)) return;

      IEditRidesBookColumnsSettingsViewModel editRidesColumnsSettings = clientGuiServices.EditRidesBookColumnsSettingsViewModel;

      editRidesColumnsSettings.OnViewClosed += editRidesBookColumnsSettingsFinishedWeakEvent.Event;
      editRidesColumnsSettings.RidesColumnsSettingsVisible = Visibility.Collapsed;
      editRidesColumnsSettings.DaysColumnsSettingsVisible = Visibility.Collapsed;
      editRidesColumnsSettings.MonthsColumnsSettingsVisible = Visibility.Visible;
      IRidesBookViewGUISettingsInfo GUIEditSettings = guiSettingsInfoServices.CreateEmpty(uiDispatcher);
      guiSettingsInfoServices.Copy(GUISettings, GUIEditSettings);
      editRidesColumnsSettings.GuiSettings = GUIEditSettings;

      editRidesColumnsSettings.ColumnHeaders.Units = GUISettings.Units;

      editRidesColumnsSettings.View.Show();
      }
    /// <summary>
    /// Always enabled; the parameter is ignored.
    /// </summary>
    private bool CanEditMonthsColumnsSettings(Object extParam)
      {
      return true;
      }

    /// <summary>
    /// Asks the server to prepare the selected ride's detail data as KML for an external web map,
    /// for the ride's device and begin/end times. The result arrives on the server's Completed
    /// event through serverPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedWeakEvent.
    /// </summary>
    private void ShowRideInGoogleMap(Object extParam)
      {
      if (!CanShowRideInGoogleMap(extParam)) return;

      clientServices.Server.PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted += serverPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedWeakEvent.EventHandler;
      // Setting the toolbar busy flag makes this command and its map siblings report false from
      // their Can* checks until the flag is cleared.
      RidesBookToolbarBusy = true;
      RidesBookToolbarBusyMessage = Resources.Catalog.BusyIndicator_RidesBook_PreparingDataForDisplayInMap;
      clientServices.Server.PrepareRidesBookRideDetailDataOnExternalWEBasKMLAsync(SelectedRide.DeviceID, SelectedRide.BeginTime, SelectedRide.EndTime);
      }
    /// <summary>
    /// Disabled when no ride is selected or a toolbar request is already pending.
    /// </summary>
    private bool CanShowRideInGoogleMap(Object extParam)
      {
      if (SelectedRide == null) return false;
      if (RidesBookToolbarBusy) return false;
      return true;
      }

    /// <summary>
    /// Same KML request as ShowRideInGoogleMap, but it uses the selected day's device and interval.
    /// </summary>
    private void ShowDayInGoogleMap(Object extParam)
      {
      if (!CanShowDayInGoogleMap(extParam)) return;

      clientServices.Server.PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted += serverPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedWeakEvent.EventHandler;
      RidesBookToolbarBusy = true;
      RidesBookToolbarBusyMessage = Resources.Catalog.BusyIndicator_RidesBook_PreparingDataForDisplayInMap;
      clientServices.Server.PrepareRidesBookRideDetailDataOnExternalWEBasKMLAsync(SelectedDay.DeviceID, SelectedDay.BeginTime, SelectedDay.EndTime);
      }
    /// <summary>
    /// Disabled when no day is selected or the toolbar is busy.
    /// </summary>
    private bool CanShowDayInGoogleMap(Object extParam)
      {
      if (SelectedDay == null) return false;
      if (RidesBookToolbarBusy) return false;
      return true;
      }

    /// <summary>
    /// Same KML request, for the globally selected engine counter record.
    /// </summary>
    private void ShowECDataInGoogleMap(Object extParam)
      {
      if (!CanShowECDataInGoogleMap(extParam)) return;

      clientServices.Server.PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted += serverPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedWeakEvent.EventHandler;
      RidesBookToolbarBusy = true;
      RidesBookToolbarBusyMessage = Resources.Catalog.BusyIndicator_RidesBook_PreparingDataForDisplayInMap;
      // The record is read once into a local, so the device ID and both times come from the same
      // record.
      var tmpRecord = GloballySelectedEngineCounterRecord;
      clientServices.Server.PrepareRidesBookRideDetailDataOnExternalWEBasKMLAsync(tmpRecord.DeviceID, tmpRecord.BeginTime, tmpRecord.EndTime);
      }
    /// <summary>
    /// Disabled when no engine counter record is selected or the toolbar is busy.
    /// </summary>
    private bool CanShowECDataInGoogleMap(Object extParam)
      {
      if (GloballySelectedEngineCounterRecord == null) return false;
      if (RidesBookToolbarBusy) return false;
      return true;
      }
    #endregion menu commands

    #region context menu commands - ShowRidesThroughStatePerDayInMap
    /// <summary>
    /// Shows the selected per-day row in the built-in map view model, starting from the day's
    /// BeginTime, and then switches to the map tab. Any exception is logged and rethrown.
    /// </summary>
    private void ShowRidesThroughStatePerDayInMap(Object extParam)
      {
      try
        {
        if (!CanShowRidesThroughStatePerDayInMap(extParam)) return;

        RidesBookMapVM.ShowDayInMap(SelectedRidesBookRideThroughStatePerDay.DeviceID, SelectedRidesBookRideThroughStatePerDay.BeginTime);
        SelectedTabItem = View.MapTab;
        }
      catch (Exception ex)
        {
        log.Error("ShowRidesThroughStatePerDayInMap() EXCEPTION", ex);
        throw ex;
        }
      }
    /// <summary>
    /// Also disabled while the built-in map view model is busy, so a second map load is not started
    /// over a running one.
    /// </summary>
    private bool CanShowRidesThroughStatePerDayInMap(Object extParam)
      {
      if (SelectedRidesBookRideThroughStatePerDay == null) return false;
      if (RidesBookToolbarBusy) return false;
      if (RidesBookMapVM.IsBusy) return false;
      return true;
      }
    #endregion context menu commands - ShowRidesThroughStatePerDayInMap

    #region context menu commands - ShowRidesThroughStatePerDayInGoogleMap
    /// <summary>
    /// Requests KML for the whole calendar day of the selected per-day row, not for its own
    /// begin/end times.
    /// </summary>
    private void ShowRidesThroughStatePerDayInGoogleMap(Object extParam)
      {
      if (!CanShowRidesThroughStatePerDayInGoogleMap(extParam)) return;

      clientServices.Server.PrepareRidesBookRideDetailDataOnExternalWEBasKMLCompleted += serverPrepareRidesBookRideDetailDataOnExternalWEBasKMLCompletedWeakEvent.EventHandler;
      RidesBookToolbarBusy = true;
      RidesBookToolbarBusyMessage = Resources.Catalog.BusyIndicator_RidesBook_PreparingDataForDisplayInMap;
      // The interval runs from midnight of BeginTime's date to that date plus TimeSpan(0, 23, 59,
      // 59, 999). For example, a BeginTime at 14:30 gives 00:00:00.000 through 23:59:59.999 of the
      // same day.
      clientServices.Server.PrepareRidesBookRideDetailDataOnExternalWEBasKMLAsync(SelectedRidesBookRideThroughStatePerDay.DeviceID, SelectedRidesBookRideThroughStatePerDay.BeginTime.Date, SelectedRidesBookRideThroughStatePerDay.BeginTime.Date.Add(new TimeSpan(0, 23, 59, 59, 999)));
      }
    /// <summary>
    /// Disabled when no per-day row is selected or the toolbar is busy.
    /// </summary>
    private bool CanShowRidesThroughStatePerDayInGoogleMap(Object extParam)
      {
      if (SelectedRidesBookRideThroughStatePerDay == null) return false;
      if (RidesBookToolbarBusy) return false;
      return true;
      }
    #endregion context menu commands - ShowRidesThroughStatePerDayInGoogleMap

    #region context menu commands - Set Rides Reason
    /// <summary>
    /// Opens the ride reason dialog, listing the reasons from the current user's GUI settings. Its
    /// close event goes to selectRideReasonFinishedWeakEvent.
    /// </summary>
    private void SetRidesReason(Object extParam)
      {
      if (!CanSetRidesReason(extParam)) return;

      ISelectRideReasonViewModel editRideReason = clientGuiServices.SelectRideReasonViewModel;
      editRideReason.AvailableReasons = clientServices.Server.CurrentUser.GUISettings.RideReasons;
      // Set to null so the dialog opens with no reason chosen.
      editRideReason.SelectedReason = null;
      editRideReason.OnViewClosed += selectRideReasonFinishedWeakEvent.Event;
      editRideReason.View.Show();
      }
    /// <summary>
    /// Disabled while busy, when there is no device, or when no rides are in the multiple
    /// selection.
    /// </summary>
    private bool CanSetRidesReason(Object extParam)
      {
      if (IsBusy) return false;
      if (SelectedDevice == null) return false;
      if (MultipleSelectedRides.Count == 0) return false;

      return true;
      }
    #endregion context menu commands - Set Rides Reason

    #region AccountingReceipts context menu commands - NewFuelAccountingReceipt
    /// <summary>
    /// Opens the fuel accounting receipt dialog for the selected device with the "new" caption and
    /// a null receipt. Its close event is handled directly by EditNewFuelAccountingReceiptFinished
    /// rather than through a weak wrapper.
    /// </summary>
    private void NewFuelAccountingReceipt(Object extParam)
      {
      if (!CanNewFuelAccountingReceipt(extParam)) return;
      IEditDeviceFuelAccountingReceiptViewModel newFuelAccountReceiptDialog = clientGuiServices.EditDeviceFuelAccountingReceiptViewModel;
      newFuelAccountReceiptDialog.DeviceID = SelectedDevice.ID;
      newFuelAccountReceiptDialog.ViewCaption = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Caption_NewDeviceFuelAccountingReceipt;
      newFuelAccountReceiptDialog.FuelReceipt = null;
      newFuelAccountReceiptDialog.OnViewClosed += EditNewFuelAccountingReceiptFinished;
      newFuelAccountReceiptDialog.View.Show();
      }

    /// <summary>
    /// Enabled only when a device is selected and the current user holds the fuel accounting and
    /// resting permission; a null current user disables it.
    /// </summary>
    private bool CanNewFuelAccountingReceipt(Object extParam)
      {
      if (SelectedDevice == null) return false;
      WebUser tmpCurrentUser = clientServices.Server.CurrentUser;
      if (tmpCurrentUser != null)
        {
        if (tmpCurrentUser.Permisions.Contains(UserPermision.RidesBookDeviceCanOperateOnFuelAccountingAndRestingProperties)) return true;
        return false;
        }
      return false;
      }
    #endregion AccountingReceipts context menu commands - NewFuelAccountingReceipt

    #region AccountingReceipts context menu commands - EditAccountingReceipt
    /// <summary>
    /// Opens the same receipt dialog with the "edit" caption and the selected receipt. Its close
    /// event goes to EditExistingFuelAccountingReceiptFinished.
    /// </summary>
    private void EditAccountingReceipt(Object extParam)
      {
      if (!CanEditAccountingReceipt(extParam)) return;
      IEditDeviceFuelAccountingReceiptViewModel newFuelAccountReceiptDialog = clientGuiServices.EditDeviceFuelAccountingReceiptViewModel;
      newFuelAccountReceiptDialog.DeviceID = SelectedDevice.ID;
      newFuelAccountReceiptDialog.ViewCaption = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Caption_EditDeviceFuelAccountingReceipt;
      // The 'as' cast cannot give null here, because CanEditAccountingReceipt has already checked
      // the type.
      newFuelAccountReceiptDialog.FuelReceipt = SelectedAccountingReceipt as RidesBookDeviceFuelAccountingReceipt;
      newFuelAccountReceiptDialog.OnViewClosed += EditExistingFuelAccountingReceiptFinished;
      newFuelAccountReceiptDialog.View.Show();
      }

    /// <summary>
    /// Besides the device and permission checks, the selected receipt must be a
    /// RidesBookDeviceFuelAccountingReceipt; other receipt types keep the command disabled.
    /// </summary>
    private bool CanEditAccountingReceipt(Object extParam)
      {
      if (SelectedDevice == null) return false;
      if ((SelectedAccountingReceipt == null) || !(SelectedAccountingReceipt is RidesBookDeviceFuelAccountingReceipt)) return false;
      WebUser tmpCurrentUser = clientServices.Server.CurrentUser;
      if (tmpCurrentUser != null)
        {
        if (tmpCurrentUser.Permisions.Contains(UserPermision.RidesBookDeviceCanOperateOnFuelAccountingAndRestingProperties)) return true;
        return false;
        }
      return false;
      }
    #endregion AccountingReceipts context menu commands - EditAccountingReceipt

    #region AccountingReceipts context menu commands - DeleteAccountingReceipt
    /// <summary>
    /// Asks for confirmation, with No as the default button and the receipt's Issued value in the
    /// text. The answer goes to DeleteFuelAccountingReceiptFinished.
    /// </summary>
    private void DeleteAccountingReceipt(Object extParam)
      {
      if (!CanDeleteAccountingReceipt(extParam)) return;

      clientGuiServices.MessageBoxPopUpQuestion(String.Format(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Msg_DeleteAccountingReceiptQuestion, SelectedAccountingReceipt.Issued), MessageBoxResult.No, DeleteFuelAccountingReceiptFinished);
      }

    /// <summary>
    /// Needs a selected receipt and the permission but, unlike new and edit, no selected device.
    /// </summary>
    private bool CanDeleteAccountingReceipt(Object extParam)
      {
      if (SelectedAccountingReceipt == null) return false;
      WebUser tmpCurrentUser = clientServices.Server.CurrentUser;
      if (tmpCurrentUser != null)
        {
        if (tmpCurrentUser.Permisions.Contains(UserPermision.RidesBookDeviceCanOperateOnFuelAccountingAndRestingProperties)) return true;
        return false;
        }
      return false;
      }
    #endregion AccountingReceipts context menu commands - DeleteAccountingReceipt

    #region MonthlyFuelTankRests context menu commands - NewMonthlyFuelTankRest
    /// <summary>
    /// Opens the monthly fuel tank rest dialog for the selected device with the "new" caption and a
    /// null rest. Its close event goes to EditNewMonthlyFuelTankRestFinished.
    /// </summary>
    private void NewMonthlyFuelTankRest(Object extParam)
      {
      if (!CanNewMonthlyFuelTankRest(extParam)) return;
      IEditDeviceMonthlyFuelTankRestViewModel tmpEditDialog = clientGuiServices.EditDeviceMonthlyFuelTankRestViewModel;
      tmpEditDialog.DeviceID = SelectedDevice.ID;
      tmpEditDialog.ViewCaption = Resources.Catalog.Caption_NewDeviceMonthlyFuelTankRest;
      tmpEditDialog.FuelTankRest = null;
      // Units come from the current user's GUI settings and fall back to
      // SupportedUnits.International when there is no user.
      WebUser tmpCurrentUser = clientServices.Server.CurrentUser;      tmpEditDialog.Units = tmpCurrentUser != null ? tmpCurrentUser.GUISettings.Units : SupportedUnits.International;
      tmpEditDialog.OnViewClosed += EditNewMonthlyFuelTankRestFinished;
      tmpEditDialog.View.Show();
      }

    /// <summary>
    /// Enabled only when a device is selected and the current user holds the fuel accounting and
    /// resting permission.
    /// </summary>
    private bool CanNewMonthlyFuelTankRest(Object extParam)
      {
      if (SelectedDevice == null) return false;
      WebUser tmpCurrentUser = clientServices.Server.CurrentUser;
      if (tmpCurrentUser != null)
        {
        if (tmpCurrentUser.Permisions.Contains(UserPermision.RidesBookDeviceCanOperateOnFuelAccountingAndRestingProperties)) return true;
        return false;
        }
      return false;
      }
    #endregion MonthlyFuelTankRests context menu commands - NewMonthlyFuelTankRest

    #region MonthlyFuelTankRests context menu commands - EditMonthlyFuelTankRest
    /// <summary>
    /// Opens the same tank rest dialog with the "edit" caption and the selected rest, using the
    /// same unit choice as NewMonthlyFuelTankRest. Its close event goes to
    /// EditExistingMonthlyFuelTankRestFinished.
    /// </summary>
    private void EditMonthlyFuelTankRest(Object extParam)
      {
      if (!CanEditMonthlyFuelTankRest(extParam)) return;
      IEditDeviceMonthlyFuelTankRestViewModel tmpEditDialog = clientGuiServices.EditDeviceMonthlyFuelTankRestViewModel;
      tmpEditDialog.DeviceID = SelectedDevice.ID;
      tmpEditDialog.ViewCaption = Resources.Catalog.Caption_EditDeviceMonthlyFuelTankRest;
      tmpEditDialog.FuelTankRest = SelectedMonthlyFuelTankRest;
      WebUser tmpCurrentUser = clientServices.Server.CurrentUser;      tmpEditDialog.Units = tmpCurrentUser != null ? tmpCurrentUser.GUISettings.Units : SupportedUnits.International;
      tmpEditDialog.OnViewClosed += EditExistingMonthlyFuelTankRestFinished;
      tmpEditDialog.View.Show();
      }

    /// <summary>
    /// Needs a selected device, a selected rest and the permission.
    /// </summary>
    private bool CanEditMonthlyFuelTankRest(Object extParam)
      {
      if (SelectedDevice == null) return false;
      if (SelectedMonthlyFuelTankRest == null) return false;
      WebUser tmpCurrentUser = clientServices.Server.CurrentUser;
      if (tmpCurrentUser != null)
        {
        if (tmpCurrentUser.Permisions.Contains(UserPermision.RidesBookDeviceCanOperateOnFuelAccountingAndRestingProperties)) return true;
        return false;
        }
      return false;
      }
    #endregion MonthlyFuelTankRests context menu commands - EditMonthlyFuelTankRest

    #region MonthlyFuelTankRests context menu commands - DeleteMonthlyFuelTankRest
    /// <summary>
    /// Asks for confirmation, with No as the default button and the rest's Month and Year placed in
    /// the message. The answer goes to DeleteMonthlyFuelTankRestFinished.
    /// </summary>
    private void DeleteMonthlyFuelTankRest(Object extParam)
      {
      if (!CanDeleteMonthlyFuelTankRest(extParam)) return;

      clientGuiServices.MessageBoxPopUpQuestion(String.Format(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Msg_DeleteMonthlyFuelRestQuestion, SelectedMonthlyFuelTankRest.Month, SelectedMonthlyFuelTankRest.Year), MessageBoxResult.No, DeleteMonthlyFuelTankRestFinished);
      }

    /// <summary>
    /// Needs a selected rest and the permission but no selected device.
    /// </summary>
    private bool CanDeleteMonthlyFuelTankRest(Object extParam)
      {
      if (SelectedMonthlyFuelTankRest == null) return false;
      WebUser tmpCurrentUser = clientServices.Server.CurrentUser;
      if (tmpCurrentUser != null)
        {
        if (tmpCurrentUser.Permisions.Contains(UserPermision.RidesBookDeviceCanOperateOnFuelAccountingAndRestingProperties)) return true;
        return false;
        }
      return false;
      }
    #endregion MonthlyFuelTankRests context menu commands - DeleteMonthlyFuelTankRest

    #region Commands - ReadCANTelemetricDataReport
    /// <summary>
    /// Starts two loads for the selected device. One is the CAN telemetry report for the requested
    /// begin/end interval, which sets the view model busy flag and returns through the weak
    /// completion handler. The other is the paged CAN chart data, which is started without waiting
    /// for the report.
    /// </summary>
    private void ReadCANTelemetricDataReport(Object extParam)
      {
      if (!CanReadCANTelemetricDataReport(extParam)) return;

      clientServices.Server.GetCANTelemetricDataReportCompleted += getCANTelemetricDataReportCompletedWeakEventHandler.EventHandler;
      IsBusy = true;
      BusyMessage = Resources.Catalog.BusyIndicator_LoadingCANTelemetricDataReport;
      clientServices.Server.GetCANTelemetricDataReportAsync(SelectedDevice.ID, CANTelemetricDataReportRequestedIntervalBegin, CANTelemetricDataReportRequestedIntervalEnd);

      // The page index is reset to 0 before GetDataAsync, so the chart loads from its first page
      // rather than from a page left by an earlier request.
      CANReportChartData.PageIndex = 0;
      CANReportChartData.GetDataAsync();
      }
    /// <summary>
    /// Requires a selected device, a logged-in user and the CAN sensors permission, which is a
    /// different permission from the one the fuel commands use.
    /// </summary>
    private bool CanReadCANTelemetricDataReport(Object extParam)
      {
      if (SelectedDevice == null) return false;
      WebUser tmpCurrentUser = clientServices.Server.CurrentUser;
      if (tmpCurrentUser == null) return false;
      if (!tmpCurrentUser.Permisions.Contains(UserPermision.RidesBookReportCanOperateOnCANSensorsData)) return false;

      return true;
      }
    #endregion Commands - ReadCANTelemetricDataReport
    }
  }
