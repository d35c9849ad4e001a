// Stand-in for the server's monitoring area of WebUIServices: the states of a vehicle's ride in
// progress and since it left its base station (the traces on the monitoring map), a request to a
// vehicle for its position, and a vehicle's route-checking settings. A vehicle's new position
// reaches the server from the vehicle; here a test hands it in with PushNewPosition, and the
// server stores it and pushes it (NewWatchedDeviceRxEvent, which carries the changed vehicle) to
// every session whose user sees the vehicle.
using System;
using System.Linq;
using System.ServiceModel.PollingDuplex;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        /// <summary>The vehicle's states since its latest ride began (ignition switched on), oldest first.</summary>
        public WatchedDeviceStateArchive[] GetDeviceStatesOfInProgressRide(Guid extDeviceId)
        {
            lock (Data.SyncRoot)
                return LatestRide(RequireDevice(RequireUser(), extDeviceId), true);
        }

        /// <summary>
        /// The vehicle's states since it left its base station (taken as the start of its latest
        /// ride), as the GSM base stations placed it; answered at once, so nothing is left to cancel.
        /// </summary>
        public WatchedDeviceStateArchive[] GetDeviceStatesArchiveAndOnLineByBaseStationLeaving(Guid extDeviceID, Guid extRequestID, Guid[] extRequestIDsForCancel)
        {
            lock (Data.SyncRoot)
                return LatestRide(RequireDevice(RequireUser(), extDeviceID), false);
        }

        /// <summary>
        /// Sends the vehicle a request for its position and returns the request; the vehicle
        /// answers with its current position (PositionRequestResponse related to the request).
        /// Only SXM vehicles take the request, and only when the user and the vehicle permit it.
        /// </summary>
        public WatchedDeviceEvent SendDevicePositionRequest(Guid extDeviceId)
        {
            WatchedDevice device;
            WatchedDeviceEvent request;
            lock (Data.SyncRoot)
            {
                device = RequireDevice(RequireUser(UserPermision.DevicePositionRequest, UserPermision.SendPositionRequest), extDeviceId);
                if (device.DeviceType != WatchedDeviceType.SXMxx
                    || (device.Config.DevicePermissionsValid && !device.Config.DevicePermissions.Contains(DevicePermisionUtil.PositionRequest)))
                    throw Fault(Msg_AccessDenied);
                request = new WatchedDeviceEvent(EventType.WebPositionRequest, device.ID, DateTime.Now) { ID = Guid.NewGuid() };
            }
            // The vehicle answers a while after the request was sent, as a real one does.
            InProcessServiceHost.Later(TimeSpan.FromMilliseconds(300), () => PushNewPosition(device.ID, null, null, null, null, EventType.PositionRequestResponse, request));
            return request;
        }

        /// <summary>Sets the vehicle's route checking; the vehicle comes back changed by DeviceChanged.</summary>
        public void ChangeDeviceRoutesConfiguration(Guid extDeviceID, GuardedRouteConfig extRoutesConfiguration)
        {
            WatchedDevice device;
            lock (Data.SyncRoot)
            {
                device = RequireDevice(RequireUser(UserPermisionUtil.GuardedRouteAdd), extDeviceID);
                if (extRoutesConfiguration == null)
                    throw Fault("No route settings given.");
                device.Config.GuardedRoute = extRoutesConfiguration;
                device.Config.ObjectVersion = DateTime.UtcNow;
                device.ObjectVersion = DateTime.UtcNow;
            }
            PushDeviceChanged(device);
        }

        /// <summary>
        /// A new position (or event) of the vehicle, as if it came from the vehicle: stored in the
        /// archive and the vehicle's state, and pushed as NewWatchedDeviceRxEvent to the sessions
        /// whose user sees the vehicle. A value left null keeps the vehicle's last one.
        /// </summary>
        public static void PushNewPosition(Guid deviceID, int? latitudeMs, int? longitudeMs, short? speedKmH, bool? ignitionOn, EventType type = EventType.AutomaticMsg, SystemEvent relatedEvent = null)
        {
            WatchedDevice device;
            WatchedDeviceRxEvent rxEvent;
            Guid[] viewers;
            lock (Data.SyncRoot)
            {
                device = Data.FindDevice(deviceID);
                if (device == null)
                    throw new ArgumentException("No vehicle " + deviceID, "deviceID");
                PositionRecord last = Data.Positions.LastOrDefault(p => p.DeviceID == deviceID);
                var record = new PositionRecord
                {
                    DeviceID = deviceID,
                    TimeGMT = DateTime.UtcNow,
                    LatitudeMs = latitudeMs ?? (last != null ? last.LatitudeMs : CurrentLatitudeMs(device)),
                    LongitudeMs = longitudeMs ?? (last != null ? last.LongitudeMs : CurrentLongitudeMs(device)),
                    SpeedKmH = speedKmH ?? (last != null ? last.SpeedKmH : (short)0),
                    IgnitionOn = ignitionOn ?? (last != null && last.IgnitionOn),
                };
                Data.Positions.Add(record);
                WatchedDeviceStateArchive state = ToArchive(device, record, true);
                SetCurrentPosition(device, state);
                device.ObjectVersion = record.TimeGMT;
                rxEvent = new WatchedDeviceRxEvent(type, deviceID, state, null, DateTime.Now) { ID = Guid.NewGuid(), RelatedEvent = relatedEvent };
                viewers = Data.Users.Where(u => Data.UserSeesDevice(u, deviceID)).Select(u => u.ID).ToArray();
            }
            ServerSession.PushToUsers(viewers, cb => cb.NewWatchedDeviceRxEvent(device, rxEvent));
        }

        /// <summary>The states of the vehicle's latest ride: from the last switch of ignition on to now.</summary>
        static WatchedDeviceStateArchive[] LatestRide(WatchedDevice device, bool gps)
        {
            PositionRecord[] positions = Data.Positions.Where(p => p.DeviceID == device.ID).OrderBy(p => p.TimeGMT).ToArray();
            int start = positions.Length;
            for (int i = positions.Length - 1; i >= 0; i--)
                if (positions[i].IgnitionOn && (i == 0 || !positions[i - 1].IgnitionOn))
                {
                    start = i;
                    break;
                }
            return positions.Skip(start).Select(p => ToArchive(device, p, gps)).Where(s => s != null).ToArray();
        }

        /// <summary>The vehicle's current state takes the position of the archived state.</summary>
        static void SetCurrentPosition(WatchedDevice device, WatchedDeviceStateArchive archived)
        {
            var sxm = device.State as SXMWatchedDeviceState;
            var sxmArchived = archived as SXMWatchedDeviceStateArchive;
            if (sxm != null && sxmArchived != null)
            {
                sxm.GPSTime = sxmArchived.GPSTime;
                sxm.LatitudeMs = sxmArchived.LatitudeMs;
                sxm.LongitudeMs = sxmArchived.LongitudeMs;
                sxm.SpeedKmPerH = sxmArchived.SpeedKmPerH;
                sxm.In1Active = sxmArchived.In1Active;
                sxm.UnitState_GSPAccess = true;
                sxm.UnitState_IsPosition = true;
            }
            var cytedor = device.State as CytedorWatchedDeviceState;
            var cytedorArchived = archived as CytedorWatchedDeviceStateArchive;
            if (cytedor != null && cytedorArchived != null)
            {
                cytedor.MsgTime = cytedorArchived.MsgTime;
                cytedor.GPSTime = cytedorArchived.GPSTime;
                cytedor.LatitudeMs = cytedorArchived.LatitudeMs;
                cytedor.LongitudeMs = cytedorArchived.LongitudeMs;
                cytedor.SpeedKmH = cytedorArchived.SpeedKmH;
                cytedor.In1Active = cytedorArchived.In1Active;
            }
            var level = device.State as LevelWatchedDeviceState;
            var levelArchived = archived as LevelWatchedDeviceStateArchive;
            if (level != null && levelArchived != null)
            {
                level.GPSPosition = levelArchived.GPSPosition;
                level.Inputs.In1Active = levelArchived.Inputs.In1Active;
            }
            var universal = device.State as UniversalWatchedDeviceState;
            var universalArchived = archived as UniversalWatchedDeviceStateArchive;
            if (universal != null && universalArchived != null)
            {
                universal.MessageTime = universalArchived.MessageTime;
                universal.Position = universalArchived.Position;
                universal.SpeedKmH = universalArchived.SpeedKmH;
                universal.IO.IgnitionActive = universalArchived.IO.IgnitionActive;
            }
            var kkm = device.State as KKMWatchedDeviceState;
            var kkmArchived = archived as KKMWatchedDeviceStateArchive;
            if (kkm != null && kkmArchived != null)
            {
                kkm.StateInfo = kkmArchived.StateInfo;
                kkm.Position = kkmArchived.Position;
                kkm.SpeedKmH = kkmArchived.SpeedKmH;
            }
        }

        static int CurrentLatitudeMs(WatchedDevice device)
        {
            var sxm = device.State as SXMWatchedDeviceState;
            var cytedor = device.State as CytedorWatchedDeviceState;
            var level = device.State as LevelWatchedDeviceState;
            var universal = device.State as UniversalWatchedDeviceState;
            var kkm = device.State as KKMWatchedDeviceState;
            return (sxm != null ? sxm.LatitudeMs : cytedor != null ? cytedor.LatitudeMs : level != null ? level.GPSPosition.LatitudeMs
                : universal != null ? universal.Position.LatitudeMs : kkm != null ? kkm.Position.LatitudeMs : null) ?? 0;
        }

        static int CurrentLongitudeMs(WatchedDevice device)
        {
            var sxm = device.State as SXMWatchedDeviceState;
            var cytedor = device.State as CytedorWatchedDeviceState;
            var level = device.State as LevelWatchedDeviceState;
            var universal = device.State as UniversalWatchedDeviceState;
            var kkm = device.State as KKMWatchedDeviceState;
            return (sxm != null ? sxm.LongitudeMs : cytedor != null ? cytedor.LongitudeMs : level != null ? level.GPSPosition.LongitudeMs
                : universal != null ? universal.Position.LongitudeMs : kkm != null ? kkm.Position.LongitudeMs : null) ?? 0;
        }
    }
}
