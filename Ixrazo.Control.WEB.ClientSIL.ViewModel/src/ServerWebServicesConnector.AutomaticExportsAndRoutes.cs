/*
 * Forwards automatic-export, ride-type, sender-address and route requests from the view model to
 * the service proxy held in webServices, one method per operation. Each method passes its
 * arguments through unchanged inside a try block. It logs any exception raised while starting the
 * call, tagged with the method's name, and rethrows it so the caller still sees the failure. The
 * calls return before any result exists, and results reach subscribers only through the event
 * declared beside each method. None of these events is raised in this code.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;


using Microsoft.Maps.MapControl;
using Autofac;
using DanielVaughan.Logging;

using Ixrazo.Control.Interface.SILBL;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.InterfaceSIL;
using System.ServiceModel;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ServerWebServicesConnector : IServerServices
    {
        #region AutomaticExportItem
        #region AddAutomaticExportItemAsync
        /// <summary>
        /// Starts the add on the proxy and returns at once. The item is passed exactly as given, so
        /// no null or content check is made before it leaves the client.
        /// </summary>
        public void AddAutomaticExportItemAsync(AutomaticExportItem extNewItem)
        {
            try
            {
                webServices.AddAutomaticExportItemAsync(extNewItem);
            }
            catch (Exception e)
            {
                // The failure is logged before rethrowing so it is recorded even if the caller
                // swallows it. Only exceptions thrown while the call is being started reach this
                // handler; outcomes reported later by the service never pass through it.
                log.Error("AddAutomaticExportItemAsync() EXCEPTION", e);
                throw e;
            }

        }

        /// <summary>
        /// Uses the base AsyncCompletedEventArgs, so subscribers learn only whether the add
        /// finished, was cancelled or failed, with no returned data.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> AddAutomaticExportItemCompleted;
        #endregion
        #region UpdateAutomaticExportItemAsync
        /// <summary>
        /// Sends the changed item to the service. The update happens remotely, and its outcome is
        /// visible only through UpdateAutomaticExportItemCompleted.
        /// </summary>
        public void UpdateAutomaticExportItemAsync(AutomaticExportItem extItem)
        {
            try
            {
                webServices.UpdateAutomaticExportItemAsync(extItem);
            }
            catch (Exception e)
            {
                log.Error("UpdateAutomaticExportItemAsync() EXCEPTION", e);
                throw e;
            }

        }

        public event EventHandler<AsyncCompletedEventArgs> UpdateAutomaticExportItemCompleted;
        #endregion
        #region DeleteAutomaticExportItemAsync
        /// <summary>
        /// The item is identified only by its Guid. No local check is made that the ID refers to an
        /// existing item before it is sent.
        /// </summary>
        public void DeleteAutomaticExportItemAsync(Guid extItemID)
        {
            try
            {
                webServices.DeleteAutomaticExportItemAsync(extItemID);
            }
            catch (Exception e)
            {
                log.Error("DeleteAutomaticExportItemAsync() EXCEPTION", e);
                throw e;
            }

        }

        public event EventHandler<AsyncCompletedEventArgs> DeleteAutomaticExportItemCompleted;
        #endregion
        #region ReadAllAutomaticExportItemsAsync
        /// <summary>
        /// Takes no arguments. The item list arrives later in the typed
        /// ReadAllAutomaticExportItemsCompletedEventArgs, not as a return value.
        /// </summary>
        public void ReadAllAutomaticExportItemsAsync()
        {
            try
            {
                webServices.ReadAllAutomaticExportItemsAsync();
            }
            catch (Exception e)
            {
                log.Error("ReadAllAutomaticExportItemsAsync() EXCEPTION", e);
                throw e;
            }

        }

        public event EventHandler<ReadAllAutomaticExportItemsCompletedEventArgs> ReadAllAutomaticExportItemsCompleted;
        #endregion

        #region GetAutomaticExportItemAsync
        public void GetAutomaticExportItemAsync(Guid extItemID)
        {
            try
            {
                webServices.GetAutomaticExportItemAsync(extItemID);
            }
            catch (Exception e)
            {
                // Unlike its neighbours, this log entry includes the requested ID through a format
                // string. A failure while requesting one item writes that item's Guid in place of
                // {0}, so the failing request can be told apart from others.
                log.ErrorFormat(e, "GetAutomaticExportItemAsync({0}) EXCEPTION", extItemID);
                throw e;
            }

        }

        public event EventHandler<GetAutomaticExportItemCompletedEventArgs> GetAutomaticExportItemCompleted;
        #endregion
        #region GetAutomaticallyExportedFilesInfoAsync
        /// <summary>
        /// Another parameterless request. Its payload comes back through
        /// GetAutomaticallyExportedFilesInfoCompleted below.
        /// </summary>
        public void GetAutomaticallyExportedFilesInfoAsync()
        {
            try
            {
                webServices.GetAutomaticallyExportedFilesInfoAsync();
            }
            catch (Exception e)
            {
                log.Error("GetAutomaticallyExportedFilesInfoAsync() EXCEPTION", e);
                throw e;
            }

        }

        public event EventHandler<GetAutomaticallyExportedFilesInfoCompletedEventArgs> GetAutomaticallyExportedFilesInfoCompleted;
        #region UpdateNewAutoExportedDataForDownloadReminderTimeGMTAsync
        /// <summary>
        /// The DateTime is forwarded as given. No time-zone conversion happens here, so the caller
        /// supplies the value in whatever form the service expects.
        /// </summary>
        public void UpdateNewAutoExportedDataForDownloadReminderTimeGMTAsync(System.DateTime extLastAutoExportedDataForDownloadReminderTimeGMT)
        {
            try
            {
                webServices.UpdateNewAutoExportedDataForDownloadReminderTimeGMTAsync(extLastAutoExportedDataForDownloadReminderTimeGMT);
            }
            catch (Exception e)
            {
                log.Error("UpdateNewAutoExportedDataForDownloadReminderTimeGMTAsync() EXCEPTION", e);
                throw e;
            }

        }

        public event EventHandler<AsyncCompletedEventArgs> UpdateNewAutoExportedDataForDownloadReminderTimeGMTCompleted;
        #endregion
        #endregion

        #region SetRidesTypeAsync
        /// <summary>
        /// Sends one device ID, a set of ride IDs and a single ride type together in one request.
        /// The array is passed through unchanged, so even an empty array is still sent.
        /// </summary>
        public void SetRidesTypeAsync(Guid extDeviceID, Guid[] extRidesID, RideType extRideType)
        {
            try
            {
                webServices.SetRidesTypeAsync(extDeviceID, extRidesID, extRideType);
            }
            catch (Exception e)
            {
                log.Error("SetRidesTypeAsync() EXCEPTION", e);
                throw e;
            }

        }

        public event EventHandler<AsyncCompletedEventArgs> SetRidesTypeCompleted;
        #endregion

        #region ChangeCustomEmailSenderAddress
        /// <param name="extUserId">User Id</param>
        public void ChangeCustomEmailSenderAddressAsync(Guid extUserId, string extCustomEmailSenderAddress)
        {
            // The address string is forwarded without any format or null check in this method.
            try
            {
                webServices.ChangeCustomEmailSenderAddressAsync(extUserId, extCustomEmailSenderAddress);
            }
            catch (Exception e)
            {
                log.Error("ChangeCustomEmailSenderAddressAsync() EXCEPTION", e);
                throw e;
            }
        }

        public event EventHandler<AsyncCompletedEventArgs> ChangeCustomEmailSenderAddressCompleted;
        #endregion

        #region ReadOwnedAndSharedRoutesAsync
        /// <summary>
        /// Parameterless read. The routes come back only through ReadOwnedAndSharedRoutesCompleted.
        /// </summary>
        public void ReadOwnedAndSharedRoutesAsync()
        {
            try
            {
                webServices.ReadOwnedAndSharedRoutesAsync();
            }
            catch (Exception e)
            {
                log.Error("ReadOwnedAndSharedRoutesAsync() EXCEPTION", e);
                throw e;
            }

        }

        public event EventHandler<ReadOwnedAndSharedRoutesCompletedEventArgs> ReadOwnedAndSharedRoutesCompleted;
        #endregion
        #region CreateRoutesAndGetAllRoutesForUserAsync
        /// <summary>
        /// All new routes go to the service in a single call. The routes it returns are delivered
        /// by the typed completed event, not by this method.
        /// </summary>
        public void CreateRoutesAndGetAllRoutesForUserAsync(GuardedRouteData[] extNewRoutes)
        {
            try
            {
                webServices.CreateRoutesAndGetAllRoutesForUserAsync(extNewRoutes);
            }
            catch (Exception e)
            {
                log.Error("CreateRoutesAndGetAllRoutesForUserAsync() EXCEPTION", e);
                throw e;
            }

        }

        public event EventHandler<CreateRoutesAndGetAllRoutesForUserCompletedEventArgs> CreateRoutesAndGetAllRoutesForUserCompleted;
        #endregion
        #region ChangeDeviceRoutesConfigurationAsync
        /// <summary>
        /// Pairs one device ID with one route configuration object in a single request. Completion
        /// carries no data beyond the base event args.
        /// </summary>
        public void ChangeDeviceRoutesConfigurationAsync(Guid extDeviceID, GuardedRouteConfig extRoutesConfiguration)
        {
            try
            {
                webServices.ChangeDeviceRoutesConfigurationAsync(extDeviceID, extRoutesConfiguration);
            }
            catch (Exception e)
            {
                log.Error("ChangeDeviceRoutesConfigurationAsync() EXCEPTION", e);
                throw e;
            }

        }

        public event EventHandler<AsyncCompletedEventArgs> ChangeDeviceRoutesConfigurationCompleted;
        #endregion
        #region ReadRouteAsync
        /// <summary>
        /// Fetches one route by ID. The route itself arrives through ReadRouteCompleted.
        /// </summary>
        public void ReadRouteAsync(Guid extRouteID)
        {
            try
            {
                webServices.ReadRouteAsync(extRouteID);
            }
            catch (Exception e)
            {
                log.Error("ReadRouteAsync() EXCEPTION", e);
                throw e;
            }

        }

        public event EventHandler<ReadRouteCompletedEventArgs> ReadRouteCompleted;
        #endregion
        #region UpdateRouteAsync
        /// <summary>
        /// Unlike the export-item update, this update has a typed completion event, so the
        /// service's reply can carry data back to subscribers.
        /// </summary>
        public void UpdateRouteAsync(GuardedRouteData extRoute)
        {
            try
            {
                webServices.UpdateRouteAsync(extRoute);
            }
            catch (Exception e)
            {
                log.Error("UpdateRouteAsync() EXCEPTION", e);
                throw e;
            }

        }

        public event EventHandler<UpdateRouteCompletedEventArgs> UpdateRouteCompleted;
        #endregion
        #region DeleteRouteAsync
        /// <summary>
        /// Starts the delete for one route by ID. Like the other methods here, it returns before
        /// the service has acted on the request.
        /// </summary>
        public void DeleteRouteAsync(Guid extRouteID)
        {
            try
            {
                webServices.DeleteRouteAsync(extRouteID);
            }
            catch (Exception e)
            {
                log.Error("DeleteRouteAsync() EXCEPTION", e);
                throw e;
            }

        }
        #endregion
        #endregion
    }
}
