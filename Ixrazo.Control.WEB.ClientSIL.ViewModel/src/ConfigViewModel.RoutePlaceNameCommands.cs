/*
 * Implements the route commands, the custom place-name circle commands and the server completion
 * handlers behind them for the configuration view model. Most commands follow one sequence: check
 * the matching Can... predicate, attach a weak handler to the server's Completed event, set a busy
 * flag and start the async server call. The shown completion handlers move to the UI thread when
 * needed, clear their progress flags and detach themselves. An export completion hands its file
 * name to processExportedDataFinished. That method starts a download that reports through
 * DownloadExportedFileProgress and DownloadExportedFileFinished and copies the result into the
 * stream carried in the user state. Place-name circles with ID Guid.Empty exist only locally:
 * saving one creates it on the server, and cancelling it removes it, while server push events
 * update or remove circles by ID under syncObj.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Autofac;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.View;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable;
using Ixrazo.Utils.SysSIL.Portable.Geometry;
using Ixrazo.Utils.SysSIL.Portable.Interface;
using DanielVaughan.Logging;
using Microsoft.Maps.MapControl;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ConfigViewModel : ViewModelBase, IConfigViewModel
    {
        #region Users configuration

        #region Add Route command

        /// <summary>
        /// Imports routes from a KML file the user picks. Each parsed (string, points) tuple
        /// becomes route data owned by the current user, is wrapped as a GuardedRouteDataInfoItem
        /// and is offered in a multi-select dialog. What happens to the chosen routes is decided by
        /// the handler attached to the dialog's OnViewClosed.
        /// </summary>
        void AddRoute(object extParam)
        {
            // The predicate is evaluated again here, so the method does nothing when no user is
            // logged in or the user lacks EDIT_ROUTE. This also means CurrentUser.ID below is not
            // read from a null user.
            if (CanAddRoute(extParam))
            {
                var openFileDialog = clientGuiServices.OpenFileDialog;
                openFileDialog.Filter = Catalog.FileFilter_KML;
                // FilterIndex is 1-based, so this selects the first filter in
                // Catalog.FileFilter_KML.
                openFileDialog.FilterIndex = 1;
                openFileDialog.Multiselect = false;

                // ShowDialog returns bool?, so both null and false are treated as the user
                // cancelling.
                if (openFileDialog.ShowDialog() == true)
                {
                    Tuple<string, Point3D[]>[] routesData;
                    // Any parse failure is logged and shown with its message, and the import stops
                    // before a dialog opens.
                    try
                    {
                        routesData = kmlDataParser.ParseKml(openFileDialog.File.OpenRead());
                    }
                    catch (Exception err)
                    {
                        log.Error("Parse KML data EXCEPTION", err);
                        clientGuiServices.MessageBoxPopUpError(
                            string.Format(Catalog.Msg_ParseKmlDataError, err.Message));
                        return;
                    }

                    var guardedRoutes = new List<GuardedRouteDataInfoItem>();
                    // A file that parses to zero routes still opens the selection dialog, with an
                    // empty list.
                    foreach (var route in routesData)
                    {
                        // Building an item takes two steps: first route data for the current user,
                        // then the info item wrapping it.
                        var rd = guardedRouteDataFactory.Create(
                            route,
                            clientServices.Server.CurrentUser.ID);

                        guardedRoutes.Add(guardedRouteDataFactory.Create(rd));
                    }

                    var selectRouteViewModel = clientGuiServices.SelectRouteViewModel;
                    selectRouteViewModel.MultiSelectMode = true;
                    selectRouteViewModel.ViewCaption = Catalog.Caption_SelectRoutesForImportFromKml;
                    selectRouteViewModel.AvailableRoutes = guardedRoutes.ToArray();
                    // The weak event lets the dialog view model raise the close notification
                    // without the subscription keeping this view model alive.
                    selectRouteViewModel.OnViewClosed += selectRouteViewClosed_EditRoutesBeforeImportRoutesData_WeakEvent.Event;
                    selectRouteViewModel.View.Show();
                }
            }
        }

        /// <summary>
        /// Returns true only when a user is logged in and holds EDIT_ROUTE. extParam is not used.
        /// </summary>
        bool CanAddRoute(object extParam)
        {
            WebUser cu = clientServices.Server.CurrentUser;
            return cu != null && cu.Permisions.Contains(UserPermision.EDIT_ROUTE);
        }

        #endregion

        #region EditRoute command

        /// <summary>
        /// Starts loading the selected route from the server for editing, and the result arrives
        /// through ReadRouteCompleted. RoutesEditorBusy stays set until that handler runs.
        /// Exceptions are logged and rethrown to the command caller.
        /// </summary>
        void EditRoute(object extParam)
        {
            try
            {
                if (CanEditRoute(extParam))
                {
                    // The handler is attached before the call starts, so the completion cannot be
                    // raised with no subscriber.
                    clientServices.Server.ReadRouteCompleted += serverReadRoute_ForEdit_CompletedWeakEventHandler.EventHandler;
                    RoutesEditorBusy = true;
                    clientServices.Server.ReadRouteAsync(SelectedRoute.RouteData.ID);
                }
            }
            catch (Exception err)
            {
                log.Error("EditRoute() EXCEPTION", err);
                throw err;
            }
        }

        /// <summary>
        /// Requires a logged-in user with EDIT_ROUTE and a selected route, and returns false
        /// otherwise. This is the same rule as CanDeleteRoute.
        /// </summary>
        bool CanEditRoute(object extParam)
        {
            var wu = clientServices.Server.CurrentUser;
            if (wu != null)
            {
                if (!wu.Permisions.Contains(UserPermision.EDIT_ROUTE))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (SelectedRoute != null)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region DeleteRoute command

        /// <summary>
        /// Only asks for confirmation, showing the route description with No as the default answer.
        /// The deletion itself happens in DeleteRouteQuestionFinished.
        /// </summary>
        void DeleteRoute(object extParam)
        {
            if (CanDeleteRoute(extParam))
            {
                clientGuiServices.MessageBoxPopUpQuestion(
                    string.Format(Catalog.Msg_DeleteRouteQuestion, SelectedRoute.RouteData.Description),
                    MessageBoxResult.No, DeleteRouteQuestionFinished);
            }
        }

        bool CanDeleteRoute(object extParam)
        {
            var wu = clientServices.Server.CurrentUser;
            if (wu != null)
            {
                if (!wu.Permisions.Contains(UserPermision.EDIT_ROUTE))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (SelectedRoute != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs when the question closes, and only a Yes answer continues. SelectedRoute is read
        /// again here because the selection may have changed or been cleared while the question was
        /// open.
        /// </summary>
        void DeleteRouteQuestionFinished(MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.Yes)
            {
                var route = SelectedRoute;
                if (route != null)
                {
                    // Same sequence as the other server commands: subscribe, mark the editor busy,
                    // then start the call.
                    clientServices.Server.DeleteRouteCompleted += serverDeleteRouteCompletedWeakEventHandler.EventHandler;
                    RoutesEditorBusy = true;
                    clientServices.Server.DeleteRouteAsync(SelectedRoute.RouteData.ID);
                }
            }
        }

        #endregion

        #region CreateRouteByExistingRidesBookArchiveData command


        /// <summary>
        /// Close handler for the dialog that builds a route from ride-book archive data. When
        /// raised off the UI thread, it posts itself to the dispatcher with the same arguments and
        /// ignores any failure to post. On the UI thread, an OK result switches the workspace to
        /// the config tab. It then asks the server to create a route from the device's archive
        /// between BeginTime and EndTime and to return all of the user's routes.
        /// </summary>
        void guardedRouteFromArchiveDataViewViewClosed(IGuardedRouteFromArchiveDataViewModel extViewModel, MessageBoxResult extResult)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(
                        (Action<IGuardedRouteFromArchiveDataViewModel, MessageBoxResult>)
                        (guardedRouteFromArchiveDataViewViewClosed),
                        extViewModel, extResult);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // The handler detaches itself for every result, OK or not, so later closes of
                    // the same dialog view model do not call it again.
                    extViewModel.OnViewClosed -= guardedRouteFromArchiveDataViewViewClosedWeakEvent.Event;

                    if (extResult == MessageBoxResult.OK)
                    {
                        clientGuiServices.WorkspacePageViewModel.SelectedTabItem =
                            clientGuiServices.WorkspacePageViewModel.View.ConfigTab;

                        RoutesEditorBusy = true;
                        clientServices.Server.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted +=
                            serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedWeakEventHandler
                                .EventHandler;
                        clientServices.Server.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserAsync(
                            extViewModel.DeviceID,
                            extViewModel.BeginTime,
                            extViewModel.EndTime,
                            extViewModel.GuardedRouteDescription);
                        // The Routes tab is selected straight after the call starts, before any
                        // result has arrived.
                        SelectedTabItem = this.View.RoutesTab;
                    }
                }
                catch (Exception err)
                {
                    log.Error("guardedRouteFromArchiveDataViewViewClosed EXCEPTION", err);
                    throw err;
                }
            }
        }

        #endregion

        #endregion

        #region LoadUsersConfigData

        /// <summary>
        /// Completion of the devices export. UserState is the (format, destination stream) tuple
        /// given when the export started. e.Result is read only on success, because generated proxy
        /// event args throw when Result is read after an error or cancellation. The finally block
        /// detaches the handler even if processing throws.
        /// </summary>
        void serverExportDevicesPerUserAndSubordinatedUsersCompleted(object extSender, ExportDevicesPerUserAndSubordinatedUsersCompletedEventArgs e)
        {
            try
            {
                LoadUsersConfigDataInProgress = false;

                processExportedDataFinished(e.Error, e.Cancelled, (Tuple<ExportFormat, Stream>) e.UserState,
                                            (e.Error == null && !e.Cancelled ) ? e.Result : null);
            }
            catch (Exception err)
            {
                log.Error("serverExportDevicesPerUserAndSubordinatedUsersCompleted EXCEPTION", err);
                throw err;
            }
            finally
            {
                clientServices.Server.ExportDevicesPerUserAndSubordinatedUsersCompleted -=
                    serverExportDevicesPerUserAndSubordinatedUsersCompletedWeakEventHandler.EventHandler;
            }
        }

        /// <summary>
        /// Completion of reading all sent SMS records, moved to the UI thread when needed. On
        /// success, the records replace the contents of the SMS view model's list and its view is
        /// shown. A cancellation shows an info message, and an error shows a generic error without
        /// details.
        /// </summary>
        void serverReadAllSentSMSRecordsCompleted(object extSender, ReadAllSentSMSRecordsCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(
                        (Action<object, ReadAllSentSMSRecordsCompletedEventArgs>)
                            (serverReadAllSentSMSRecordsCompleted),
                        extSender, e);
                }
                catch
                {
                }
            }
            else
            {
                LoadUsersConfigDataInProgress = false;
                clientServices.Server.ReadAllSentSMSRecordsCompleted -= serverReadAllSentSMSRecordsCompletedWeakEventHandler.EventHandler;

                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        var viewModel = clientGuiServices.SentSMSRecordsViewModel;
                        // Cleared first, so records from an earlier read do not remain next to the
                        // new ones.
                        viewModel.SMSRecords.Clear();

                        foreach (var sentSmsRecord in e.Result)
                        {
                            viewModel.SMSRecords.Add(sentSmsRecord);
                        }

                        viewModel.View.Show();
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ReadAllSentSMSRecordsCanceled);
                    }
                }
                else
                {
                    clientGuiServices.MessageBoxPopUpError(Catalog.Msg_ReadAllSentSMSRecordsError);
                }
            }
        }

        /// <summary>
        /// On success, starts downloading the exported file named extFileName in the requested
        /// format. It passes the progress and finish callbacks and hands the destination stream on
        /// as user state. On cancel or error, no download will write to the stream, so it is closed
        /// here instead.
        /// </summary>
        void processExportedDataFinished(Exception extException, bool extCancelled, Tuple<ExportFormat, Stream> extAdditionalData, string extFileName)
        {
            if (extException == null)
            {
                if (!extCancelled)
                {
                    DownloadingDataInProgress = true;
                    // The progress is reset before the download starts, so the indicator does not
                    // begin from a previous download's percentage.
                    DownloadingDataProgressPercentage = 0;
                    DownloadProgressMessage = Catalog.BusyIndicator_DownloadingData;

                    clientServices.Server.DownloadExportedFileAsync(extAdditionalData.Item1, extFileName,
                        DownloadExportedFileFinished,
                        DownloadExportedFileProgress, extAdditionalData.Item2);
                }
                else
                {
                    log.Debug("ExportData() canceled");
                    clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ExportDataCanceled);
                    extAdditionalData.Item2.Close();
                }
            }
            else
            {
                log.Error("ExportData() ERROR returned", extException);
                clientGuiServices.MessageBoxPopUpError(
                    string.Format(Catalog.Msg_ExportDataError, extException.Message));
                extAdditionalData.Item2.Close();
            }
        }

        /// <summary>
        /// Called on each download progress tick. The in-progress flag and message are set again on
        /// each call, and the percentage is taken from the event.
        /// </summary>
        void DownloadExportedFileProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            DownloadingDataInProgress = true;
            DownloadProgressMessage = Catalog.BusyIndicator_DownloadingData;
            DownloadingDataProgressPercentage = e.ProgressPercentage;
        }

        /// <summary>
        /// Writes the downloaded content into the destination stream from UserState. The using
        /// block disposes that stream in all three outcomes: success, cancel and error. The
        /// progress flags are cleared first, so the indicator closes even if the copy throws.
        /// </summary>
        void DownloadExportedFileFinished(object sender, OpenReadCompletedEventArgs e)
        {
            try
            {
                DownloadingDataInProgress = false;
                DownloadingDataProgressPercentage = 0;

                var additionalData = (Tuple<ExportFormat, Stream>) e.UserState;

                using (Stream destStream = additionalData.Item2)
                {
                    if (e.Error == null)
                    {
                        if (!e.Cancelled)
                        {
                            // Read returns 0 at end of stream, which ends the loop. For example,
                            // 10000 bytes could arrive as reads of 4096, 4096 and 1808 bytes, then
                            // 0. Read may also return fewer bytes than requested before the end.
                            byte[] buffer = new byte[4096]; // download stream using 4k buffer
                            int read = 0;
                            while ((read = e.Result.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                destStream.Write(buffer, 0, read);
                            }
                        }
                        else
                        {
                            log.Debug("DownloadExportedFileFinished() canceled");
                            clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_ExportedDataDownloadCanceled);
                        }
                    }
                    else
                    {
                        log.Error("DownloadExportedFileFinished() ERROR returned", e.Error);
                        clientGuiServices.MessageBoxPopUpError(
                            string.Format(Catalog.Msg_ExportedDataDownloadError, e.Error.Message));
                    }
                }
            }
            catch (Exception err)
            {
                log.Error("DownloadExportedFileFinished EXCEPTION", err);
                throw err;
            }
        }

        #endregion

        #region SpatialMapCustomPlaceNameCircles

        #region AddNew command

        /// <summary>
        /// Adds a local circle to the collection and selects it in both the list and the map. It
        /// stays unsaved until the SaveChanges path creates it on the server.
        /// </summary>
        private void AddNewCustomPlaceNameDefinition(object extParam)
        {
            if (CanAddNewCustomPlaceNameDefinition(extParam))
            {
                var item = customPlaceNameDefinitionTools.CreateNew();
                // A new place starts at the current map centre, converted to the value format the
                // circle stores, at the default height.
                item.Center = new MapImmutableLocation(conversion.StDecimalToMs(SpatialMapCenter.Latitude),
                                                       conversion.StDecimalToMs(SpatialMapCenter.Longitude), MapDeviceBLconst.DEFAULT_WGS84_HEIGHT_M);
                SpatialMapCustomPlaceNameCircles.Add(item);

                SelectedCustomPlaceNameCircle = item;
                SpatialMapSelectedCustomPlaceNameCircle = item;
            }
        }

        /// <summary>
        /// Adding is allowed only while the custom place-name editor is enabled, whatever the
        /// selection.
        /// </summary>
        private bool CanAddNewCustomPlaceNameDefinition(object extParam)
        {
            return CustomPlaceNamesEditorEnabled;
        }

        #endregion

        #region Delete command

        /// <summary>
        /// A non-empty ID means the circle exists on the server, so it is deleted asynchronously
        /// with the circle passed as user state. An empty ID means it was never saved, so the
        /// cancel path reverts it and removes it from the collection locally.
        /// </summary>
        private void DeleteCustomPlaceNameDefinitionQuestionFinished(MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.Yes && SelectedCustomPlaceNameCircle != null)
            {
                if (SelectedCustomPlaceNameCircle.ID != Guid.Empty)
                {
                    clientServices.Server.DeleteCustomPlaceNameDefinitionCompleted +=
                            deleteCustomPlaceNameDefinitionCompletedWeakEventHandler.EventHandler;

                    SpatialEditorBusy = true;
                    clientServices.Server.DeleteCustomPlaceNameDefinitionAsync(SelectedCustomPlaceNameCircle.PlaceNameDefinition.ID, SelectedCustomPlaceNameCircle);
                }
                else
                {
                    ProcessCancelChangedCustomPlaceNameDefinition(SelectedCustomPlaceNameCircle);
                }
            }
        }

        private void DeleteCustomPlaceNameDefinition(object extParam)
        {
            if (CanDeleteCustomPlaceNameDefinition(extParam))
            {
                // Unlike the route delete question, this question has Yes as its default answer.
                clientGuiServices.MessageBoxPopUpQuestion(
                        string.Format(Catalog.Msg_DeleteCustomPlaceNameDefinitionQuestion, SelectedCustomPlaceNameCircle.CircleDescription),
                        MessageBoxResult.Yes,
                        DeleteCustomPlaceNameDefinitionQuestionFinished);
            }
        }

        private bool CanDeleteCustomPlaceNameDefinition(object extParam)
        {
            return CustomPlaceNamesEditorEnabled && SelectedCustomPlaceNameCircle != null;
        }

        #endregion

        #region SaveChanges command

        private void SaveChangesCustomPlaceNameDefinition(object extParam)
        {
            if (CanSaveChangesCustomPlaceNameDefinition(extParam))
            {
                ProcessCreateOrUpdateCustomPlaceNameDefinition(SelectedCustomPlaceNameCircle);
            }
        }

        /// <summary>
        /// Saving needs the editor enabled, a selected circle and unsaved edits on that circle
        /// (IsDirty).
        /// </summary>
        private bool CanSaveChangesCustomPlaceNameDefinition(object extParam)
        {
            return CustomPlaceNamesEditorEnabled && SelectedCustomPlaceNameCircle != null && SelectedCustomPlaceNameCircle.IsDirty;
        }

        #endregion

        #region CancelChanges command

        private void CancelChangesCustomPlaceNameDefinition(object extParam)
        {
            if (CanCancelChangesCustomPlaceNameDefinition(extParam))
            {
                ProcessCancelChangedCustomPlaceNameDefinition(SelectedCustomPlaceNameCircle);
            }
        }

        /// <summary>
        /// Uses the same rule as saving: there must be dirty edits to cancel.
        /// </summary>
        private bool CanCancelChangesCustomPlaceNameDefinition(object extParam)
        {
            return CustomPlaceNamesEditorEnabled && SelectedCustomPlaceNameCircle != null && SelectedCustomPlaceNameCircle.IsDirty;
        }

        #endregion

        #region Save changed question & proccess changes common handlers

        /// <summary>
        /// Answers the question about unsaved changes for the circle held in
        /// _saveChangedCustomPlaceNameDefinitionQuestionInstance. Yes saves it, and any other
        /// result, including No or Cancel, discards the changes. Nothing happens when that field is
        /// null.
        /// </summary>
        void SaveChangedCustomPlaceNameDefinitionQuestionFinished(MessageBoxResult extResult)
        {
            if (_saveChangedCustomPlaceNameDefinitionQuestionInstance != null)
            {
                if (extResult == MessageBoxResult.Yes)
                {
                    ProcessCreateOrUpdateCustomPlaceNameDefinition(_saveChangedCustomPlaceNameDefinitionQuestionInstance);
                }
                else
                {
                    ProcessCancelChangedCustomPlaceNameDefinition(_saveChangedCustomPlaceNameDefinitionQuestionInstance);
                }
            }
        }

        /// <summary>
        /// ApplyChanges is called with the current user's ID before the request, so the definition
        /// sent holds the edited values. The ID then chooses the call: a non-empty ID updates an
        /// existing definition, and Guid.Empty creates a new one, with the container passed as user
        /// state. Null input is ignored.
        /// </summary>
        private void ProcessCreateOrUpdateCustomPlaceNameDefinition(CustomPlaceNameDefinitionViewModelContainer extPlaceName)
        {
            if (extPlaceName != null)
            {
                extPlaceName.ApplyChanges(clientServices.Server.CurrentUser.ID);

                if (extPlaceName.ID != Guid.Empty)
                {
                    clientServices.Server.UpdateCustomPlaceNameDefinitionCompleted +=
                        updateCustomPlaceNameDefinitionCompletedWeakEventHandler.EventHandler;

                    SpatialEditorBusy = true;
                    clientServices.Server.UpdateCustomPlaceNameDefinitionAsync(extPlaceName.PlaceNameDefinition);
                }
                else
                {
                    clientServices.Server.CreateCustomPlaceNameDefinitionCompleted +=
                        createCustomPlaceNameDefinitionCompletedWeakEventHandler.EventHandler;

                    SpatialEditorBusy = true;
                    clientServices.Server.CreateCustomPlaceNameDefinitionAsync(extPlaceName.PlaceNameDefinition, extPlaceName);
                }
            }
        }

        /// <summary>
        /// Reverts the edits. For a circle that was never saved (ID Guid.Empty), it also removes
        /// the circle and clears any selection pointing at it, so neither selection refers to a
        /// circle no longer in the collection. ReferenceEquals compares identity, not any
        /// overridden Equals.
        /// </summary>
        private void ProcessCancelChangedCustomPlaceNameDefinition(CustomPlaceNameDefinitionViewModelContainer extPlaceName)
        {
            if (extPlaceName != null)
            {
                extPlaceName.RevertChanges();

                if (extPlaceName.ID == Guid.Empty)
                {
                    SpatialMapCustomPlaceNameCircles.Remove(extPlaceName);
                    if (object.ReferenceEquals(SelectedCustomPlaceNameCircle, extPlaceName))
                    {
                        SelectedCustomPlaceNameCircle = null;
                    }

                    if(object.ReferenceEquals(SpatialMapSelectedCustomPlaceNameCircle, extPlaceName))
                    {
                        SpatialMapSelectedCustomPlaceNameCircle = null;
                    }
                }
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Server push of a changed definition, moved to the UI thread. Under syncObj, every circle
        /// with the same ID gets the new definition. If none matches, a new container is created
        /// and added. For example, a definition pushed with an ID no circle has appears as a new
        /// circle on the map.
        /// </summary>
        private void onCustomPlaceNameDefinitionChanged(object sender, CustomPlaceNameDefinitionChangedReceivedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                this.UIDispatcher.BeginInvoke(
                    (Action<object, CustomPlaceNameDefinitionChangedReceivedEventArgs>)
                    onCustomPlaceNameDefinitionChanged,
                    sender, e);
            }
            else
            {
                lock (syncObj)
                {
                    if (e.Error == null && !e.Cancelled && e.extPlaceNameDefinition != null)
                    {
                        // ToArray takes a snapshot of the matches before any of them is changed.
                        MapCircle[] circles = SpatialMapCustomPlaceNameCircles
                                        .Where(circle => circle.ID == e.extPlaceNameDefinition.ID)
                                        .ToArray();

                        if(circles.Length > 0)
                        {
                            foreach (var circle in circles)
                            {
                                // A matching circle that is not a
                                // CustomPlaceNameDefinitionViewModelContainer gives null here.
                                var editBase = circle as CustomPlaceNameDefinitionViewModelContainer;
                                editBase.PlaceNameDefinition = e.extPlaceNameDefinition;
                            }
                        }
                        else
                        {
                            var cdb = customPlaceNameDefinitionTools.CreateNew();
                            cdb.PlaceNameDefinition = e.extPlaceNameDefinition;
                            SpatialMapCustomPlaceNameCircles.Add(cdb);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Server push of a deleted definition, moved to the UI thread. Under syncObj, every circle
        /// whose ID matches is removed, and no match means no change.
        /// </summary>
        private void onCustomPlaceNameDefinitionDeleted(object sender, CustomPlaceNameDefinitionDeletedReceivedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                this.UIDispatcher.BeginInvoke(
                    (Action<object, CustomPlaceNameDefinitionDeletedReceivedEventArgs>)
                    onCustomPlaceNameDefinitionDeleted,
                    sender, e);
            }
            else
            {
                lock (syncObj)
                {
                    if (e.Error == null && !e.Cancelled && e.extPlaceNameDefinition != null)
                    {
                        // The snapshot is needed because removing items while enumerating the lazy
                        // Where query over the same collection would invalidate its enumerator.
                        MapCircle[] circles = SpatialMapCustomPlaceNameCircles
                                        .Where(circle => circle.ID == e.extPlaceNameDefinition.ID)
                                        .ToArray();

                        foreach (var circle in circles)
                        {
                            SpatialMapCustomPlaceNameCircles.Remove(circle);
                        }
                    }
                }
            }
        }


        #endregion

        #endregion

    }
}
