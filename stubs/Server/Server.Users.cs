// Stand-in for the server's users-and-drivers area of WebUIServices (the configuration tab's common
// part): the calling user's sub-users (read, add, update, delete, set password), the user's own
// password, the SMS sent for a user, the overview of the users' vehicles (a file for Download.ashx)
// and the drivers of the user and its sub-users (read, add, update, delete). Writes change the data;
// a changed user who is logged in gets WebUserChanged.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        /// <summary>
        /// Manages the calling user's sub-users, its own password, its sent-SMS records, a CSV
        /// overview of the vehicles of the caller and its sub-users, and the drivers that the
        /// caller and its sub-users own, all against the shared Data store. Each public method
        /// works under the Data.SyncRoot lock. It gets the caller through RequireUser, with the
        /// user-manager or driver-manager permission set where one is given, and then checks the
        /// target through RequireSubordinate, RequireOwnDevices, RequireOwnDriver or
        /// RequireFreeCard, each of which throws a fault instead of returning null. Deleting only
        /// sets IsDeleted and ObjectVersion; because RequireFreeCard skips deleted drivers, a
        /// deleted driver's card id can be given again. UpdateUser replaces only the
        /// DialogManagedPermissions rights and keeps the user's other rights. UpdateUser and
        /// DeleteUser collect the changed users inside the lock and push WebUserChanged only after
        /// leaving it.
        /// </summary>
        static readonly UserPermision[] UserManagerPermissions = { UserPermision.UPO_USER_MANAGER, UserPermision.CanWriteWebAccessUsers, UserPermision.WebUserEdit };
        static readonly UserPermision[] DriverManagerPermissions = { UserPermision.UPO_DRIVER_MANAGER, UserPermision.CanCreateDriver, UserPermision.RidesBookDriversEdit };

        /// <summary>
        /// The rights that the client's user-edit dialog shows and sends (its DefaultAvailablePermisions):
        /// UpdateUser replaces these and keeps the user's other rights.
        /// </summary>
        static readonly UserPermision[] DialogManagedPermissions = { UserPermision.SelectDevice, UserPermision.ViewCurentDevicePosition, UserPermision.DsplaySatelite, UserPermision.DeviceLastPositionDataExport,
            UserPermision.DeviceRouteDataExport, UserPermision.AlarmMessages, UserPermision.DetailDataTracking, UserPermision.DeviceTrackingSMS, UserPermision.DeviceRemoteControlSMS, UserPermision.RemoveDeviceFromDB,
            UserPermision.DeviceCounters, UserPermision.AddEditDelete, UserPermision.DeviceRoutes, UserPermision.DeviceCurrentConfiguration,
            UserPermision.DeviceInformation, UserPermision.DeviceEvents, UserPermision.DeviceAlarms, UserPermision.DeviceTechnicalInformation, UserPermision.DeviceLog,
            UserPermision.DeviceServerCommands, UserPermision.DeviceScheduledServerCommands, UserPermision.DeviceServerCommandsLog, UserPermision.DeviceTsm, UserPermision.DeviceSensorsSettings, UserPermision.EditCurrentDevicePosition, UserPermision.DeviceSettlementSettings,
            UserPermision.ImagesList, UserPermision.VideoList, UserPermision.AllGeneralGraphs, UserPermision.DeviceAlarmsSummaryReport, UserPermision.DeviceDateRangeReport,
            UserPermision.DeviceEventsSummaryReport, UserPermision.DeviceTechnicalInformationReport, UserPermision.DeviceMovementReport, UserPermision.AdministratePersistence, UserPermision.AdministrateRAM,
            UserPermision.SelectPhotoSnapshot, UserPermision.TakePhotoSnapshot, UserPermision.Chat, UserPermision.DetailDataTrackingSecond, UserPermision.TripsReport, UserPermision.DevicePersonalMessages,
            UserPermision.MarkUserAsDemo, UserPermision.ShareRoutesToSelf, UserPermision.ShareRoutesForAll, UserPermision.ChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit };

        /// <summary>Fictitious driver card ids are given from this number up.</summary>
        public const long FictiousDriverCardIDBase = 0x0F00000000000001;

        public WebUser[] GetSubordinateUsers()
        {
            lock (Data.SyncRoot)
                return Data.SubordinateUsers(RequireUser(UserManagerPermissions)).Where(u => !u.IsDeleted).ToArray();
        }

        public WebUser GetSubordinateUser(Guid extUserID)
        {
            lock (Data.SyncRoot)
                return RequireSubordinate(RequireUser(UserManagerPermissions), extUserID);
        }

        /// <summary>Adds the user below the parent (the caller or one of its sub-users) with the password; a fault when the name is taken.</summary>
        public bool AddUser(Guid extParetnUserId, WebUser extUser, string extUserPassword)
        {
            lock (Data.SyncRoot)
            {
                WebUser caller = RequireUser(UserManagerPermissions);
                if (extUser == null || string.IsNullOrWhiteSpace(extUser.Name))
                    throw Fault("The user needs a name.");
                if (string.IsNullOrEmpty(extUserPassword))
                    throw Fault("The user needs a password.");
                if (extParetnUserId != caller.ID)
                    RequireSubordinate(caller, extParetnUserId);
                RequireOwnDevices(caller, extUser.DeviceIDs);
                if (Data.FindAccount(extUser.Name.Trim()) != null)
                    throw Fault("The user name is taken.");
                extUser.Name = extUser.Name.Trim();
                extUser.ID = Guid.NewGuid();
                extUser.ParentUserID = extParetnUserId;
                extUser.IsDeleted = false;
                extUser.ObjectVersion = DateTime.UtcNow;
                Data.Accounts.Add(new ServerAccount(extUser, extUserPassword));
                return true;
            }
        }

        /// <summary>Stores what the edit dialog changes: name, rights (those it manages), vehicles, validity window, bad-payer, demo and route-sharing flags, SMS limit.</summary>
        public void UpdateUser(Guid extParentUserID, WebUser extUser)
        {
            WebUser user;
            lock (Data.SyncRoot)
            {
                WebUser caller = RequireUser(UserManagerPermissions);
                if (extUser == null || string.IsNullOrWhiteSpace(extUser.Name))
                    throw Fault("The user needs a name.");
                user = RequireSubordinate(caller, extUser.ID);
                RequireOwnDevices(caller, extUser.DeviceIDs);
                ServerAccount other = Data.FindAccount(extUser.Name.Trim());
                if (other != null && other.User != user)
                    throw Fault("The user name is taken.");
                user.Name = extUser.Name.Trim();
                user.Permisions = user.Permisions.Where(p => !DialogManagedPermissions.Contains(p)).Union(extUser.Permisions).ToList();
                user.DeviceIDs = new List<Guid>(extUser.DeviceIDs);
                user.TimeValidityLimitation = extUser.TimeValidityLimitation;
                user.TimeValidityLimitationBegin = extUser.TimeValidityLimitationBegin;
                user.TimeValidityLimitationEnd = extUser.TimeValidityLimitationEnd;
                user.IsBadPayer = extUser.IsBadPayer;
                user.IsDemo = extUser.IsDemo;
                user.ShareRoutes = extUser.ShareRoutes;
                user.ExternalSystemIntegrationBatchSendSMSmonthlyLimit = extUser.ExternalSystemIntegrationBatchSendSMSmonthlyLimit;
                user.ExternalSystemIntegrationOneSmsPrice = extUser.ExternalSystemIntegrationOneSmsPrice;
                user.ObjectVersion = DateTime.UtcNow;
            }
            ServerSession.PushToUsers(new[] { user.ID }, cb => cb.WebUserChanged(user));
        }

        /// <summary>Marks the sub-user and the users below it deleted (they can no longer log in).</summary>
        public void DeleteUser(Guid extUserId)
        {
            List<WebUser> deleted;
            lock (Data.SyncRoot)
            {
                WebUser user = RequireSubordinate(RequireUser(UserManagerPermissions), extUserId);
                deleted = new List<WebUser> { user };
                deleted.AddRange(Data.SubordinateUsers(user));
                foreach (WebUser u in deleted)
                {
                    u.IsDeleted = true;
                    u.ObjectVersion = DateTime.UtcNow;
                }
            }
            foreach (WebUser u in deleted)
            {
                WebUser d = u;
                ServerSession.PushToUsers(new[] { d.ID }, cb => cb.WebUserChanged(d));
            }
        }

        public void SetUserPassword(Guid extUserId, string extPassword)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireSubordinate(RequireUser(UserManagerPermissions), extUserId);
                if (string.IsNullOrEmpty(extPassword))
                    throw Fault("The password must not be empty.");
                Data.Accounts.First(a => a.User == user).Password = extPassword;
            }
        }

        /// <summary>The caller's own password: the old one must be the current one.</summary>
        public void ChangeUserPassword(Guid extUserId, string extOldPassword, string extNewPassword)
        {
            lock (Data.SyncRoot)
            {
                WebUser caller = RequireUser();
                if (extUserId != caller.ID)
                    throw Fault(Msg_AccessDenied);
                ServerAccount account = Data.Accounts.First(a => a.User == caller);
                if (!string.Equals(account.Password, extOldPassword, StringComparison.Ordinal))
                    throw Fault("The old password is not valid.");
                if (string.IsNullOrEmpty(extNewPassword))
                    throw Fault("The password must not be empty.");
                account.Password = extNewPassword;
            }
        }

        /// <summary>The SMS sent for the user (the caller or a sub-user), month by month.</summary>
        public SentSMSRecord[] ReadAllSentSMSRecords(Guid extUserID)
        {
            lock (Data.SyncRoot)
            {
                WebUser caller = RequireUser(UserPermision.CanReadAllSentSMSRecords);
                if (extUserID != caller.ID)
                    RequireSubordinate(caller, extUserID);
                return Data.SentSMSRecords.Where(r => r.UserID == extUserID)
                    .OrderBy(r => r.YearUTC).ThenBy(r => r.MonthUTC).ToArray();
            }
        }

        /// <summary>
        /// Writes the overview of the vehicles of the caller and its sub-users (one line per user and
        /// vehicle; a plain CSV whatever the format asked) and returns its name for Download.ashx.
        /// </summary>
        public string ExportDevicesPerUserAndSubordinatedUsers(ExportFormat extRequestedFormat)
        {
            lock (Data.SyncRoot)
            {
                WebUser caller = RequireUser(UserManagerPermissions);
                var csv = new StringBuilder("User;RegNo;Description\r\n");
                foreach (WebUser u in new[] { caller }.Concat(Data.SubordinateUsers(caller).Where(s => !s.IsDeleted)))
                    foreach (WatchedDevice d in Data.DevicesOf(u))
                        csv.Append(Csv(u.Name)).Append(';').Append(Csv(d.Config.RegNo)).Append(';').Append(Csv(d.Config.Description)).Append("\r\n");
                var file = new ExportedFile
                {
                    FileName = "DevicesPerUser_" + Guid.NewGuid().ToString("N") + ".csv",
                    UserID = caller.ID,
                    ExportTime = DateTime.UtcNow,
                    ContentType = "text/csv",
                    Data = Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(csv.ToString())).ToArray(),
                };
                Data.ExportedFiles.Add(file);
                return file.FileName;
            }
        }

        /// <summary>The drivers that the caller and its sub-users own.</summary>
        public RidesBookDriver[] GetSubordinateDrivers()
        {
            lock (Data.SyncRoot)
            {
                WebUser caller = RequireUser(DriverManagerPermissions);
                var owners = new HashSet<Guid>(Data.SubordinateUsers(caller).Select(u => u.ID)) { caller.ID };
                return Data.Drivers.Where(d => !d.IsDeleted && owners.Contains(d.ParentUserID)).ToArray();
            }
        }

        public void AddDriver(RidesBookDriver extDriver)
        {
            lock (Data.SyncRoot)
            {
                WebUser caller = RequireUser(DriverManagerPermissions);
                if (extDriver == null || string.IsNullOrWhiteSpace(extDriver.DriverName))
                    throw Fault("The driver needs a name.");
                RequireFreeCard(extDriver.DriverCardID, Guid.Empty);
                extDriver.ID = Guid.NewGuid();
                extDriver.ParentUserID = caller.ID;
                extDriver.IsDeleted = false;
                extDriver.ObjectVersion = DateTime.UtcNow;
                Data.Drivers.Add(extDriver);
            }
        }

        /// <summary>Adds a driver of the name with the next free fictitious card id.</summary>
        public void AddDriverFictiousDriverCardID(string driverName)
        {
            lock (Data.SyncRoot)
            {
                WebUser caller = RequireUser(DriverManagerPermissions);
                if (string.IsNullOrWhiteSpace(driverName))
                    throw Fault("The driver needs a name.");
                long card = FictiousDriverCardIDBase;
                while (Data.Drivers.Any(d => !d.IsDeleted && d.DriverCardID == card))
                    card++;
                Data.Drivers.Add(new RidesBookDriver(caller.ID)
                {
                    ID = Guid.NewGuid(),
                    DriverName = driverName.Trim(),
                    DriverCardID = card,
                    ObjectVersion = DateTime.UtcNow,
                });
            }
        }

        public void UpdateDriver(RidesBookDriver extDriver)
        {
            lock (Data.SyncRoot)
            {
                WebUser caller = RequireUser(DriverManagerPermissions);
                if (extDriver == null || string.IsNullOrWhiteSpace(extDriver.DriverName))
                    throw Fault("The driver needs a name.");
                RidesBookDriver driver = RequireOwnDriver(caller, extDriver.ID);
                RequireFreeCard(extDriver.DriverCardID, driver.ID);
                driver.DriverName = extDriver.DriverName;
                driver.DriverCardID = extDriver.DriverCardID;
                driver.DriverCardData = extDriver.DriverCardData;
                driver.Company = extDriver.Company;
                driver.Address = extDriver.Address;
                driver.CompanyIDNo = extDriver.CompanyIDNo;
                driver.CompanyTaxIDNo = extDriver.CompanyTaxIDNo;
                driver.Comment = extDriver.Comment;
                driver.ObjectVersion = DateTime.UtcNow;
            }
        }

        public void DeleteDriver(Guid extDriverID)
        {
            lock (Data.SyncRoot)
            {
                RidesBookDriver driver = RequireOwnDriver(RequireUser(DriverManagerPermissions), extDriverID);
                driver.IsDeleted = true;
                driver.ObjectVersion = DateTime.UtcNow;
            }
        }

        /// <summary>A (not deleted) user below the caller; else a GeneralFault.</summary>
        static WebUser RequireSubordinate(WebUser caller, Guid userID)
        {
            WebUser user = Data.SubordinateUsers(caller).FirstOrDefault(u => u.ID == userID && !u.IsDeleted);
            if (user == null)
                throw Fault(Msg_AccessDenied);
            return user;
        }

        /// <summary>A user may only be given vehicles that the caller sees.</summary>
        static void RequireOwnDevices(WebUser caller, IEnumerable<Guid> deviceIDs)
        {
            if (deviceIDs != null && deviceIDs.Any(id => !Data.UserSeesDevice(caller, id)))
                throw Fault(Msg_AccessDenied);
        }

        /// <summary>A (not deleted) driver of the caller or its sub-users; else a GeneralFault.</summary>
        static RidesBookDriver RequireOwnDriver(WebUser caller, Guid driverID)
        {
            var owners = new HashSet<Guid>(Data.SubordinateUsers(caller).Select(u => u.ID)) { caller.ID };
            RidesBookDriver driver = Data.Drivers.FirstOrDefault(d => d.ID == driverID && !d.IsDeleted && owners.Contains(d.ParentUserID));
            if (driver == null)
                throw Fault(Msg_AccessDenied);
            return driver;
        }

        /// <summary>No two drivers share a card id.</summary>
        static void RequireFreeCard(long cardID, Guid driverID)
        {
            if (Data.Drivers.Any(d => !d.IsDeleted && d.ID != driverID && d.DriverCardID == cardID))
                throw Fault("Another driver has this driver card.");
        }

        static string Csv(string value)
        {
            value = value ?? string.Empty;
            return value.IndexOfAny(new[] { ';', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
