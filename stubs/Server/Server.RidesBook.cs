// Stand-in for the server's rides-book area of WebUIServices: a vehicle's rides, days and months
// (days and months grouped from the stored rides), its engine-counter intervals and its stays in
// each country (both read from the stored positions), the months that hold rides, odometer readings,
// fuel receipts, monthly fuel-tank rests, the reason and type of rides, exports (plain CSV text of
// the asked rows, whatever format is asked, kept in ServerData.ExportedFiles for Download.ashx),
// a ride as KML for an external map, the CAN report of a month, payment-card transaction imports
// and a guarded route made from the archived positions of rides.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel.PollingDuplex;
using System.Text;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Newtonsoft.Json;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        /// <summary>
        /// Every public method here works under the lock on Data.SyncRoot, either directly or
        /// through Export, and checks the caller with RequireUser against the permissions it
        /// accepts, and also checks the vehicle with RequireDevice wherever one is named. RidesOf
        /// returns a vehicle's rides ordered by begin time. An interval keeps the rides whose begin
        /// time, and the positions whose time, fall between its two ends inclusive, compared by
        /// ticks. Days and months are built by grouping those rides by begin date and by month
        /// through ToDay and ToMonth, while engine counters and country stays are worked out again
        /// from the positions on each call. Every export passes a row function to Export, which
        /// saves the UTF-8 CSV as an ExportedFile. Payment-card uploads add up their chunks in
        /// Data.UploadedFiles until ImportPaymentCardData removes the file.
        /// </summary>
        static readonly UserPermision[] RidesBookPermissions = { UserPermision.RidesBook, UserPermision.ViewRidesBook };

        #region rides, days, months

        /// <summary>
        /// The rides of the interval (without their lazy CAN data) with their days and months, the
        /// engine-counter intervals and the stays in each country per ride, per day and summed.
        /// Without a begin (and an end of DateTime.MinValue) the month of the vehicle's latest ride.
        /// </summary>
        public bool GetRidesBookData(Guid extDeviceId, DateTime? extIntervalBegin, DateTime extIntervalEnd,
            out RidesBookRide[] extRides, out RidesBookDay[] extDays, out RidesBookMonth[] extMonths, out RidesBookEngineCounter[] extEngineCounters,
            out RidesBookRideThroughState[] extRidesThroughState, out RidesBookRideThroughStateSum[] extRidesThroughStateSUM, out RidesBookRideThroughStatePerDay[] extRidesThroughStatePerDay)
        {
            lock (Data.SyncRoot)
            {
                WatchedDevice device = RequireDevice(RequireUser(RidesBookPermissions), extDeviceId);
                DateTime begin, end;
                if (extIntervalBegin.HasValue)
                {
                    begin = extIntervalBegin.Value;
                    end = extIntervalEnd;
                }
                else
                {
                    RidesBookRide last = RidesOf(device.ID).LastOrDefault();
                    DateTime month = last != null ? last.BeginTime : DateTime.UtcNow;
                    begin = new DateTime(month.Year, month.Month, 1);
                    end = begin.AddMonths(1).AddTicks(-1);
                }
                RidesBookRide[] rides = RidesOf(device.ID).Where(r => r.BeginTime.Ticks >= begin.Ticks && r.BeginTime.Ticks <= end.Ticks).ToArray();
                extRides = rides.Select(WithoutLazyData).ToArray();
                extDays = rides.GroupBy(r => r.BeginTime.Date).Select(g => ToDay(device.ID, g.Key, g.ToList())).ToArray();
                extMonths = rides.GroupBy(r => new DateTime(r.BeginTime.Year, r.BeginTime.Month, 1)).Select(g => ToMonth(device.ID, g.Key, g.ToList())).ToArray();
                extEngineCounters = EngineCountersOf(device, begin, end).ToArray();
                extRidesThroughState = StaysOf(device, rides).ToArray();
                extRidesThroughStatePerDay = extRidesThroughState.GroupBy(t => new { t.BeginTime.Date, t.CountryCode }).Select(g => new RidesBookRideThroughStatePerDay(device.ID)
                {
                    CountryCode = g.Key.CountryCode, BeginTime = g.First().BeginTime, EndTime = g.Last().EndTime, KmLength = g.Sum(t => t.KmLength),
                    BeginLatitudeMs = g.First().BeginLatitudeMs, BeginLongitudeMs = g.First().BeginLongitudeMs, EndLatitudeMs = g.Last().EndLatitudeMs, EndLongitudeMs = g.Last().EndLongitudeMs,
                }).ToArray();
                extRidesThroughStateSUM = extRidesThroughState.GroupBy(t => t.CountryCode).Select(g => new RidesBookRideThroughStateSum
                {
                    DeviceID = device.ID, CountryCode = g.Key, StateEntriesCount = g.Count(), KmLength = g.Sum(t => t.KmLength), TimeLength = TimeSpan.FromTicks(g.Sum(t => t.TimeLength.Ticks)),
                }).ToArray();
                return true;
            }
        }

        /// <summary>The months in which the vehicle has rides, oldest first.</summary>
        public RidesBookAvailableMonth[] GetRidesBookAvailableMonths(Guid extDeviceId)
        {
            lock (Data.SyncRoot)
            {
                WatchedDevice device = RequireDevice(RequireUser(RidesBookPermissions), extDeviceId);
                return RidesOf(device.ID)
                    .Select(r => new { r.BeginTime.Year, r.BeginTime.Month }).Distinct()
                    .Select(m => new RidesBookAvailableMonth { DeviceID = device.ID, Year = m.Year, Month = m.Month })
                    .ToArray();
            }
        }

        /// <summary>The rides of the interval with their CAN data (the stand-in's rides carry what they hold).</summary>
        public RidesBookRide[] GetRidesWithLazyData(Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd)
        {
            lock (Data.SyncRoot)
            {
                WatchedDevice device = RequireDevice(RequireUser(RidesBookPermissions), extDeviceId);
                return RidesOf(device.ID).Where(r => r.BeginTime.Ticks >= extIntervalBegin.Ticks && r.BeginTime.Ticks <= extIntervalEnd.Ticks).ToArray();
            }
        }

        /// <summary>Sets the reason of the vehicle's rides; a reason without ID gets one. Returns the changed rides.</summary>
        public RidesBookRide[] SetRidesReason(Guid extDeviceID, Guid[] extRidesID, RidesBookRideReason extReason)
        {
            lock (Data.SyncRoot)
            {
                WatchedDevice device = RequireDevice(RequireUser(UserPermision.ManageRidesBook, UserPermision.RideBookManagement), extDeviceID);
                if (extReason != null && extReason.ID == Guid.Empty)
                    extReason.ID = Guid.NewGuid();
                RidesBookRide[] rides = RidesOf(device.ID).Where(r => extRidesID != null && extRidesID.Contains(r.ID)).ToArray();
                foreach (RidesBookRide ride in rides)
                {
                    ride.Reason = extReason;
                    ride.ObjectVersion = DateTime.UtcNow;
                }
                return rides;
            }
        }

        /// <summary>Marks the vehicle's rides business or private.</summary>
        public void SetRidesType(Guid extDeviceID, Guid[] extRidesID, RideType extRideType)
        {
            lock (Data.SyncRoot)
            {
                WatchedDevice device = RequireDevice(RequireUser(UserPermision.SetRideType, UserPermision.ChangeRideType, UserPermision.RideBookManagement), extDeviceID);
                foreach (RidesBookRide ride in RidesOf(device.ID).Where(r => extRidesID != null && extRidesID.Contains(r.ID)))
                {
                    ride.RideType = extRideType;
                    ride.ObjectVersion = DateTime.UtcNow;
                }
            }
        }

        static IEnumerable<RidesBookRide> RidesOf(Guid deviceID)
        {
            return Data.Rides.Where(r => r.DeviceID == deviceID).OrderBy(r => r.BeginTime);
        }

        /// <summary>A copy of the ride without the histograms that GetRidesWithLazyData gives.</summary>
        static RidesBookRide WithoutLazyData(RidesBookRide ride)
        {
            var copy = JsonConvert.DeserializeObject<RidesBookRide>(JsonConvert.SerializeObject(ride));
            copy.CAN_HIST_Speed = copy.CAN_HIST_AcceleratorPedal = copy.CAN_HIST_BrakePedal = copy.CAN_HIST_RPMwithLoad = copy.CAN_HIST_DecelerationMS_2 = null;
            return copy;
        }

        static PositionRecord[] PositionsOf(Guid deviceID, DateTime begin, DateTime end)
        {
            return Data.Positions.Where(p => p.DeviceID == deviceID && p.TimeGMT.Ticks >= begin.Ticks && p.TimeGMT.Ticks <= end.Ticks).ToArray();
        }

        /// <summary>
        /// The intervals of the vehicle's inputs set as engine counters: each run of the interval's
        /// positions with the input active, up to the position where it is off again.
        /// </summary>
        static List<RidesBookEngineCounter> EngineCountersOf(WatchedDevice device, DateTime begin, DateTime end)
        {
            var sxm = device.Config as SXMWatchedDeviceConfig;
            var universal = device.Config as UniversalWatchedDeviceConfig;
            bool[] counters = { device.Config.In2IsEngineCounter, device.Config.In3IsEngineCounter, device.Config.In4IsEngineCounter, device.Config.In5IsEngineCounter,
                sxm != null ? sxm.In6IsEngineCounter : universal != null && universal.In6IsEngineCounter };
            var result = new List<RidesBookEngineCounter>();
            for (byte input = 2; input <= 6; input++)
            {
                if (!counters[input - 2])
                    continue;
                RidesBookEngineCounter counter = null;
                foreach (PositionRecord p in PositionsOf(device.ID, begin, end))
                {
                    bool active = p.ActiveInputs != null && p.ActiveInputs.Contains(input);
                    if (active && counter == null)
                        result.Add(counter = new RidesBookEngineCounter(device.ID, input) { BeginTime = p.TimeGMT, BeginLatitudeMs = p.LatitudeMs, BeginLongitudeMs = p.LongitudeMs });
                    if (counter != null)
                    {
                        counter.EndTime = p.TimeGMT;
                        counter.EndLatitudeMs = p.LatitudeMs;
                        counter.EndLongitudeMs = p.LongitudeMs;
                    }
                    if (!active)
                        counter = null;
                }
            }
            return result;
        }

        /// <summary>
        /// The vehicle's stays in each country during the rides: a ride is cut where its positions
        /// change country (a position without one is in the vehicle's home country), and each part
        /// gets the share of the ride's km that it has of the ride's time.
        /// </summary>
        static List<RidesBookRideThroughState> StaysOf(WatchedDevice device, IEnumerable<RidesBookRide> rides)
        {
            var result = new List<RidesBookRideThroughState>();
            foreach (RidesBookRide ride in rides)
            {
                RidesBookRideThroughState stay = null;
                foreach (PositionRecord p in PositionsOf(device.ID, ride.BeginTime, ride.EndTime))
                {
                    string country = p.CountryCode ?? device.Config.HomeCountryCode;
                    if (stay != null)
                    {
                        stay.EndTime = p.TimeGMT;
                        stay.EndLatitudeMs = p.LatitudeMs;
                        stay.EndLongitudeMs = p.LongitudeMs;
                        stay.KmLength = ride.KmLength * (stay.TimeLength.TotalHours / ride.TimeLength.TotalHours);
                        if (stay.CountryCode == country)
                            continue;
                    }
                    result.Add(stay = new RidesBookRideThroughState(device.ID)
                    {
                        CountryCode = country, BeginTime = p.TimeGMT, EndTime = p.TimeGMT,
                        BeginLatitudeMs = p.LatitudeMs, BeginLongitudeMs = p.LongitudeMs, EndLatitudeMs = p.LatitudeMs, EndLongitudeMs = p.LongitudeMs,
                    });
                }
            }
            return result;
        }

        static RidesBookDay ToDay(Guid deviceID, DateTime date, IList<RidesBookRide> rides)
        {
            RidesBookRide first = rides.First(), last = rides.Last();
            return new RidesBookDay
            {
                ID = Guid.NewGuid(), DeviceID = deviceID, BeginTime = first.BeginTime, EndTime = last.EndTime,
                DayMonth = date.Month, DayYear = date.Year,
                BeginPlace = first.BeginPlace, EndPlace = last.EndPlace,
                BeginLatitudeMs = first.BeginLatitudeMs, BeginLongitudeMs = first.BeginLongitudeMs,
                EndLatitudeMs = last.EndLatitudeMs, EndLongitudeMs = last.EndLongitudeMs,
                KmLengthBusiness = rides.Where(r => r.RideType == RideType.BUSINESS).Sum(r => r.KmLength),
                KmLengthPrivate = rides.Where(r => r.RideType == RideType.PRIVATE).Sum(r => r.KmLength),
                TimeLengthBUSINESS = Span(rides.Where(r => r.RideType == RideType.BUSINESS)),
                TimeLengthPRIVATE = Span(rides.Where(r => r.RideType == RideType.PRIVATE)),
                SpeedMaxKmH = rides.Max(r => r.SpeedMaxKmH),
            };
        }

        static RidesBookMonth ToMonth(Guid deviceID, DateTime month, IList<RidesBookRide> rides)
        {
            TimeSpan time = Span(rides);
            int days = rides.Select(r => r.BeginTime.Date).Distinct().Count();
            float km = rides.Sum(r => r.KmLength);
            return new RidesBookMonth
            {
                DeviceID = deviceID, Year = month.Year, Month = month.Month,
                KmLengthBusiness = rides.Where(r => r.RideType == RideType.BUSINESS).Sum(r => r.KmLength),
                KmLengthPrivate = rides.Where(r => r.RideType == RideType.PRIVATE).Sum(r => r.KmLength),
                TimeLengthBUSINESS = Span(rides.Where(r => r.RideType == RideType.BUSINESS)),
                TimeLengthPRIVATE = Span(rides.Where(r => r.RideType == RideType.PRIVATE)),
                SpeedMaxKmH = rides.Max(r => r.SpeedMaxKmH),
                DaysInMonthCount = days,
            };
        }

        static TimeSpan Span(IEnumerable<RidesBookRide> rides)
        {
            return TimeSpan.FromTicks(rides.Sum(r => (r.EndTime - r.BeginTime).Ticks));
        }

        #endregion

        #region odometer readings

        public RidesBookDeviceMileage[] ReadDeviceMileages(Guid extDeviceID)
        {
            lock (Data.SyncRoot)
            {
                WatchedDevice device = RequireDevice(RequireUser(UserPermision.DeviceMileages), extDeviceID);
                return Data.Mileages.Where(m => m.DeviceID == device.ID && !m.IsDeleted).OrderBy(m => m.ReadingTime).ToArray();
            }
        }

        /// <summary>
        /// Keeps the reading (a known ID replaces the reading) and sets the odometer of the rides
        /// from the reading on: the first ride after it begins at the read value, each next one where
        /// the one before ends (its begin plus its tacho km, which is its end reading, else its km).
        /// </summary>
        public void ApplyManualMileageReading(RidesBookDeviceMileage extMileage)
        {
            lock (Data.SyncRoot)
            {
                WatchedDevice device = RequireDevice(RequireUser(UserPermision.ManageRidesBook, UserPermision.EditDeviceMileages), extMileage.DeviceID);
                if (extMileage.ID == Guid.Empty)
                    extMileage.ID = Guid.NewGuid();
                Data.Mileages.RemoveAll(m => m.ID == extMileage.ID);
                extMileage.CreationTime = DateTime.UtcNow;
                extMileage.Changed = DateTime.UtcNow;
                Data.Mileages.Add(extMileage);

                RidesBookRide[] after = RidesOf(device.ID).Where(r => r.BeginTime.Ticks >= extMileage.ReadingTime.Ticks).ToArray();
                double km = extMileage.MileageKm;
                foreach (RidesBookRide ride in after)
                {
                    ride.BeginMileageKm = km;
                    km += ride.KmLengthByTacho ?? ride.KmLength;
                }
            }
        }

        public void DeleteDeviceAllMileages(Guid extDeviceID)
        {
            lock (Data.SyncRoot)
            {
                WatchedDevice device = RequireDevice(RequireUser(UserPermision.ManageRidesBook, UserPermision.EditDeviceMileages), extDeviceID);
                foreach (RidesBookDeviceMileage m in Data.Mileages.Where(m => m.DeviceID == device.ID))
                    m.IsDeleted = true;
            }
        }

        #endregion

        #region fuel receipts and tank rests

        public RidesBookDeviceAccountingReceipt[] ReadRidesBookDeviceAccountingReceipts(Guid extDeviceID)
        {
            lock (Data.SyncRoot)
            {
                WatchedDevice device = RequireDevice(RequireUser(UserPermision.ReadAccountingReceipts), extDeviceID);
                return Data.AccountingReceipts.Where(r => r.DeviceID == device.ID).OrderBy(r => r.Issued).ToArray();
            }
        }

        public void AddRidesBookDeviceAccountingReceipt(RidesBookDeviceAccountingReceipt extReceipt)
        {
            lock (Data.SyncRoot)
            {
                RequireDevice(RequireUser(UserPermision.RidesBookDeviceCanOperateOnFuelAccountingAndRestingProperties), extReceipt.DeviceID);
                if (extReceipt.ID == Guid.Empty)
                    extReceipt.ID = Guid.NewGuid();
                extReceipt.ObjectVersion = DateTime.UtcNow;
                Data.AccountingReceipts.Add(extReceipt);
            }
        }

        public void UpdateRidesBookDeviceAccountingReceipt(RidesBookDeviceAccountingReceipt extReceipt)
        {
            lock (Data.SyncRoot)
            {
                RequireDevice(RequireUser(UserPermision.RidesBookDeviceCanOperateOnFuelAccountingAndRestingProperties), extReceipt.DeviceID);
                int index = Data.AccountingReceipts.FindIndex(r => r.ID == extReceipt.ID);
                if (index < 0)
                    throw Fault("The receipt does not exist.");
                extReceipt.ObjectVersion = DateTime.UtcNow;
                Data.AccountingReceipts[index] = extReceipt;
            }
        }

        public void DeleteRidesBookDeviceAccountingReceipt(Guid extReceiptID)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(UserPermision.RidesBookDeviceCanOperateOnFuelAccountingAndRestingProperties);
                RidesBookDeviceAccountingReceipt receipt = Data.AccountingReceipts.FirstOrDefault(r => r.ID == extReceiptID);
                if (receipt == null)
                    throw Fault("The receipt does not exist.");
                RequireDevice(user, receipt.DeviceID);
                Data.AccountingReceipts.Remove(receipt);
            }
        }

        public RidesBookDeviceMonthlyFuelTankRest[] ReadRidesBookDeviceMonthlyFuelTankRests(Guid extDeviceID)
        {
            lock (Data.SyncRoot)
            {
                WatchedDevice device = RequireDevice(RequireUser(UserPermision.MonthlyFuelTankRests), extDeviceID);
                return Data.MonthlyFuelTankRests.Where(r => r.DeviceID == device.ID).OrderBy(r => r.Year).ThenBy(r => r.Month).ToArray();
            }
        }

        /// <summary>One rest a vehicle and month: a second one for the month is refused.</summary>
        public void AddRidesBookDeviceMonthlyFuelTankRest(RidesBookDeviceMonthlyFuelTankRest extFuelTankRest)
        {
            lock (Data.SyncRoot)
            {
                RequireDevice(RequireUser(UserPermision.RidesBookDeviceCanOperateOnFuelAccountingAndRestingProperties), extFuelTankRest.DeviceID);
                if (Data.MonthlyFuelTankRests.Any(r => r.DeviceID == extFuelTankRest.DeviceID && r.Year == extFuelTankRest.Year && r.Month == extFuelTankRest.Month))
                    throw Fault("The month has its fuel-tank rest already.");
                if (extFuelTankRest.ID == Guid.Empty)
                    extFuelTankRest.ID = Guid.NewGuid();
                extFuelTankRest.ObjectVersion = DateTime.UtcNow;
                Data.MonthlyFuelTankRests.Add(extFuelTankRest);
            }
        }

        public void UpdateRidesBookDeviceMonthlyFuelTankRest(RidesBookDeviceMonthlyFuelTankRest extFuelTankRest)
        {
            lock (Data.SyncRoot)
            {
                RequireDevice(RequireUser(UserPermision.RidesBookDeviceCanOperateOnFuelAccountingAndRestingProperties), extFuelTankRest.DeviceID);
                int index = Data.MonthlyFuelTankRests.FindIndex(r => r.ID == extFuelTankRest.ID);
                if (index < 0)
                    throw Fault("The fuel-tank rest does not exist.");
                extFuelTankRest.ObjectVersion = DateTime.UtcNow;
                Data.MonthlyFuelTankRests[index] = extFuelTankRest;
            }
        }

        public void DeleteRidesBookDeviceMonthlyFuelTankRest(Guid extFuelTankRestID)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(UserPermision.RidesBookDeviceCanOperateOnFuelAccountingAndRestingProperties);
                RidesBookDeviceMonthlyFuelTankRest rest = Data.MonthlyFuelTankRests.FirstOrDefault(r => r.ID == extFuelTankRestID);
                if (rest == null)
                    throw Fault("The fuel-tank rest does not exist.");
                RequireDevice(user, rest.DeviceID);
                Data.MonthlyFuelTankRests.Remove(rest);
            }
        }

        #endregion

        #region exports

        public string ExportRides(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd)
        {
            return Export("rides", new[] { extDeviceId }, extIntervalBegin, extIntervalEnd, RideRows);
        }

        public string ExportDays(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd)
        {
            return Export("days", new[] { extDeviceId }, extIntervalBegin, extIntervalEnd, DayRows);
        }

        public string ExportMonths(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd)
        {
            return Export("months", new[] { extDeviceId }, extIntervalBegin, extIntervalEnd, MonthRows);
        }

        public string ExportEngineCounter(ExportFormat extRequestedFormat, Guid extDeviceId, byte extEngineCounterInput, DateTime extIntervalBegin, DateTime extIntervalEnd)
        {
            return Export("enginecounter" + extEngineCounterInput, new[] { extDeviceId }, extIntervalBegin, extIntervalEnd, (d, rides) => EngineCounterRows(d, extEngineCounterInput, extIntervalBegin, extIntervalEnd));
        }

        public string ExportRidesThroughState(ExportFormat extRequestedFormat, Guid extDeviceId, DateTime extIntervalBegin, DateTime extIntervalEnd)
        {
            return Export("ridesthroughstate", new[] { extDeviceId }, extIntervalBegin, extIntervalEnd, StayRows);
        }

        public string BulkExportRides(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd)
        {
            return Export("rides", extDeviceIDs, extIntervalBegin, extIntervalEnd, RideRows);
        }

        public string BulkExportDays(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd)
        {
            return Export("days", extDeviceIDs, extIntervalBegin, extIntervalEnd, DayRows);
        }

        public string BulkExportMonths(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd)
        {
            return Export("months", extDeviceIDs, extIntervalBegin, extIntervalEnd, MonthRows);
        }

        public string BulkExportEngineCounter(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, byte extEngineCounterInput, DateTime extIntervalBegin, DateTime extIntervalEnd)
        {
            return Export("enginecounter" + extEngineCounterInput, extDeviceIDs, extIntervalBegin, extIntervalEnd, (d, rides) => EngineCounterRows(d, extEngineCounterInput, extIntervalBegin, extIntervalEnd));
        }

        public string BulkExportRidesThroughState(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd)
        {
            return Export("ridesthroughstate", extDeviceIDs, extIntervalBegin, extIntervalEnd, StayRows);
        }

        public string BulkExportRidesAllVehiclesToOneFile(Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd)
        {
            return Export("rides", extDeviceIDs, extIntervalBegin, extIntervalEnd, RideRows);
        }

        public string BulkExportRidesPerUser(ExportFormat extRequestedFormat, Guid[] extDeviceIDs, DateTime extIntervalBegin, DateTime extIntervalEnd)
        {
            return Export("ridesperuser", extDeviceIDs, extIntervalBegin, extIntervalEnd, RideRows);
        }

        /// <summary>Writes the rows of the vehicles' rides of the interval as CSV into ExportedFiles; returns the file name.</summary>
        string Export(string kind, Guid[] deviceIDs, DateTime begin, DateTime end, Func<WatchedDevice, RidesBookRide[], IEnumerable<string>> rows)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(RidesBookPermissions);
                if (deviceIDs == null || deviceIDs.Length == 0)
                    throw Fault("No vehicle to export.");
                var csv = new StringBuilder();
                foreach (Guid id in deviceIDs)
                {
                    WatchedDevice device = RequireDevice(user, id);
                    RidesBookRide[] rides = RidesOf(device.ID).Where(r => r.BeginTime.Ticks >= begin.Ticks && r.BeginTime.Ticks <= end.Ticks).ToArray();
                    foreach (string row in rows(device, rides))
                        csv.AppendLine(row);
                }
                var file = new ExportedFile
                {
                    FileName = kind + "_" + Guid.NewGuid().ToString("N") + ".csv",
                    UserID = user.ID,
                    ExportTime = DateTime.UtcNow,
                    ContentType = "text/csv",
                    Data = Encoding.UTF8.GetBytes(csv.ToString()),
                };
                Data.ExportedFiles.Add(file);
                return file.FileName;
            }
        }

        static IEnumerable<string> RideRows(WatchedDevice device, RidesBookRide[] rides)
        {
            return rides.Select(r => string.Join(";", device.Config.RegNo, Csv(r.BeginTime), Csv(r.EndTime), r.BeginPlace, r.EndPlace,
                r.KmLength.ToString(CultureInfo.InvariantCulture), r.RideType, r.Reason != null ? r.Reason.ReasonDescription : ""));
        }

        static IEnumerable<string> DayRows(WatchedDevice device, RidesBookRide[] rides)
        {
            return rides.GroupBy(r => r.BeginTime.Date).Select(g => ToDay(device.ID, g.Key, g.ToList()))
                .Select(d => string.Join(";", device.Config.RegNo, d.BeginTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), d.BeginPlace, d.EndPlace, d.KmLength.ToString(CultureInfo.InvariantCulture)));
        }

        static IEnumerable<string> MonthRows(WatchedDevice device, RidesBookRide[] rides)
        {
            return rides.GroupBy(r => new DateTime(r.BeginTime.Year, r.BeginTime.Month, 1)).Select(g => ToMonth(device.ID, g.Key, g.ToList()))
                .Select(m => string.Join(";", device.Config.RegNo, m.Year + "-" + m.Month.ToString("00"), (m.KmLengthBusiness + m.KmLengthPrivate).ToString(CultureInfo.InvariantCulture)));
        }

        static IEnumerable<string> EngineCounterRows(WatchedDevice device, byte input, DateTime begin, DateTime end)
        {
            return EngineCountersOf(device, begin, end).Where(c => c.Input == input)
                .Select(c => string.Join(";", device.Config.RegNo, c.Input, Csv(c.BeginTime), Csv(c.EndTime), c.TimeLength.TotalHours.ToString("0.00", CultureInfo.InvariantCulture)));
        }

        static IEnumerable<string> StayRows(WatchedDevice device, RidesBookRide[] rides)
        {
            return StaysOf(device, rides).Select(t => string.Join(";", device.Config.RegNo, t.CountryCode, Csv(t.BeginTime), Csv(t.EndTime), t.KmLength.ToString("0.0", CultureInfo.InvariantCulture)));
        }

        static string Csv(DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
        }

        #endregion

        #region external map

        /// <summary>The vehicle's positions of the interval as a KML track, kept for Download.ashx; returns its address.</summary>
        public string PrepareRidesBookRideDetailDataOnExternalWEBasKML(Guid extDeviceId, DateTime extRideDataBegin, DateTime extRideDataEnd)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(RidesBookPermissions);
                WatchedDevice device = RequireDevice(user, extDeviceId);
                PositionRecord[] points = PositionsOf(device.ID, extRideDataBegin, extRideDataEnd);
                if (points.Length == 0)
                    throw Fault("The interval holds no positions.");
                string coordinates = string.Join(" ", points.Select(p => string.Format(CultureInfo.InvariantCulture, "{0},{1},0", p.LongitudeMs / 3600000.0, p.LatitudeMs / 3600000.0)));
                string kml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<kml xmlns=\"http://www.opengis.net/kml/2.2\"><Document><Placemark><name>"
                    + System.Security.SecurityElement.Escape(device.Config.RegNo) + "</name><LineString><coordinates>" + coordinates + "</coordinates></LineString></Placemark></Document></kml>\n";
                var file = new ExportedFile
                {
                    FileName = "ride_" + Guid.NewGuid().ToString("N") + ".kml",
                    UserID = user.ID,
                    ExportTime = DateTime.UtcNow,
                    ContentType = "application/vnd.google-earth.kml+xml",
                    Data = Encoding.UTF8.GetBytes(kml),
                };
                Data.ExportedFiles.Add(file);
                ServiceCallContext call = ServiceCallContext.Current;
                Uri service = call != null && call.Headers != null && call.Headers.To != null ? call.Headers.To : new Uri("https://localhost/");
                return new Uri(service, DownloadHandler.HANDLER_NAME + "?cmd=def&ef=" + Uri.EscapeDataString(file.FileName)).AbsoluteUri;
            }
        }

        #endregion

        #region CAN report

        /// <summary>Above this engine RPM the server lists a position in the CAN report's RPM warnings.</summary>
        const short ENGINE_RPM_WARNING_LIMIT = 2500;

        /// <summary>
        /// The vehicle's driving summary of the interval, from its rides (the moving average over
        /// their time in motion) and positions: each position is a detail event, and one whose
        /// engine RPM is over the warning limit is an RPM warning too.
        /// </summary>
        public CANTelemetricDataReport GetCANTelemetricDataReport(Guid extDeviceId, DateTime extReportDataBegin, DateTime extReportDataEnd)
        {
            lock (Data.SyncRoot)
            {
                WatchedDevice device = RequireDevice(RequireUser(RidesBookPermissions), extDeviceId);
                RidesBookRide[] rides = RidesOf(device.ID).Where(r => r.BeginTime.Ticks >= extReportDataBegin.Ticks && r.BeginTime.Ticks <= extReportDataEnd.Ticks).ToArray();
                double km = rides.Sum(r => (double)r.KmLength);
                double hours = Span(rides).TotalHours;
                double movingHours = rides.Sum(r => r.InMotionTime.TotalHours);
                PositionRecord[] points = PositionsOf(device.ID, extReportDataBegin, extReportDataEnd);
                return new CANTelemetricDataReport
                {
                    DeviceID = device.ID,
                    IntervalBegin = extReportDataBegin,
                    IntervalEnd = extReportDataEnd,
                    KmLengthTotal = km,
                    SpeedAverageKmH = hours > 0 ? km / hours : 0,
                    MovingSpeedAverageKmH = movingHours > 0 ? km / movingHours : 0,
                    EngineRPMWarningLimit = ENGINE_RPM_WARNING_LIMIT,
                    EngineRPMWarningLimitExceeded = points.Where(p => p.EngineRPM > ENGINE_RPM_WARNING_LIMIT).Select(p => RecorderEvent(device, p, EventType.RecorderEngineRPMLimitExceeded)).ToArray(),
                    DetailData = points.Select(p => RecorderEvent(device, p, EventType.RecorderData)).ToArray(),
                };
            }
        }

        static WatchedDeviceRecorderSXMFormatEvent RecorderEvent(WatchedDevice device, PositionRecord p, EventType type)
        {
            return new WatchedDeviceRecorderSXMFormatEvent(type, device.ID, p.TimeGMT) { State = ToArchive(device, p, true) };
        }

        /// <summary>One page of the Level vehicle's archived states of the interval.</summary>
        public LevelWatchedDeviceStateArchive[] GetLevelWatchedDeviceStateArchivePaged(Guid extDeviceId, DateTime extDataBegin, DateTime extDataEnd, int extRequestedPageSize, int extRequestedPageIndex, out int extTotalItemsCount)
        {
            lock (Data.SyncRoot)
            {
                WatchedDevice device = RequireDevice(RequireUser(RidesBookPermissions), extDeviceId);
                PositionRecord[] points = PositionsOf(device.ID, extDataBegin, extDataEnd);
                extTotalItemsCount = points.Length;
                int size = Math.Max(1, extRequestedPageSize);
                return points.Skip(Math.Max(0, extRequestedPageIndex) * size).Take(size).Select(p =>
                {
                    var state = new LevelWatchedDeviceStateArchive { ID = Guid.NewGuid(), DeviceID = device.ID };
                    state.GPSPosition = new LevelGPSposition { GPSTime = p.TimeGMT, LatitudeMs = p.LatitudeMs, LongitudeMs = p.LongitudeMs, SpeedKmPerH = p.SpeedKmH, Azimuth = p.Azimuth, GPSAccess = true, PositionValid = true };
                    state.Inputs.In1Active = p.IgnitionOn;
                    return state;
                }).ToArray();
            }
        }

        #endregion

        #region payment-card transactions

        /// <summary>The first chunk of an uploaded transactions file; returns the name the server gave the file.</summary>
        public string BeginUploadPaymentCardData(byte[] extDataChunk, bool extLastChunk)
        {
            lock (Data.SyncRoot)
            {
                RequireUser(UserPermision.PaymentCardDataImport);
                string name = "cards_" + Guid.NewGuid().ToString("N");
                Data.UploadedFiles[name] = extDataChunk ?? new byte[0];
                return name;
            }
        }

        public void ContinueUploadPaymentCardData(byte[] extDataChunk, string extTransactionsFileName, bool extLastChunk)
        {
            lock (Data.SyncRoot)
            {
                RequireUser(UserPermision.PaymentCardDataImport);
                byte[] data;
                if (extTransactionsFileName == null || !Data.UploadedFiles.TryGetValue(extTransactionsFileName, out data))
                    throw Fault("The uploaded file does not exist.");
                Data.UploadedFiles[extTransactionsFileName] = data.Concat(extDataChunk ?? new byte[0]).ToArray();
            }
        }

        /// <summary>
        /// Reads the uploaded transactions (one a line: card number;yyyy-MM-dd HH:mm;litres;amount):
        /// false when the file is not of that form. The user's cards of the type that the file
        /// names are offered for import; those without a vehicle are the unassigned ones.
        /// </summary>
        public bool PreprocessPaymentCardData(string extTransactionsFileName, PaymentCardType extCardType, out PaymentCard[] extUnassignedCards, out PaymentCard[] extCardsForImport)
        {
            extUnassignedCards = new PaymentCard[0];
            extCardsForImport = new PaymentCard[0];
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(UserPermision.PaymentCardDataImport);
                List<CardTransaction> transactions = ReadTransactions(extTransactionsFileName);
                if (transactions == null || transactions.Count == 0)
                    return false;
                PaymentCard[] cards = Data.PaymentCards.Where(c => !c.IsDeleted && c.UserID == user.ID && c.CardType == extCardType
                    && transactions.Any(t => t.CardNumber == c.CardNumber)).ToArray();
                extUnassignedCards = cards.Where(c => c.DeviceIDs == null || c.DeviceIDs.Count == 0).ToArray();
                extCardsForImport = cards.Where(c => c.DeviceIDs != null && c.DeviceIDs.Count > 0).ToArray();
                return true;
            }
        }

        /// <summary>Adds a fuel receipt to the card's (first) vehicle for each transaction of a chosen card.</summary>
        public bool ImportPaymentCardData(string extTransactionsFileName, PaymentCardType extCardType, Guid[] extCardsForImportIDs)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(UserPermision.PaymentCardDataImport);
                List<CardTransaction> transactions = ReadTransactions(extTransactionsFileName);
                if (transactions == null)
                    return false;
                foreach (PaymentCard card in Data.PaymentCards.Where(c => !c.IsDeleted && c.UserID == user.ID && c.CardType == extCardType
                    && extCardsForImportIDs != null && extCardsForImportIDs.Contains(c.ID) && c.DeviceIDs != null && c.DeviceIDs.Count > 0))
                {
                    Guid deviceID = card.DeviceIDs.First();
                    foreach (CardTransaction t in transactions.Where(t => t.CardNumber == card.CardNumber))
                        Data.AccountingReceipts.Add(new RidesBookDeviceFuelAccountingReceipt
                        {
                            ID = Guid.NewGuid(), DeviceID = deviceID, Issued = t.Time, FuelVolumeTotalL = t.Litres, TotalAmount = t.Amount,
                            Description = card.CardNumber, ObjectVersion = DateTime.UtcNow,
                        });
                }
                Data.UploadedFiles.Remove(extTransactionsFileName);
                return true;
            }
        }

        sealed class CardTransaction
        {
            public string CardNumber;
            public DateTime Time;
            public double Litres;
            public double Amount;
        }

        static List<CardTransaction> ReadTransactions(string fileName)
        {
            byte[] data;
            if (fileName == null || !Data.UploadedFiles.TryGetValue(fileName, out data))
                return null;
            var result = new List<CardTransaction>();
            foreach (string line in Encoding.UTF8.GetString(data).Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0))
            {
                string[] f = line.Split(';');
                DateTime time;
                double litres, amount;
                if (f.Length != 4
                    || !DateTime.TryParseExact(f[1].Trim(), "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time)
                    || !double.TryParse(f[2].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out litres)
                    || !double.TryParse(f[3].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out amount))
                    return null;
                result.Add(new CardTransaction { CardNumber = f[0].Trim(), Time = time, Litres = litres, Amount = amount });
            }
            return result;
        }

        #endregion

        #region route from rides

        /// <summary>A guarded route through the vehicle's positions of the interval; returns all the user's routes.</summary>
        public GuardedRouteData[] CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser(Guid extDeviceID, DateTime extArchiveDataBegin, DateTime extArchiveDataEnd, string extDescription)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(UserPermision.CreateGuardedRoute, UserPermision.InterventionRouteManagement);
                WatchedDevice device = RequireDevice(user, extDeviceID);
                if (string.IsNullOrWhiteSpace(extDescription))
                    throw Fault("The route has no description.");
                PositionRecord[] points = PositionsOf(device.ID, extArchiveDataBegin, extArchiveDataEnd);
                if (points.Length < 2)
                    throw Fault("The interval holds too few positions for a route.");
                var route = new GuardedRouteData { ID = Guid.NewGuid(), UserID = user.ID, Description = extDescription, ObjectVersion = DateTime.UtcNow };
                route.RouteDefinitionPoints = points.Select(p => new GuardedRoutePoint(p.LongitudeMs, p.LatitudeMs, 0)).ToList();
                Data.Routes.Add(route);
                return Data.OwnedAndSharedRoutesOf(user).ToArray();
            }
        }

        #endregion
    }
}
