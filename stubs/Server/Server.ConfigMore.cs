// Stand-in for the server's operations behind the config page's other tabs (WebUIServices): the
// user's service appointments, automatic exports (each run writes a plain-text file of what it
// exported into ServerData.ExportedFiles, handed out by Download.ashx?cmd=daef), guarded routes
// (changes pushed as GuardedRouteChanged / AllGuardedRoutesForUser) and custom place names
// (changes pushed as CustomPlaceNameDefinitionChanged / ...Deleted).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        static readonly UserPermision[] RouteWritePermissions = { UserPermision.UpdateGuardedRoute, UserPermision.CreateGuardedRoute, UserPermision.EDIT_ROUTE, UserPermision.CanEditOwnRoutes };
        static readonly UserPermision[] PlaceNamePermissions = { UserPermision.CustomPlaceNameDefinitionsManagement, UserPermision.SpatialPositionsDefinition };

        // ---- service appointments ----

        /// <summary>The user's appointment of the ID on one of its vehicles; else a GeneralFault.</summary>
        static ReportedAppointment RequireAppointment(WebUser user, Guid id)
        {
            ReportedAppointment a = Data.ReportedAppointments.FirstOrDefault(x => x.ID == id && x.UserID == user.ID);
            if (a == null || !Data.UserSeesDevice(user, a.DeviceID))
                throw Fault("The service appointment does not exist.");
            return a;
        }

        public ReportedAppointment GetReportedAppointment(Guid extAppointmentId)
        {
            lock (Data.SyncRoot)
                return RequireAppointment(RequireUser(AppointmentPermissions), extAppointmentId);
        }

        public void CreateNewReportedAppointment(ReportedAppointment extNewAppointment)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(AppointmentPermissions);
                RequireDevice(user, extNewAppointment.DeviceID);
                extNewAppointment.ID = Guid.NewGuid();
                extNewAppointment.UserID = user.ID;
                extNewAppointment.ObjectVersion = DateTime.UtcNow;
                Data.ReportedAppointments.Add(extNewAppointment);
            }
        }

        public void UpdateReportedAppointment(ReportedAppointment extAppointment)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(AppointmentPermissions);
                ReportedAppointment old = RequireAppointment(user, extAppointment.ID);
                RequireDevice(user, extAppointment.DeviceID);
                extAppointment.UserID = user.ID;
                extAppointment.ObjectVersion = DateTime.UtcNow;
                Data.ReportedAppointments[Data.ReportedAppointments.IndexOf(old)] = extAppointment;
            }
        }

        public void DeleteReportedAppointment(Guid extAppointmentId)
        {
            lock (Data.SyncRoot)
                Data.ReportedAppointments.Remove(RequireAppointment(RequireUser(AppointmentPermissions), extAppointmentId));
        }

        /// <summary>The user saw the "appointment passed" notice today.</summary>
        public void UpdateReportedAppointmentUserNoticeDateGMT()
        {
            WebUser user;
            lock (Data.SyncRoot)
            {
                user = RequireUser(AppointmentPermissions);
                user.ReportedAppointmentUserNoticeDateGMT = DateTime.UtcNow;
                user.ObjectVersion = DateTime.UtcNow;
            }
            PushUserChanged(user);
        }

        // ---- automatic exports ----

        static AutomaticExportItem RequireExportItem(WebUser user, Guid id)
        {
            AutomaticExportItem item = Data.AutomaticExportItems.FirstOrDefault(i => i.ID == id && i.UserID == user.ID);
            if (item == null)
                throw Fault("The automatic export does not exist.");
            return item;
        }

        static void CheckExportItem(WebUser user, AutomaticExportItem item)
        {
            if (item.DeviceIDs == null || item.DeviceIDs.Count == 0)
                throw Fault("The automatic export has no vehicle.");
            foreach (Guid id in item.DeviceIDs)
                RequireDevice(user, id);
        }

        public void AddAutomaticExportItem(AutomaticExportItem extNewItem)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(AutomaticExportPermissions);
                CheckExportItem(user, extNewItem);
                extNewItem.ID = Guid.NewGuid();
                extNewItem.UserID = user.ID;
                extNewItem.ObjectVersion = DateTime.UtcNow;
                Data.AutomaticExportItems.Add(extNewItem);
                RunAutomaticExport(extNewItem, DateTime.UtcNow);
            }
        }

        public AutomaticExportItem GetAutomaticExportItem(Guid extItemID)
        {
            lock (Data.SyncRoot)
                return RequireExportItem(RequireUser(AutomaticExportPermissions), extItemID);
        }

        public void UpdateAutomaticExportItem(AutomaticExportItem extItem)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(AutomaticExportPermissions);
                AutomaticExportItem old = RequireExportItem(user, extItem.ID);
                CheckExportItem(user, extItem);
                extItem.UserID = user.ID;
                extItem.ObjectVersion = DateTime.UtcNow;
                Data.AutomaticExportItems[Data.AutomaticExportItems.IndexOf(old)] = extItem;
            }
        }

        public void DeleteAutomaticExportItem(Guid extItemID)
        {
            lock (Data.SyncRoot)
                Data.AutomaticExportItems.Remove(RequireExportItem(RequireUser(AutomaticExportPermissions), extItemID));
        }

        /// <summary>The user has seen the notice about files exported until this time.</summary>
        public void UpdateNewAutoExportedDataForDownloadReminderTimeGMT(DateTime extLastAutoExportedDataForDownloadReminderTimeGMT)
        {
            WebUser user;
            lock (Data.SyncRoot)
            {
                user = RequireUser(AutomaticExportPermissions);
                user.NewAutoExportedDataForDownloadReminderTimeGMT = extLastAutoExportedDataForDownloadReminderTimeGMT.ToUniversalTime();
                user.ObjectVersion = DateTime.UtcNow;
            }
            PushUserChanged(user);
        }

        /// <summary>
        /// One run of the automatic export: a plain-text file of the rides of its vehicles since
        /// its last run, for the user's downloads. Call inside lock (Data.SyncRoot).
        /// </summary>
        public static ExportedFile RunAutomaticExport(AutomaticExportItem item, DateTime nowUtc)
        {
            var text = new StringBuilder();
            text.AppendLine(item.ItemDescription + " (" + item.DataType + ", " + item.ExportFormat + ")");
            foreach (Guid deviceID in item.DeviceIDs)
            {
                WatchedDevice device = Data.FindDevice(deviceID);
                text.AppendLine(device != null ? device.Config.RegNo + " " + device.Config.Description : deviceID.ToString());
                foreach (RidesBookRide ride in Data.Rides.Where(r => r.DeviceID == deviceID && r.BeginTime >= item.LastExportedData_EndTime && r.BeginTime < nowUtc).OrderBy(r => r.BeginTime))
                    text.AppendLine(string.Format("{0:u}\t{1:u}\t{2}\t{3}\t{4} km", ride.BeginTime, ride.EndTime, ride.BeginPlace, ride.EndPlace, ride.KmLength));
            }
            item.LastExportedData_EndTime = nowUtc;
            var file = new ExportedFile
            {
                FileName = "autoexport_" + item.ID.ToString("N").Substring(0, 8) + "_" + nowUtc.ToString("yyyyMMddHHmmss") + ".txt",
                UserID = item.UserID,
                Automatic = true,
                ExportTime = nowUtc,
                ContentType = "text/plain",
                Data = Encoding.UTF8.GetBytes(text.ToString()),
            };
            Data.ExportedFiles.Add(file);
            return file;
        }

        // ---- guarded routes ----

        /// <summary>The route of the ID that the user owns; else a GeneralFault.</summary>
        static GuardedRouteData RequireOwnRoute(WebUser user, Guid id)
        {
            GuardedRouteData route = Data.Routes.FirstOrDefault(r => r.ID == id && r.UserID == user.ID);
            if (route == null)
                throw Fault("The route does not exist.");
            return route;
        }

        static void CheckRoute(GuardedRouteData route)
        {
            if (route == null || string.IsNullOrWhiteSpace(route.Description) || route.RouteDefinitionPoints == null || route.RouteDefinitionPoints.Count < 2)
                throw Fault("The route needs a description and at least two points.");
        }

        /// <summary>The owner and the users below it who see its routes (ShareRoutes up the chain).</summary>
        static IEnumerable<Guid> RouteViewers(Guid ownerID)
        {
            WebUser owner = Data.FindUser(ownerID);
            if (owner == null)
                return new[] { ownerID };
            return new[] { owner }.Concat(Data.SubordinateUsers(owner))
                .Where(u => Data.OwnedAndSharedRoutesOf(u).Any(r => r.UserID == ownerID) || u == owner)
                .Select(u => u.ID).ToList();
        }

        /// <summary>Pushes each viewer its whole route list (AllGuardedRoutesForUser), this session included.</summary>
        void PushAllRoutes(Guid ownerID)
        {
            foreach (Guid viewer in RouteViewers(ownerID))
            {
                GuardedRouteData[] routes = Data.OwnedAndSharedRoutesOf(Data.FindUser(viewer)).ToArray();
                foreach (ServerSession s in ServerSession.OpenSessions.Where(s => s.UserID == viewer))
                    s.Push(cb => cb.AllGuardedRoutesForUser(routes));
            }
        }

        public GuardedRouteData[] CreateRoutesAndGetAllRoutesForUser(GuardedRouteData[] extNewRoutes)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(RouteWritePermissions);
                foreach (GuardedRouteData route in extNewRoutes ?? new GuardedRouteData[0])
                    CheckRoute(route);
                foreach (GuardedRouteData route in extNewRoutes ?? new GuardedRouteData[0])
                {
                    route.ID = Guid.NewGuid();
                    route.UserID = user.ID;
                    route.ObjectVersion = DateTime.UtcNow;
                    Data.Routes.Add(route);
                }
                PushAllRoutes(user.ID);
                return Data.OwnedAndSharedRoutesOf(user).ToArray();
            }
        }

        public GuardedRouteData ReadRoute(Guid extRouteID)
        {
            lock (Data.SyncRoot)
            {
                GuardedRouteData route = Data.OwnedAndSharedRoutesOf(RequireUser(RouteReadPermissions)).FirstOrDefault(r => r.ID == extRouteID);
                if (route == null)
                    throw Fault("The route does not exist.");
                return route;
            }
        }

        public GuardedRouteData UpdateRoute(GuardedRouteData extRoute)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(RouteWritePermissions);
                GuardedRouteData old = RequireOwnRoute(user, extRoute.ID);
                CheckRoute(extRoute);
                extRoute.UserID = user.ID;
                extRoute.ObjectVersion = DateTime.UtcNow;
                Data.Routes[Data.Routes.IndexOf(old)] = extRoute;
                ServerSession.PushToUsers(RouteViewers(user.ID), cb => cb.GuardedRouteChanged(extRoute), Session);
                return extRoute;
            }
        }

        public Guid DeleteRoute(Guid extRouteID)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(RouteWritePermissions);
                List<Guid> viewers = RouteViewers(user.ID).ToList();
                Data.Routes.Remove(RequireOwnRoute(user, extRouteID));
                foreach (Guid viewer in viewers)
                {
                    GuardedRouteData[] routes = Data.OwnedAndSharedRoutesOf(Data.FindUser(viewer)).ToArray();
                    ServerSession.PushToUsers(new[] { viewer }, cb => cb.AllGuardedRoutesForUser(routes), Session);
                }
                return extRouteID;
            }
        }

        // ---- custom place names ----

        static CustomPlaceNameDefinition RequirePlaceName(WebUser user, Guid id)
        {
            CustomPlaceNameDefinition def = Data.CustomPlaceNameDefinitions.FirstOrDefault(d => d.ID == id && d.UserID == user.ID);
            if (def == null)
                throw Fault("The place name does not exist.");
            return def;
        }

        static void CheckPlaceName(CustomPlaceNameDefinition def)
        {
            if (def == null || string.IsNullOrWhiteSpace(def.PlaceName) || def.RadiusM < 0)
                throw Fault("The place name needs a name.");
        }

        public CustomPlaceNameDefinition[] ReadCustomPlaceNameDefinitions()
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(PlaceNamePermissions);
                return Data.CustomPlaceNameDefinitions.Where(d => d.UserID == user.ID).ToArray();
            }
        }

        public CustomPlaceNameDefinition CreateCustomPlaceNameDefinition(CustomPlaceNameDefinition extPlaceNameDefinition)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(PlaceNamePermissions);
                CheckPlaceName(extPlaceNameDefinition);
                extPlaceNameDefinition.ID = Guid.NewGuid();
                extPlaceNameDefinition.UserID = user.ID;
                extPlaceNameDefinition.ObjectVersion = DateTime.UtcNow;
                Data.CustomPlaceNameDefinitions.Add(extPlaceNameDefinition);
                ServerSession.PushToUsers(new[] { user.ID }, cb => cb.CustomPlaceNameDefinitionChanged(extPlaceNameDefinition), Session);
                return extPlaceNameDefinition;
            }
        }

        public CustomPlaceNameDefinition UpdateCustomPlaceNameDefinition(CustomPlaceNameDefinition extPlaceNameDefinition)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(PlaceNamePermissions);
                CustomPlaceNameDefinition old = RequirePlaceName(user, extPlaceNameDefinition.ID);
                CheckPlaceName(extPlaceNameDefinition);
                extPlaceNameDefinition.UserID = user.ID;
                extPlaceNameDefinition.ObjectVersion = DateTime.UtcNow;
                Data.CustomPlaceNameDefinitions[Data.CustomPlaceNameDefinitions.IndexOf(old)] = extPlaceNameDefinition;
                ServerSession.PushToUsers(new[] { user.ID }, cb => cb.CustomPlaceNameDefinitionChanged(extPlaceNameDefinition), Session);
                return extPlaceNameDefinition;
            }
        }

        public void DeleteCustomPlaceNameDefinition(Guid extPlaceNameDefinitionID)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(PlaceNamePermissions);
                CustomPlaceNameDefinition old = RequirePlaceName(user, extPlaceNameDefinitionID);
                Data.CustomPlaceNameDefinitions.Remove(old);
                // This session removes the circle itself (onCustomPlaceNameDefinitionDeleted ignores an unknown ID).
                ServerSession.PushToUsers(new[] { user.ID }, cb => cb.CustomPlaceNameDefinitionDeleted(old));
            }
        }
    }
}
