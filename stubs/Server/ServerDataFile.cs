// Stand-in for the server's database load: reads ServerData.json (beside this assembly) into the
// client's own business types (WebUser, the WatchedDevice of each device type with its config,
// state and extended config, RidesBookDriver, GuardedRouteData, RidesBookRide, ReportedAppointment,
// AutomaticExportItem) and a few small records; a missing list is an empty table. A vehicle is written as { "DeviceType", "ID", "Config", "State", "ExtendedConfig" },
// each part in the shape of that device type's own class; a user as { "Password", "User" }.
using System;
using System.Collections.Generic;
using System.IO;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ixrazo.Server.StandIn
{
    public static class ServerDataFile
    {
        public const string FILE_NAME = "ServerData.json";

        /// <summary>ServerData.json beside this assembly (it is copied to the output directory).</summary>
        public static string DefaultPath
        {
            get
            {
                string dir = Path.GetDirectoryName(typeof(ServerDataFile).Assembly.Location);
                string path = Path.Combine(string.IsNullOrEmpty(dir) ? AppContext.BaseDirectory : dir, FILE_NAME);
                return File.Exists(path) ? path : Path.Combine(AppContext.BaseDirectory, FILE_NAME);
            }
        }

        public static ServerData Load(string path)
        {
            JObject root = JObject.Parse(File.ReadAllText(path));
            JsonSerializer serializer = JsonSerializer.Create(new JsonSerializerSettings
            {
                MissingMemberHandling = MissingMemberHandling.Error,
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            });
            DateTime loaded = DateTime.UtcNow;
            var data = new ServerData();

            JToken version = root["ClientVersion"];
            data.ClientVersion = version != null && version.Type == JTokenType.Object ? version.ToObject<VersionInfo>(serializer) : ServedClientVersion();

            foreach (JObject item in Items(root, "Users"))
            {
                var user = new WebUser();
                Populate(serializer, item["User"], user);
                user.ObjectVersion = loaded;
                data.Accounts.Add(new ServerAccount(user, (string)item["Password"]));
            }

            foreach (JObject item in Items(root, "Devices"))
            {
                var type = (WatchedDeviceType)Enum.Parse(typeof(WatchedDeviceType), (string)item["DeviceType"], true);
                Guid id = Guid.Parse((string)item["ID"]);
                WatchedDevice device = NewDevice(type);
                WatchedDeviceExtendedConfig extended = NewExtendedConfig(type, id);
                Populate(serializer, item["Config"], device.Config);
                Populate(serializer, item["State"], device.State);
                Populate(serializer, item["ExtendedConfig"], extended);
                device.ID = id;
                device.Config.ID = id;
                device.State.ID = id;
                device.DeviceType = type;
                device.ObjectVersion = loaded;
                device.Config.ObjectVersion = loaded;
                extended.ID = id;
                extended.DeviceID = id;
                extended.ObjectVersion = loaded;
                data.Devices.Add(device);
                data.ExtendedConfigs.Add(extended);
            }

            data.Drivers.AddRange(List<RidesBookDriver>(serializer, root, "Drivers", loaded));
            data.Routes.AddRange(List<GuardedRouteData>(serializer, root, "Routes", loaded));
            data.Rides.AddRange(List<RidesBookRide>(serializer, root, "Rides", loaded));
            data.ReportedAppointments.AddRange(List<ReportedAppointment>(serializer, root, "ReportedAppointments", loaded));
            data.AutomaticExportItems.AddRange(List<AutomaticExportItem>(serializer, root, "AutomaticExportItems", loaded));
            data.SentSMSRecords.AddRange(List<SentSMSRecord>(serializer, root, "SentSMSRecords", loaded));
            data.PaymentCards.AddRange(List<PaymentCard>(serializer, root, "PaymentCards", loaded));
            foreach (JObject item in Items(root, "Positions"))
                data.Positions.Add(item.ToObject<PositionRecord>(serializer));
            data.Positions.Sort((a, b) => a.TimeGMT.CompareTo(b.TimeGMT));
            return data;
        }

        /// <summary>The version of the client beside the server: the view model assembly's.</summary>
        public static VersionInfo ServedClientVersion()
        {
            Version v = typeof(WebUIServices).Assembly.GetName().Version ?? new Version(1, 0, 0, 0);
            return new VersionInfo { Major = v.Major, Minor = v.Minor, Build = Math.Max(0, v.Build), Revision = Math.Max(0, v.Revision) };
        }

        /// <summary>The vehicle class of the device type (the client knows SXM, Level, Cytedor, KKM and Universal ones).</summary>
        public static WatchedDevice NewDevice(WatchedDeviceType type)
        {
            switch (type)
            {
                case WatchedDeviceType.SXMxx: return new SXMWatchedDevice();
                case WatchedDeviceType.LevelGC_072: return new LevelWatchedDevice();
                case WatchedDeviceType.Cytedor: return new CytedorWatchedDevice();
                case WatchedDeviceType.KKMicro: return new KKMWatchedDevice();
                default: return new UniversalWatchedDevice(type);
            }
        }

        public static WatchedDeviceExtendedConfig NewExtendedConfig(WatchedDeviceType type, Guid deviceID)
        {
            switch (type)
            {
                case WatchedDeviceType.SXMxx: return new SXMWatchedDeviceExtendedConfig(deviceID);
                case WatchedDeviceType.LevelGC_072: return new LevelWatchedDeviceExtendedConfig(deviceID);
                case WatchedDeviceType.Cytedor: return new CytedorWatchedDeviceExtendedConfig(deviceID);
                case WatchedDeviceType.KKMicro: return new KKMWatchedDeviceExtendedConfig(deviceID);
                default: return new UniversalWatchedDeviceExtendedConfig(deviceID, type);
            }
        }

        static IEnumerable<JObject> Items(JObject root, string name)
        {
            var array = root[name] as JArray;
            if (array == null)
                yield break;
            foreach (JToken item in array)
                yield return (JObject)item;
        }

        static IEnumerable<T> List<T>(JsonSerializer serializer, JObject root, string name, DateTime loaded) where T : VersionedBusinessObjectBase, new()
        {
            foreach (JObject item in Items(root, name))
            {
                var value = new T();
                Populate(serializer, item, value);
                value.ObjectVersion = loaded;
                yield return value;
            }
        }

        static void Populate(JsonSerializer serializer, JToken json, object target)
        {
            if (json == null || json.Type != JTokenType.Object)
                return;
            using (JsonReader reader = json.CreateReader())
                serializer.Populate(reader, target);
        }
    }
}
