/*
 * Holds the event handlers of the configuration view model. They react when a route edit view
 * closes and when asynchronous server calls for routes and custom place name definitions complete.
 * Each server completion handler first moves itself onto the UI thread if needed. It then clears
 * its editor's busy flag and unsubscribes its weak handler from the server proxy. Only after that
 * does it check Error and then Cancelled before using the result. Route handlers keep RoutesList
 * and SelectedRoute in step with what the server returns, and place name handlers do the same for
 * SpatialMapCustomPlaceNameCircles and SelectedCustomPlaceNameCircle.
 */
using System;
using System.Collections.Generic;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;
using Contract = System.Diagnostics.Contracts.Contract;
using WebCtrls = System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using System.Windows;
using System.ComponentModel;
using System.Linq;

using Microsoft.Maps.MapControl;
using System.IO;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ConfigViewModel : ViewModelBase, IConfigViewModel
    {
        #region EventHandlers

        /// <summary>
        /// Runs each time an edit view closes during a route import, and uses
        /// actRouteForEditBeforeImportIndex to know where the walk stands. With two routes to
        /// import and the index at 1, OK shows route 1 and raises the index to 2. The next OK finds
        /// 2 &lt; 2 false and sends both routes in one call.
        /// </summary>
        private void editNewRouteBeforeImportFinished(IEditRouteViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                // Cancel or any other answer skips both branches, so the index is left where it
                // was and nothing is sent; the finally block still runs.
                if (extResult == MessageBoxResult.OK)
                {
                    if (actRouteForEditBeforeImportIndex < routesForImport.Count)
                    {
                        // The import walks routesForImport one view at a time: each OK opens the
                        // next route, and the close of the last one sends all of them. Any answer
                        // but OK ends the walk, and nothing is sent.
                        IEditRouteViewModel vm = clientGuiServices.EditRouteViewModel;
                        vm.ViewCaption = Resources.Catalog.Caption_EditNewRoute;
                        vm.Route = routesForImport[actRouteForEditBeforeImportIndex];
                        // The same handler is attached to the newly shown view, which is what
                        // chains one close to the next step of the walk.
                        vm.OnViewClosed += editNewRouteBeforeImportFinishedWeakEvent.Event;
                        vm.View.Show();
                        // The index moves past the route just shown, so the next OK shows the
                        // following route. Once it reaches routesForImport.Count, the next OK
                        // sends the batch.
                        actRouteForEditBeforeImportIndex++;
                    }
                    else
                    {
                        // The busy flag stays set until serverCreateRoutesCompleted clears it on
                        // the UI thread.
                        RoutesEditorBusy = true;
                        clientServices.Server.CreateRoutesAndGetAllRoutesForUserCompleted += serverCreateRoutesCompletedWeakEventHandler.EventHandler;
                        // The array holds whatever routes routesForImport contains at this moment,
                        // including the ones shown in edit views. The server answers with the
                        // user's full route list.
                        clientServices.Server.CreateRoutesAndGetAllRoutesForUserAsync(routesForImport.ToArray());
                    }
                }
            }
            finally
            {
                // Runs whatever the answer and even if opening the next view throws. The closed
                // view model is always unhooked from this handler and disposed, while the next
                // view, if one was opened, keeps its own subscription.
                extVM.OnViewClosed -= editNewRouteBeforeImportFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Replaces the whole RoutesList with the server's list after a batch create, trying to
        /// keep the previous selection by route ID.
        /// </summary>
        private void serverCreateRoutesCompleted(object sender, CreateRoutesAndGetAllRoutesForUserCompletedEventArgs e)
        {
            // When called off the UI thread, the method queues itself with the same arguments on
            // the dispatcher and returns. Any exception from queuing is caught and ignored, and
            // the method still returns.
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, CreateRoutesAndGetAllRoutesForUserCompletedEventArgs>(serverCreateRoutesCompleted), new object[] { sender, e });
                }
                catch (Exception ex) { }
                return;
            }
            RoutesEditorBusy = false;
            clientServices.Server.CreateRoutesAndGetAllRoutesForUserCompleted -= serverCreateRoutesCompletedWeakEventHandler.EventHandler;
            // The selected ID must be read here, before the list is cleared and SelectedRoute is
            // nulled. Guid.Empty marks that nothing was selected.
            Guid lastSelectedRouteDBID = SelectedRoute == null ? Guid.Empty : SelectedRoute.RouteData.ID;
            // The list is emptied before the result is checked, so an error, a cancel or a null
            // result leaves RoutesList empty and nothing selected.
            RoutesList.Clear();
            SelectedRoute = null;
            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    GuardedRouteData[] newRoutes = e.Result;
                    if (newRoutes != null)
                    {
                        foreach (GuardedRouteData gard in newRoutes)
                            RoutesList.Add(guardedRouteDataFactory.Create(gard));
                        if ((RoutesList.Count > 0))
                        {
                            // Selection rule, for example: if route X was selected and the new
                            // list contains X, X is selected again. If X is gone, or nothing was
                            // selected, the first route is selected.
                            if (lastSelectedRouteDBID != Guid.Empty)
                            {
                                GuardedRouteDataInfoItem findRItem;
                                // FirstOrDefault takes the first match if the server list holds
                                // the same ID more than once.
                                findRItem = (from r in RoutesList where r.RouteData.ID == lastSelectedRouteDBID select r).FirstOrDefault();
                                if (findRItem != null)
                                    SelectedRoute = findRItem;
                                else
                                    SelectedRoute = RoutesList[0];
                            }
                            else
                                SelectedRoute = RoutesList[0];
                        }
                    }
                    else
                        log.Debug("serverCreateRoutesCompleted - any route returned from server");
                }
                else
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerCreateRoutesCompletedCanceled);
            }
            else
                clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerCreateRoutesCompletedError);
        }

        /// <summary>
        /// Handles a fresh read of one route before editing. It swaps the loaded route into
        /// RoutesList, selects it and opens the edit view, whose close is handled by
        /// editExistingRouteFinished.
        /// </summary>
        private void serverReadRoute_ForEdit_Completed(object sender, ReadRouteCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, ReadRouteCompletedEventArgs>(serverReadRoute_ForEdit_Completed), new object[] { sender, e });
                }
                catch (Exception ex) { }
                return;
            }
            RoutesEditorBusy = false;
            // Removing the weak handler here makes each subscription serve a single read.
            clientServices.Server.ReadRouteCompleted -= serverReadRoute_ForEdit_CompletedWeakEventHandler.EventHandler;
            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    GuardedRouteData loadedGRD = e.Result;
                    if (loadedGRD != null)
                    {                        
                        GuardedRouteDataInfoItem loadedGRD_II = guardedRouteDataFactory.Create(loadedGRD);
                        // Every list item with the loaded ID is replaced, not only the first. If
                        // none matches, the list is left unchanged, but the route is still
                        // selected and opened for editing.
                        for (int i = 0; i < RoutesList.Count; i++)
                        {
                            if (RoutesList[i].RouteData.ID == loadedGRD.ID)
                            {
                                RoutesList[i] = loadedGRD_II;
                            }
                        }
                        SelectedRoute = loadedGRD_II;
                        IEditRouteViewModel vm = clientGuiServices.EditRouteViewModel;
                        vm.ViewCaption = Resources.Catalog.Caption_EditExistingRoute;
                        // The edit view receives the raw loaded route, while the list and
                        // selection hold the wrapper built from it.
                        vm.Route = loadedGRD;
                        vm.OnViewClosed += editExistingRouteFinishedWeakEvent.Event;
                        vm.View.Show();
                    }
                    else
                        clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_CantReadRouteForEditFromServer);
                }
                else
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerReadRouteForEditCompletedCanceled);
            }
            else
                clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerReadRouteForEditCompletedError);
        }

        /// <summary>
        /// Runs when the edit view for an existing route closes. Only OK sends the edited route to
        /// the server; the view model is always unhooked and disposed.
        /// </summary>
        private void editExistingRouteFinished(IEditRouteViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    // The completion handler is attached before the update starts and removes
                    // itself when serverUpdateRouteCompleted runs.
                    clientServices.Server.UpdateRouteCompleted += serverUpdateRouteCompletedWeakEventHandler.EventHandler;
                    RoutesEditorBusy = true;
                    clientServices.Server.UpdateRouteAsync(extVM.Route);
                }
            }
            finally
            {
                extVM.OnViewClosed -= editExistingRouteFinishedWeakEvent.Event;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Applies the server's copy of an updated route to RoutesList and to the selection.
        /// </summary>
        private void serverUpdateRouteCompleted(object sender, UpdateRouteCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, UpdateRouteCompletedEventArgs>(serverUpdateRouteCompleted), new object[] { sender, e });
                }
                catch (Exception ex) { }
                return;
            }
            RoutesEditorBusy = false;
            clientServices.Server.UpdateRouteCompleted -= serverUpdateRouteCompletedWeakEventHandler.EventHandler;
            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    GuardedRouteData updatedGardRoute = e.Result;
                    GuardedRouteDataInfoItem guardedRouteDataInfoItem = guardedRouteDataFactory.Create(updatedGardRoute);
                    if (updatedGardRoute != null)
                    {
                        // The selection is replaced only when the updated route was the one
                        // selected. If route A is selected and B is updated, A stays selected and
                        // only B's list item changes.
                        Guid actuallySelectedRouteID = SelectedRoute == null ? Guid.Empty : SelectedRoute.RouteData.ID;
                        for (int i = 0; i < RoutesList.Count; i++)
                        {
                            if (RoutesList[i].RouteData.ID == updatedGardRoute.ID)
                            {
                                // All list items with the updated ID are replaced by the same new
                                // wrapper.
                                RoutesList[i] = guardedRouteDataInfoItem;
                            }
                        }
                        if (actuallySelectedRouteID == guardedRouteDataInfoItem.RouteData.ID)
                            SelectedRoute = guardedRouteDataInfoItem;
                        // The success message appears whenever the server returned a route, even
                        // if no list item had its ID.
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_RouteSuccessfulyUpdated);
                    }
                    else
                        clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_CantReadRouteForEditFromServer);
                }
                else
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerUpdateRouteCanceled);
            }
            else
                clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerUpdateRouteError);
        }

        /// <summary>
        /// Reloads all custom place name definitions for the map, wrapping each one in a container
        /// from customPlaceNameDefinitionTools and selecting the first.
        /// </summary>
        private void serverReadCustomPlaceNameDefinitionsCompleted(object sender, ReadCustomPlaceNameDefinitionsCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, ReadCustomPlaceNameDefinitionsCompletedEventArgs>(serverReadCustomPlaceNameDefinitionsCompleted), new object[] { sender, e });
                }
                catch (Exception ex) { }
                return;
            }
            SpatialEditorBusy = false;
            clientServices.Server.ReadCustomPlaceNameDefinitionsCompleted -= serverReadCustomPlaceNameDefinitionsCompletedWeakEventHandler.EventHandler;
            // The circles and both selection properties are cleared before the result is checked,
            // so an error or cancel leaves the map with no circles.
            // SpatialMapSelectedCustomPlaceNameCircle is not set again here.
            SpatialMapCustomPlaceNameCircles.Clear();
            SelectedCustomPlaceNameCircle = null;
            SpatialMapSelectedCustomPlaceNameCircle = null;
            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    CustomPlaceNameDefinition[] newCPNDs = e.Result;
                    // A null result without an error leaves the map empty and shows no message.
                    if (newCPNDs != null)
                    {
                        foreach (CustomPlaceNameDefinition cpnd in newCPNDs)
                        {
                            CustomPlaceNameDefinitionViewModelContainer cpndvm = customPlaceNameDefinitionTools.CreateNew();
                            cpndvm.PlaceNameDefinition = cpnd;
                            SpatialMapCustomPlaceNameCircles.Add(cpndvm);
                        }
                        if (SpatialMapCustomPlaceNameCircles.Count > 0)
                            SelectedCustomPlaceNameCircle = SpatialMapCustomPlaceNameCircles[0] as CustomPlaceNameDefinitionViewModelContainer;
                    }
                }
                else
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerReadCustomPlaceNameDefinitionsCanceled);
            }
            else
                clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerReadCustomPlaceNameDefinitionsError);
        }

        /// <summary>
        /// Writes the server's copy of an updated place name definition into every circle with the
        /// same ID.
        /// </summary>
        private void updateCustomPlaceNameDefinitionCompleted(object sender, UpdateCustomPlaceNameDefinitionCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, UpdateCustomPlaceNameDefinitionCompletedEventArgs>(updateCustomPlaceNameDefinitionCompleted), new object[] { sender, e });
                }
                catch (Exception ex) { }
                return;
            }
            SpatialEditorBusy = false;
            clientServices.Server.UpdateCustomPlaceNameDefinitionCompleted -= updateCustomPlaceNameDefinitionCompletedWeakEventHandler.EventHandler;
            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    CustomPlaceNameDefinition updatedCPND = e.Result;
                    // A null result shows no message, neither success nor error.
                    if (updatedCPND != null)
                    {
                        for (int i = 0; i < SpatialMapCustomPlaceNameCircles.Count; i++)
                        {
                            // RevertChanges is called after the server's definition has been
                            // assigned, so it runs on the container that already holds the saved
                            // values.
                            if (SpatialMapCustomPlaceNameCircles[i].ID == updatedCPND.ID)
                            {
                                (SpatialMapCustomPlaceNameCircles[i] as CustomPlaceNameDefinitionViewModelContainer).PlaceNameDefinition = updatedCPND;
                                (SpatialMapCustomPlaceNameCircles[i] as CustomPlaceNameDefinitionViewModelContainer).RevertChanges();
                            }
                        }
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_CustomPlaceNameDefinitionSuccessfulyUpdated);
                    }
                }
                else
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerUpdateCustomPlaceNameDefinitionCanceled);
            }
            else
                clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerUpdateCustomPlaceNameDefinitionError);
        }

        /// <summary>
        /// Finishes creating a place name definition. The container being created arrives as the
        /// call's UserState and is matched against the list by the ID the server assigned.
        /// </summary>
        private void createCustomPlaceNameDefinitionCompleted(object sender, CreateCustomPlaceNameDefinitionCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, CreateCustomPlaceNameDefinitionCompletedEventArgs>(createCustomPlaceNameDefinitionCompleted), new object[] { sender, e });
                }
                catch (Exception ex) { }
                return;
            }
            SpatialEditorBusy = false;
            clientServices.Server.CreateCustomPlaceNameDefinitionCompleted -= createCustomPlaceNameDefinitionCompletedWeakEventHandler.EventHandler;
            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    CustomPlaceNameDefinition createdCPND = e.Result;
                    CustomPlaceNameDefinitionViewModelContainer createdCPNDcontainer = e.UserState as CustomPlaceNameDefinitionViewModelContainer;
                    // If the server returned nothing or the UserState is not a container, the
                    // handler does nothing and shows no message.
                    if (createdCPND != null && createdCPNDcontainer != null)
                    {
                        CustomPlaceNameDefinitionViewModelContainer existFoundCPNDcontainer = (from circle in SpatialMapCustomPlaceNameCircles where circle.ID == createdCPND.ID select circle).FirstOrDefault() as CustomPlaceNameDefinitionViewModelContainer;
                        // A circle already holding the new ID means the definition is present in
                        // the list. The pending container is removed, and if it was selected, the
                        // selection moves to the existing circle.
                        if (existFoundCPNDcontainer != null)
                        {
                            // Reference comparison: the selection moves only if it is this exact
                            // container object.
                            if (SelectedCustomPlaceNameCircle == createdCPNDcontainer)
                                SelectedCustomPlaceNameCircle = existFoundCPNDcontainer;
                            SpatialMapCustomPlaceNameCircles.Remove(createdCPNDcontainer);
                        }
                        else
                        {
                            // Otherwise the pending container takes the server's definition,
                            // including its new ID, and stays in the list.
                            createdCPNDcontainer.PlaceNameDefinition = createdCPND;
                            createdCPNDcontainer.RevertChanges();
                        }
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_CustomPlaceNameDefinitionSuccessfulyCreated);
                    }
                }
                else
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerCreateCustomPlaceNameDefinitionCanceled);
            }
            else
                clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerCreateCustomPlaceNameDefinitionError);
        }

        /// <summary>
        /// Removes a deleted place name definition's container, passed as the call's UserState, and
        /// moves the selection to its neighbour.
        /// </summary>
        private void deleteCustomPlaceNameDefinitionCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(deleteCustomPlaceNameDefinitionCompleted), new object[] { sender, e });
                }
                catch (Exception ex) { }
                return;
            }
            SpatialEditorBusy = false;
            clientServices.Server.DeleteCustomPlaceNameDefinitionCompleted -= deleteCustomPlaceNameDefinitionCompletedWeakEventHandler.EventHandler;
            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    CustomPlaceNameDefinitionViewModelContainer UScpndvm = e.UserState as CustomPlaceNameDefinitionViewModelContainer;
                    if (UScpndvm != null)
                    {
                        // The index must be taken before Remove. With circles A, B, C, deleting B
                        // at index 1 gives index 0, so A is selected. Deleting A at index 0 stays
                        // at 0, so B, now first, is selected.
                        int deletedItemIndex = SpatialMapCustomPlaceNameCircles.IndexOf(UScpndvm);
                        SpatialMapCustomPlaceNameCircles.Remove(UScpndvm);
                        // IndexOf gives -1 for a container no longer in the list; that also clamps
                        // to 0, so the first circle is selected.
                        if (deletedItemIndex - 1 < 0)
                            deletedItemIndex = 0;
                        else
                            deletedItemIndex--;
                        // When the last circle is deleted, the index 0 is not below Count 0 and
                        // the selection is left unchanged.
                        if (deletedItemIndex < SpatialMapCustomPlaceNameCircles.Count)
                            SelectedCustomPlaceNameCircle = SpatialMapCustomPlaceNameCircles[deletedItemIndex] as CustomPlaceNameDefinitionViewModelContainer;
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_CustomPlaceNameDefinitionSuccessfulyDeleted);
                    }
                }
                else
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerDeleteCustomPlaceNameDefinitionCanceled);
            }
            else
                clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerDeleteCustomPlaceNameDefinitionError);
        }

        /// <summary>
        /// Removes a deleted route from RoutesList by the ID the server returns.
        /// </summary>
        private void serverDeleteRouteCompleted(object sender, DeleteRouteCompletedEventArgs e)
        {
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, DeleteRouteCompletedEventArgs>(serverDeleteRouteCompleted), new object[] { sender, e });
                }
                catch (Exception ex) { }
                return;
            }
            RoutesEditorBusy = false;
            clientServices.Server.DeleteRouteCompleted -= serverDeleteRouteCompletedWeakEventHandler.EventHandler;
            if (e.Error == null)
            {
                if (!e.Cancelled)
                {
                    Guid deletedRouteID = e.Result;
                    Guid actuallySelectedRouteID = SelectedRoute == null ? Guid.Empty : SelectedRoute.RouteData.ID;
                    // ToArray collects the matches first, so RoutesList is not modified while the
                    // query is still reading it. Every item with that ID is removed.
                    var deletedItem = (from ri in RoutesList where ri.RouteData.ID == deletedRouteID select ri).ToArray();
                    foreach (GuardedRouteDataInfoItem item in deletedItem)
                        RoutesList.Remove(item);
                    // The selection changes only if the deleted route was selected. It falls to
                    // the first remaining route, or to null when the list is now empty.
                    if (actuallySelectedRouteID == deletedRouteID)
                        SelectedRoute = RoutesList.Count > 0 ? RoutesList[0] : null;
                }
                else
                    clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerDeleteRouteCanceled);
            }
            else
                clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerDeleteRouteError);
        }

        #endregion
    }
}
