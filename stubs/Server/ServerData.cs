// Stand-in for the server's database: the in-memory data that the server stand-in answers from
// and changes (users with their passwords, vehicles with configs, extended configs and states,
// drivers, guarded routes, positions, rides, service appointments, automatic exports, payment cards, exported
// files). Read from ServerData.json
// (ServerDataFile); every access from the server takes SyncRoot.
using System;
using System.Collections.Generic;
using System.Linq;

using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Server.StandIn
{
    public sealed class ServerData
    {
        public ServerData()
        {
            SyncRoot = new object();
            Accounts = new List<ServerAccount>();
            Devices = new List<WatchedDevice>();
            ExtendedConfigs = new List<WatchedDeviceExtendedConfig>();
            Drivers = new List<RidesBookDriver>();
            Routes = new List<GuardedRouteData>();
            Positions = new List<PositionRecord>();
            Rides = new List<RidesBookRide>();
            ReportedAppointments = new List<ReportedAppointment>();
            AutomaticExportItems = new List<AutomaticExportItem>();
            ExportedFiles = new List<ExportedFile>();
            CustomPlaceNameDefinitions = new List<CustomPlaceNameDefinition>();
            Mileages = new List<RidesBookDeviceMileage>();
            AccountingReceipts = new List<RidesBookDeviceAccountingReceipt>();
            MonthlyFuelTankRests = new List<RidesBookDeviceMonthlyFuelTankRest>();
            UploadedFiles = new Dictionary<string, byte[]>();
            SentSMSRecords = new List<SentSMSRecord>();
            PaymentCards = new List<PaymentCard>();
        }

        /// <summary>Taken by the server around every read and write of the data.</summary>
        public object SyncRoot { get; private set; }

        /// <summary>The version of the client that the server offers (IWebUIServicesFree.GetVersion).</summary>
        public VersionInfo ClientVersion { get; set; }

        /// <summary>The web users with their passwords.</summary>
        public List<ServerAccount> Accounts { get; private set; }

        /// <summary>The vehicles (one WatchedDevice of its device type each, with config and current state).</summary>
        public List<WatchedDevice> Devices { get; private set; }

        /// <summary>One extended config per vehicle (DeviceID).</summary>
        public List<WatchedDeviceExtendedConfig> ExtendedConfigs { get; private set; }

        /// <summary>The rides-book drivers; ParentUserID is the user who owns the driver.</summary>
        public List<RidesBookDriver> Drivers { get; private set; }

        /// <summary>The guarded routes; UserID is the user who owns the route.</summary>
        public List<GuardedRouteData> Routes { get; private set; }

        /// <summary>The position archive, oldest first.</summary>
        public List<PositionRecord> Positions { get; private set; }

        /// <summary>The rides of the rides book.</summary>
        public List<RidesBookRide> Rides { get; private set; }

        /// <summary>The service appointments that users set for their vehicles (UserID, DeviceID).</summary>
        public List<ReportedAppointment> ReportedAppointments { get; private set; }

        /// <summary>The users' automatic export settings (UserID).</summary>
        public List<AutomaticExportItem> AutomaticExportItems { get; private set; }

        /// <summary>Files that exports wrote, served by Download.ashx.</summary>
        public List<ExportedFile> ExportedFiles { get; private set; }

        /// <summary>The place names that users defined on the map (UserID).</summary>
        public List<CustomPlaceNameDefinition> CustomPlaceNameDefinitions { get; private set; }

        /// <summary>The odometer readings of the rides book (DeviceID; a deleted reading is marked IsDeleted).</summary>
        public List<RidesBookDeviceMileage> Mileages { get; private set; }

        /// <summary>The accounting (fuel) receipts of the rides book (DeviceID).</summary>
        public List<RidesBookDeviceAccountingReceipt> AccountingReceipts { get; private set; }

        /// <summary>The monthly fuel-tank rests of the rides book (DeviceID, Year, Month).</summary>
        public List<RidesBookDeviceMonthlyFuelTankRest> MonthlyFuelTankRests { get; private set; }

        /// <summary>Files uploaded to the server (payment-card transactions), by the name the server gave them.</summary>
        public Dictionary<string, byte[]> UploadedFiles { get; private set; }

        /// <summary>The SMS sent for each user, one record per user and month (UserID).</summary>
        public List<SentSMSRecord> SentSMSRecords { get; private set; }

        /// <summary>The fuel payment cards; UserID is the user who owns the card (a deleted card is marked IsDeleted).</summary>
        public List<PaymentCard> PaymentCards { get; private set; }

        public IEnumerable<WebUser> Users
        {
            get { return Accounts.Select(a => a.User); }
        }

        /// <summary>The account of the user name (case-insensitive), or null.</summary>
        public ServerAccount FindAccount(string userName)
        {
            if (string.IsNullOrEmpty(userName))
                return null;
            return Accounts.FirstOrDefault(a => !a.User.IsDeleted && string.Equals(a.User.Name, userName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The account whose user name and password are these (the password exactly), or null.</summary>
        public ServerAccount Authenticate(string userName, string password)
        {
            ServerAccount account = FindAccount(userName);
            return account != null && password != null && string.Equals(account.Password, password, StringComparison.Ordinal) ? account : null;
        }

        public WebUser FindUser(Guid userID)
        {
            return Users.FirstOrDefault(u => u.ID == userID);
        }

        public WebUser FindUserByName(string userName)
        {
            ServerAccount account = FindAccount(userName);
            return account != null ? account.User : null;
        }

        public WatchedDevice FindDevice(Guid deviceID)
        {
            return Devices.FirstOrDefault(d => d.ID == deviceID);
        }

        public WatchedDeviceExtendedConfig FindExtendedConfig(Guid deviceID)
        {
            return ExtendedConfigs.FirstOrDefault(c => c.DeviceID == deviceID);
        }

        /// <summary>The user and the users above it (ParentUserID), nearest first.</summary>
        public IList<WebUser> UserAndParents(WebUser user)
        {
            var chain = new List<WebUser>();
            while (user != null && !chain.Contains(user))
            {
                chain.Add(user);
                user = user.ParentUserID != Guid.Empty ? FindUser(user.ParentUserID) : null;
            }
            return chain;
        }

        /// <summary>The users below the user (ParentUserID), at every depth.</summary>
        public IList<WebUser> SubordinateUsers(WebUser user)
        {
            var result = new List<WebUser>();
            var open = new Queue<Guid>(new[] { user.ID });
            while (open.Count > 0)
            {
                Guid parent = open.Dequeue();
                foreach (WebUser u in Users.Where(u => u.ParentUserID == parent && u.ID != user.ID && !result.Contains(u)))
                {
                    result.Add(u);
                    open.Enqueue(u.ID);
                }
            }
            return result;
        }

        /// <summary>Whether the user may see the vehicle (its DeviceIDs name it).</summary>
        public bool UserSeesDevice(WebUser user, Guid deviceID)
        {
            return user != null && user.DeviceIDs.Contains(deviceID);
        }

        /// <summary>The user's vehicles (those its DeviceIDs name), in data order.</summary>
        public IList<WatchedDevice> DevicesOf(WebUser user)
        {
            return Devices.Where(d => UserSeesDevice(user, d.ID)).ToList();
        }

        /// <summary>The drivers of the user's account: owned by the user or by a user above it.</summary>
        public IList<RidesBookDriver> DriversOf(WebUser user)
        {
            var owners = new HashSet<Guid>(UserAndParents(user).Select(u => u.ID));
            return Drivers.Where(d => !d.IsDeleted && owners.Contains(d.ParentUserID)).ToList();
        }

        /// <summary>
        /// The routes the user owns and those shared with it: the routes of a user above it that
        /// shares its routes (ShareRoutes).
        /// </summary>
        public IList<GuardedRouteData> OwnedAndSharedRoutesOf(WebUser user)
        {
            var owners = new HashSet<Guid>(UserAndParents(user).Where(u => u == user || u.ShareRoutes).Select(u => u.ID));
            return Routes.Where(r => owners.Contains(r.UserID)).ToList();
        }
    }
}
