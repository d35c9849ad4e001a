// Stand-in for the server's position-archive area of WebUIServices: a vehicle's device states
// over an interval or a day (the rides-book map and the traces ask for them), answered from the
// stored positions (ServerData.Positions) and turned into the device type's
// WatchedDeviceStateArchive. Each call is answered at once, so the request IDs to cancel name
// nothing still running here.
using System;
using System.Linq;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        /// <summary>The vehicle's states from extDataBegin to extDataEnd (both included), oldest first.</summary>
        public WatchedDeviceStateArchive[] GetDeviceStatesArchive(Guid extDeviceID, DateTime extDataBegin, DateTime extDataEnd, Guid extRequestID, Guid[] extRequestIDsForCancel)
        {
            lock (Data.SyncRoot)
            {
                WatchedDevice device = RequireDevice(RequireUser(), extDeviceID);
                return Archive(device, Utc(extDataBegin), Utc(extDataEnd), true);
            }
        }

        /// <summary>
        /// The vehicle's positions of the day as the GSM base stations placed it: the stored fixes
        /// of that day, marked as not coming from GPS.
        /// </summary>
        public WatchedDeviceStateArchive[] GetDeviceStatesArchiveByBaseStationForDate(Guid extDeviceID, DateTime extDate, Guid extRequestID, Guid[] extRequestIDsForCancel)
        {
            lock (Data.SyncRoot)
            {
                WatchedDevice device = RequireDevice(RequireUser(UserPermision.ViewRidesBook), extDeviceID);
                DateTime day = Utc(extDate).Date;
                return Archive(device, day, day.AddDays(1).AddTicks(-1), false);
            }
        }

        static DateTime Utc(DateTime time)
        {
            return time.Kind == DateTimeKind.Local ? time.ToUniversalTime() : DateTime.SpecifyKind(time, DateTimeKind.Utc);
        }

        static WatchedDeviceStateArchive[] Archive(WatchedDevice device, DateTime begin, DateTime end, bool gps)
        {
            return Data.Positions
                .Where(p => p.DeviceID == device.ID && p.TimeGMT >= begin && p.TimeGMT <= end)
                .OrderBy(p => p.TimeGMT)
                .Select(p => ToArchive(device, p, gps))
                .Where(s => s != null)
                .ToArray();
        }

        /// <summary>One stored fix as the archived state of the vehicle's device type (null for a type without positions).</summary>
        static WatchedDeviceStateArchive ToArchive(WatchedDevice device, PositionRecord p, bool gps)
        {
            WatchedDeviceStateArchive state;
            if (device is SXMWatchedDevice)
                state = new SXMWatchedDeviceStateArchive { GPSTime = p.TimeGMT, LatitudeMs = p.LatitudeMs, LongitudeMs = p.LongitudeMs, SpeedKmPerH = p.SpeedKmH, Azimuth = p.Azimuth, In1Active = p.IgnitionOn, UnitState_GSPAccess = gps, UnitState_IsPosition = true };
            else if (device is LevelWatchedDevice)
            {
                var level = new LevelWatchedDeviceStateArchive();
                level.GPSPosition = new LevelGPSposition { GPSTime = p.TimeGMT, LatitudeMs = p.LatitudeMs, LongitudeMs = p.LongitudeMs, SpeedKmPerH = p.SpeedKmH, Azimuth = p.Azimuth, GPSAccess = gps, PositionValid = true };
                level.Inputs.In1Active = p.IgnitionOn;
                state = level;
            }
            else if (device is CytedorWatchedDevice)
                state = new CytedorWatchedDeviceStateArchive(p.TimeGMT) { MsgTime = p.TimeGMT, GPSTime = p.TimeGMT, LatitudeMs = p.LatitudeMs, LongitudeMs = p.LongitudeMs, SpeedKmH = p.SpeedKmH, Azimuth = p.Azimuth, In1Active = p.IgnitionOn, GPSAccess = gps, IsPosition = true };
            else if (device is UniversalWatchedDevice)
            {
                var universal = new UniversalWatchedDeviceStateArchive(device.DeviceType, p.TimeGMT) { MessageTime = p.TimeGMT };
                universal.Position = new UniversalDevicePosition { ValueTime = p.TimeGMT, GPSAccess = gps, LatitudeMs = p.LatitudeMs, LongitudeMs = p.LongitudeMs, AzimuthSt = p.Azimuth };
                universal.SpeedKmH = new UniversalDeviceOptionalInt32Value { ValueTime = p.TimeGMT, Value = p.SpeedKmH };
                universal.IO.IgnitionActive = p.IgnitionOn;
                state = universal;
            }
            else if (device is KKMWatchedDevice)
            {
                var kkm = new KKMWatchedDeviceStateArchive(p.TimeGMT);
                kkm.Position = new KKMGPSPosition { GPSTime = p.TimeGMT, LatitudeMs = p.LatitudeMs, LongitudeMs = p.LongitudeMs, Azimuth = p.Azimuth, GPSAccess = gps, PositionFromVehicle = true };
                kkm.SpeedKmH = new KKMOptionalInt32Value { ValueTime = p.TimeGMT, Value = p.SpeedKmH };
                kkm.StateInfo.StateTime = p.TimeGMT;
                kkm.StateInfo.IgnitionOn = p.IgnitionOn;
                state = kkm;
            }
            else
                return null;
            state.ID = Guid.NewGuid();
            state.DeviceID = device.ID;
            state.StateTime = p.TimeGMT;
            state.DeviceType = device.DeviceType;
            return state;
        }
    }
}
