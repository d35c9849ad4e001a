/*
 * Unit tests for the business rules: which input and polarity decide a private or business ride,
 * which configured base station a position lies in, which engine counter calibration a device
 * model gives, how fuel receipts are paired to rides, and whether two threads can compare the same
 * two vehicles crosswise and both finish. Each test builds plain config and state objects, calls
 * the rule directly and checks the result, with no shared state between tests. Ride and Receipt
 * build the rides book fixtures.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.Interface.SILBL;
using Ixrazo.Control.Interface.SILBL.Interface;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.SysSIL.Portable;
using Ixrazo.Utils.SysSIL.Portable.Geodesy;
using Ixrazo.Utils.SysSIL.Portable.Geometry;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Bottom
{
    /// <summary>The rules of Ixrazo.Control.Interface.SILBL that the monitoring map and the rides book rest on.</summary>
    public class BusinessRulesTests
    {
        [Fact]
        public void RideTypeFollowsTheConfiguredInputAndItsPolarity()
        {
            var detector = new RideTypeDetector();
            // The four asserts below walk the truth table: input 2 active with active-is-private
            // gives Private, inactive gives Business, flipping the polarity turns that into
            // Private, and switching distinguishing off gives Business whatever the input says.
            var cfg = new WatchedDeviceConfig { DistinguishPrivateBusinessRide = true, PrivateBusinessRideInput = 2, InputActiveIsPrivateRide = true };
            var state = new SXMWatchedDeviceState { DeviceType = WatchedDeviceType.SXMxx, In2Active = true };

            Assert.Equal(RideType.Private, detector.DetectRideType(cfg, state));
            state.In2Active = false;
            Assert.Equal(RideType.Business, detector.DetectRideType(cfg, state));
            cfg.InputActiveIsPrivateRide = false;
            Assert.Equal(RideType.Private, detector.DetectRideType(cfg, state));
            cfg.DistinguishPrivateBusinessRide = false;
            Assert.Equal(RideType.Business, detector.DetectRideType(cfg, state));

            // Cytedor has three inputs only; a device whose state is not of its type is refused.
            var cytedorCfg = new WatchedDeviceConfig { DistinguishPrivateBusinessRide = true, PrivateBusinessRideInput = 4 };
            Assert.Throws<ArgumentOutOfRangeException>(() => detector.DetectRideType(cytedorCfg, new CytedorWatchedDeviceState()));
            // Turns distinguishing back on, so this call differs from the passing cases above only
            // in the class of the state object.
            cfg.DistinguishPrivateBusinessRide = true;
            Assert.Throws<InvalidOperationException>(() => detector.DetectRideType(cfg, new CytedorWatchedDeviceState { DeviceType = WatchedDeviceType.SXMxx }));
        }

        [Fact]
        public void BaseStationIsTheFirstValidStationWithinItsRadius()
        {
            var detector = new BaseStationDetector(new GeodeticTools(new QuietLogger<GeodeticTools>(), new GeometryRoutines()));
            // StDecimalToMs turns decimal degrees into the integer units that the position and
            // station fields hold.
            int lat = Conversion.StDecimalToMs(50.08), lon = Conversion.StDecimalToMs(14.42);
            var state = new UniversalWatchedDeviceState { DeviceType = WatchedDeviceType.Universal };
            state.Position.LatitudeMs = lat;
            // 0.0014 degrees of longitude is about 111 km × 0.0014 × cos 50.08° (about 0.64), so
            // roughly 100 m.
            state.Position.LongitudeMs = lon + Conversion.StDecimalToMs(0.0014); // about 100 m east
            var cfg = new WatchedDeviceConfig
            {
                // Station 1 is right there but switched off; station 2 has a 150 m radius.
                BaseStation1_Valid = false, BaseStation1_LatitudeMs = lat, BaseStation1_LongitudeMs = lon, BaseStation1_DistanceM = 500,
                BaseStation2_Valid = true, BaseStation2_LatitudeMs = lat, BaseStation2_LongitudeMs = lon, BaseStation2_DistanceM = 150,
            };
            // The index is the station's number, counted from 1, so it matches the BaseStationN
            // field names.
            short index;
            Assert.True(detector.InsideBaseStation(cfg, state, out index));
            // Station 1 is at distance 0 and well inside its 500 m, but it is invalid, so the
            // first valid match is station 2 (about 100 m, within 150 m).
            Assert.Equal(2, index);

            // 80 m is less than the roughly 100 m to the station, so no station matches and the
            // index comes back as -1.
            cfg.BaseStation2_DistanceM = 80;
            Assert.False(detector.InsideBaseStation(cfg, state, out index));
            Assert.Equal(-1, index);

            // No position fix: outside every station.
            state.Position.LatitudeMs = null;
            // Puts the radius back to 150 m, so the only reason for the miss is the missing
            // latitude.
            cfg.BaseStation2_DistanceM = 150;
            Assert.False(detector.InsideBaseStation(cfg, state, out index));
        }

        [Fact]
        public void EngineCounterCalibrationIsReadFromTheInputOfTheModel()
        {
            var selector = new EngineCounterCalibrationConstantSelector();
            var sxm = new SXMWatchedDevice { DeviceType = WatchedDeviceType.SXMxx };
            sxm.SXMConfig.EngineCounter3Calibration = 2.5f;
            sxm.SXMConfig.EngineCounter6Calibration = 0.8f;
            Assert.Equal(2.5f, selector.GetEngineCounterCalibration(sxm, 3));
            Assert.Equal(0.8f, selector.GetEngineCounterCalibration(sxm, 6));
            // 1 is the neutral factor returned for an input the model lacks, here 7 above and 1
            // below the SXM range.
            Assert.Equal(1f, selector.GetEngineCounterCalibration(sxm, 7));   // SXM has inputs 2..6
            Assert.Equal(1f, selector.GetEngineCounterCalibration(sxm, 1));

            var level = new LevelWatchedDevice();
            level.LevelConfig.EngineCounter5Calibration = 0.5f;
            Assert.Equal(0.5f, selector.GetEngineCounterCalibration(level, 5));
            Assert.Equal(1f, selector.GetEngineCounterCalibration(level, 6)); // Level has inputs 2..5
            // A null device gives the neutral 1 instead of throwing.
            Assert.Equal(1f, selector.GetEngineCounterCalibration(null, 3));
        }

        [Fact]
        public void EachFuelReceiptGoesToTheFirstRideNotEndedWhenItWasIssued()
        {
            var day = new DateTime(2024, 3, 12);
            RidesBookRide a = Ride(day.AddHours(10), day.AddHours(11));
            RidesBookRide b = Ride(day.AddHours(12), day.AddHours(13));
            RidesBookRide c = Ride(day.AddHours(14), day.AddHours(15));
            var inA = Receipt(day.AddHours(10.25), 40);
            var alsoInA = Receipt(day.AddHours(10.5), 10);
            var afterAll = Receipt(day.AddHours(16), 30);
            var lastMonth = Receipt(new DateTime(2024, 2, 28), 50);

            // Rides are passed in reverse order and receipts shuffled, so the processor must order
            // them by time itself. Trace: 10:15 goes to A (ends 11:00); 10:30 finds A taken and
            // goes to B (ends 13:00); 16:00 is after every end.
            Ride_FuelAccountingReceiptPair[] pairs;
            new RidesBookRideFuelAccountingReceiptProcessor().PairFuelAccountingReceiptToRide(
                new[] { c, b, a }, new[] { afterAll, alsoInA, lastMonth, inA }, out pairs);

            // One receipt a ride: the second receipt of ride A goes to ride B; the one after the
            // last ride and the one of the previous month stay unpaired.
            Assert.Equal(2, pairs.Length);
            Assert.Same(a, pairs[0].Ride);
            Assert.Equal(40, pairs[0].Receipt.FuelVolumeTotalL);
            Assert.Same(b, pairs[1].Ride);
            Assert.Equal(10, pairs[1].Receipt.FuelVolumeTotalL);

            // Null receipts give an empty array, not null.
            new RidesBookRideFuelAccountingReceiptProcessor().PairFuelAccountingReceiptToRide(new[] { a }, null, out pairs);
            Assert.Empty(pairs);
        }

        [Fact]
        public void TwoThreadsComparingTheSameTwoVehiclesCrosswiseBothFinish()
        {
            var a = new KKMWatchedDevice { ID = Guid.NewGuid() };
            // Two different objects with the same ID, so each Equals call must return true.
            var b = new KKMWatchedDevice { ID = a.ID };
            var bBusy = new ManualResetEventSlim();
            // b's lock object is handed out under lock(b), so holding it keeps b busy until b.Equals(a) runs.
            var bWithA = Task.Factory.StartNew(() => { lock (b) { bBusy.Set(); Thread.Sleep(200); return b.Equals(a); } }, TaskCreationOptions.LongRunning);
            // Waiting here ensures b is locked before a.Equals(b) starts, so that thread must run
            // while b is busy.
            bBusy.Wait();
            var aWithB = Task.Factory.StartNew(() => a.Equals(b), TaskCreationOptions.LongRunning);

            // If the two Equals calls waited on each other, the 5 s timeout makes this assert fail
            // instead of leaving the test run hung.
            Assert.True(Task.WaitAll(new Task[] { aWithB, bWithA }, 5000));
            Assert.True(aWithB.Result && bWithA.Result);
        }

        /// <summary>
        /// Only the begin and end times are set; the pairing test reads nothing else.
        /// </summary>
        static RidesBookRide Ride(DateTime begin, DateTime end)
        {
            return new RidesBookRide { BeginTime = begin, EndTime = end };
        }

        static RidesBookDeviceFuelAccountingReceipt Receipt(DateTime issued, double litres)
        {
            return new RidesBookDeviceFuelAccountingReceipt { Issued = issued, FuelVolumeTotalL = litres };
        }
    }
}
