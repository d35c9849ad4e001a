/*
 * Tests the brush factories that colour state. These are the rows of the vehicle list
 * (MapDeviceInfoItem over a DeviceStateBrushFactory), the device-use brush of the settings grids,
 * and RideStateBrushFactory for the rides and months rows. Colours are compared as Color.ToString
 * strings in #AARRGGBB form, so alpha is part of every expected value. Ride and month colours are
 * semi-transparent and are declared inside their own tests.
 */
using System;
using System.Windows.Media;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.Interface.SILBL;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.Tests.Utils;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.ViewModels
{
    /// <summary>The colours that tell states apart: the vehicle list and the rides and months grids of the rides book.</summary>
    public class StateColourTests
    {
        /// <summary>
        /// All six are fully opaque colours.
        /// </summary>
        private const string Green = "#FF00FF00", Pink = "#FFFF96FF", Orange = "#FFFFA500", Black = "#FF000000", White = "#FFFFFFFF", Red = "#FFFF0000";

        /// <summary>
        /// The cast fails if a factory returns a gradient where a single solid colour is expected.
        /// </summary>
        private static string Hex(object extBrush) { return ((SolidColorBrush)extBrush).Color.ToString(); }

        /// <summary>
        /// In1Active is set from the ignition parameter and GPSTime from the last-contact
        /// parameter, where null means no contact ever.
        /// </summary>
        private static CytedorWatchedDevice Vehicle(bool extIgnition, DateTime? extLastContact)
        {
            var d = new CytedorWatchedDevice();
            d.CytedorState.In1Active = extIgnition;
            d.CytedorState.GPSTime = extLastContact;
            return d;
        }

        private static MonitoringViewModel.MapDeviceInfoItem Row(WatchedDevice extDevice, bool extShowAlarms = true, bool extShowRouteAlarms = true)
        {
            // Every collaborator unrelated to colour is a fake or null. Both alarm switches
            // default to shown.
            return new MonitoringViewModel.MapDeviceInfoItem(new QueueUIDispatcher(), new DeviceStateBrushFactory(), extDevice, extShowAlarms, extShowRouteAlarms,
                Fake<IMapDeviceInfoItemChangeProcessor>.Create(), new RideTypeDetector(), Fake<IPushpinImageFactory>.Create(), null);
        }

        [Fact]
        public void TheVehicleListShowsAlarmBeforeLostContactBeforeIgnition()
        {
            DateTime now = DateTime.Now;
            // Contact five minutes ago counts as current: ignition on gives green with black text,
            // and ignition off gives pink.
            var on = Row(Vehicle(true, now.AddMinutes(-5)));
            Assert.Equal(Green, Hex(on.DeviceStateBackground));
            Assert.Equal(Black, Hex(on.DeviceStateForeground));
            Assert.Equal(Pink, Hex(Row(Vehicle(false, now.AddMinutes(-5))).DeviceStateBackground));

            // A running engine counter colours only its own column.
            var working = Vehicle(true, now);
            working.CytedorConfig.In2IsEngineCounter = true;
            working.CytedorState.In2Active = true;
            // Row(working) builds a new row each time. Together the two assertions show that only
            // the engine-counter column turns orange while the main state column stays green.
            Assert.Equal(Orange, Hex(Row(working).DeviceStateBackgroundByEngineCounter));
            Assert.Equal(Green, Hex(Row(working).DeviceStateBackground));

            // No contact for more than seven days, or never: dimmed black with white text, in both columns.
            var lost = Row(Vehicle(true, now.AddDays(-8)));
            // Eight days is past the seven-day limit, while six days (checked below) is still
            // green.
            Assert.Equal(Black, Hex(lost.DeviceStateBackground));
            Assert.Equal(0.4, ((SolidColorBrush)lost.DeviceStateBackground).Opacity);
            Assert.Equal(White, Hex(lost.DeviceStateForeground));
            // The two columns share the same brush instance, not just the same colour.
            Assert.Same(lost.DeviceStateBackground, lost.DeviceStateBackgroundByEngineCounter);
            Assert.Equal(Black, Hex(Row(Vehicle(true, null)).DeviceStateBackground));
            Assert.Equal(Green, Hex(Row(Vehicle(true, now.AddDays(-6))).DeviceStateBackground));

            // An alarm is red over everything, but only for a user who shows alarms.
            var alarmed = Vehicle(false, now.AddDays(-8));
            alarmed.CytedorState.Alarm = true;
            Assert.Equal(Red, Hex(Row(alarmed).DeviceStateBackground));
            Assert.Equal(White, Hex(Row(alarmed).DeviceStateForeground));
            // With alarms hidden, the alarmed vehicle falls back to the black of lost contact,
            // since its last contact was eight days ago.
            Assert.Equal(Black, Hex(Row(alarmed, extShowAlarms: false).DeviceStateBackground));

            // Out of a checked guarded route: red for a user who shows route alarms.
            var strayed = Vehicle(true, now);
            strayed.CytedorState.GuardedRouteCheckState.RouteCheckInProgress = true;
            strayed.CytedorState.GuardedRouteCheckState.InsideRoute = false;
            Assert.Equal(Red, Hex(Row(strayed).DeviceStateBackground));
            // With route alarms hidden, the vehicle shows its ignition green instead.
            Assert.Equal(Green, Hex(Row(strayed, extShowRouteAlarms: false).DeviceStateBackground));
        }

        [Fact]
        public void AnInactiveVehicleIsGreyedInTheSettingsLists()
        {
            var f = new DeviceStateBrushFactory();
            // Active is transparent, so the grid's own background shows through; REPAIR is grey.
            Assert.Equal("#00FFFFFF", Hex(f.GridBackgrounBrushByDeviceUseState(DeviceUseState.Active)));
            Assert.Equal("#FFC0C0C0", Hex(f.GridBackgrounBrushByDeviceUseState(DeviceUseState.REPAIR)));
        }

        [Fact]
        public void ARideRowShowsEngineCounterAndFuelFlagsFirstThenDateBandsThenBusiness()
        {
            const string Blue = "#720000FF", Business = "#72008000", SecondDate = "#B2C3C3C3", None = "#00FFFFFF";
            var f = new RideStateBrushFactory();

            // With both leading flags set, the brush is a two-stop gradient, orange then blue, so
            // both flags stay visible.
            var both = (LinearGradientBrush)f.RidesGridBackground(true, true, RideType.BUSINESS, true);
            Assert.Equal(Orange, both.GradientStops[0].Color.ToString());
            Assert.Equal(Blue, both.GradientStops[1].Color.ToString());
            Assert.Equal(Orange, Hex(f.RidesGridBackground(true, false, RideType.BUSINESS, null)));
            Assert.Equal(Business, Hex(f.RidesGridBackground(true, false, RideType.PRIVATE, true)));
            // False as the last argument gives the grey date band whatever the first flag is. Null
            // falls through to the ride type: business gives green and private gives no colour.
            Assert.Equal(SecondDate, Hex(f.RidesGridBackground(true, false, RideType.BUSINESS, false)));
            Assert.Equal(Blue, Hex(f.RidesGridBackground(false, true, RideType.BUSINESS, true)));
            Assert.Equal(SecondDate, Hex(f.RidesGridBackground(false, false, RideType.BUSINESS, false)));
            Assert.Equal(Business, Hex(f.RidesGridBackground(false, false, RideType.BUSINESS, null)));
            Assert.Equal(None, Hex(f.RidesGridBackground(false, false, RideType.PRIVATE, null)));
        }

        [Fact]
        public void AMonthIsColouredByItsFuelEconomyAgainstTheTwoLimits()
        {
            const string Super = "#72008000", Bad = "#72FF0000", Ok = "#00FFFFFF";
            var f = new RideStateBrushFactory();

            // With limits 7 and 9, a value of 6.5 is under the lower limit and turns green. A
            // value of exactly 7 stays uncoloured, so the lower limit is exclusive.
            Assert.Equal(Super, Hex(f.MonthsGridBackground(6.5f, null, 7, 9)));
            Assert.Equal(Ok, Hex(f.MonthsGridBackground(7f, null, 7, 9)));
            Assert.Equal(Bad, Hex(f.MonthsGridBackground(9f, 5.0, 7, 9)));      // the CAN average wins over the receipts
            // When the first value is null, the second one decides: 6 is under the lower limit and
            // 10 is over the upper one.
            Assert.Equal(Super, Hex(f.MonthsGridBackground(null, 6.0, 7, 9)));
            Assert.Equal(Bad, Hex(f.MonthsGridBackground(null, 10.0, 7, 9)));
            Assert.Equal(Ok, Hex(f.MonthsGridBackground(null, null, 7, 9)));
            Assert.Equal(Ok, Hex(f.MonthsGridBackground(12f, null, 0, 9)));      // no limits set: no colour
        }
    }
}
