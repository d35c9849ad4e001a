/*
 * Drives the client through Host as a user would: it opens one vehicle's rides book, sends a ride,
 * a day, an engine-counter interval, a border-crossing day or a base-station track to the map, and
 * checks what the map view model then holds. Open is the entry point of every test. It resets the
 * server data, applies an optional edit, logs in with ANNA and waits until the book has days.
 * SelectRide and SelectDay then pick an entry before a show command runs. Removing positions from
 * ServerStandIn.Data, before opening or between steps, produces the no-data popups. Host.Dispose
 * in mid-test lets a second Open start a new program on changed data.
 */
using System;
using System.Linq;
using System.Windows.Browser;
using System.Windows.Controls;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Host;
using Xunit;
using Catalog = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.RidesBookMap
{
    /// <summary>Rides, days and engine-counter intervals on the rides book's map, from the program's start.</summary>
    public class RidesBookMapTests : ClientTest
    {
        /// <summary>
        /// Device IDs handed to GetDevice in Open; the server data must hold a vehicle for each, or
        /// opening fails.
        /// </summary>
        static readonly Guid OCTAVIA = new Guid("20000000-0000-0000-0000-000000000001");
        static readonly Guid IVECO = new Guid("20000000-0000-0000-0000-000000000002");
        /// <summary>
        /// Midnights, used both as the day key that SelectDay compares against and as bounds for
        /// RemovePositions.
        /// </summary>
        static readonly DateTime MAY13 = new DateTime(2024, 5, 13), MAY14 = new DateTime(2024, 5, 14);

        /// <summary>
        /// Resolved on each read, so after Host.Dispose and a new Open it comes from the new
        /// program's container.
        /// </summary>
        private RidesBookMapViewModel Map { get { return (RidesBookMapViewModel)Resolve<IRidesBookMapViewModel>(); } }

        /// <summary>Logs anna in (the server's data changed first when asked) and opens the vehicle's rides book.</summary>
        private RidesBookViewModel Open(Guid device, Action<Ixrazo.Server.StandIn.ServerData> change = null)
        {
            // The reset comes before the edit so the edit lands on fresh data; Start then gets
            // freshData false, since its own reset would wipe the edit.
            ServerStandIn.ResetData();
            if (change != null) change(ServerStandIn.Data);
            Start(ANNA, freshData: false);
            var book = (RidesBookViewModel)Resolve<IRidesBookControlViewModel>();
            var services = Resolve<IClientViewModelServices>();
            Do(() => book.OpenRidesBook(services.GetDevice(device)));
            // Fails here when the book loaded no days, rather than later inside a Single.
            Assert.NotEmpty(Get(() => book.Days));
            return book;
        }

        private void SelectRide(RidesBookViewModel book, DateTime begin)
        {
            // Single throws unless exactly one ride begins at that exact time.
            Do(() => book.SelectedRide = book.Rides.Single(r => r.BeginTime == begin));
        }

        private void SelectDay(RidesBookViewModel book, DateTime day)
        {
            // Only the date part is compared, so any begin time on that day matches; exactly one
            // day entry must match.
            Do(() => book.SelectedDay = book.Days.Single(d => d.BeginTime.Date == day));
        }

        private int ItemsInMap()
        {
            var map = Map;
            // Totals the track items over every ride in the map; an empty RidesInMap gives 0.
            return Get(() => map.RidesInMap.Sum(t => t.DeviceTrackItems.Count));
        }

        private string Popup()
        {
            ChildWindow top = TopWindow();
            // Null when no dialog is open; otherwise the top dialog must contain a TextBlock named
            // _msg.
            return top == null ? null : Get(() => ((TextBlock)top.FindName("_msg")).Text);
        }

        static void RemovePositions(Ixrazo.Server.StandIn.ServerData data, Guid device, DateTime from, DateTime to)
        {
            // Both bounds are inclusive; the lock keeps the removal from interleaving with other
            // code that locks SyncRoot while the program runs.
            lock (data.SyncRoot)
                data.Positions.RemoveAll(p => p.DeviceID == device && p.TimeGMT >= from && p.TimeGMT <= to);
        }

        [Fact]
        public void ARideIsShownInTheMap_ARideWithoutPositionsSaysSo()
        {
            var book = Open(OCTAVIA);
            SelectRide(book, new DateTime(2024, 5, 13, 6, 10, 0));
            Do(() => book.ShowRideInMapCommand.Execute(null));
            Assert.Equal(1, Get(() => Map.RidesInMap.Count));
            Assert.Equal(3, ItemsInMap());
            // Showing a ride also switches the book to its map tab.
            Assert.Same(Get(() => book.View.MapTab), Get(() => book.SelectedTabItem));
            Assert.False(Get(() => Map.IsBusy));
            // Ends the first program so the next Open starts over on edited data.
            Host.Dispose();

            // Removes positions from midnight to noon, which covers the ride starting at 06:10, so
            // the same selection now finds nothing.
            book = Open(OCTAVIA, data => RemovePositions(data, OCTAVIA, MAY13, MAY13.AddHours(12)));
            SelectRide(book, new DateTime(2024, 5, 13, 6, 10, 0));
            Do(() => book.ShowRideInMapCommand.Execute(null));
            Assert.Equal(Catalog.Msg_RideDoesntContainAnyData, Popup());
            // The map stays empty rather than keeping a ride with no items.
            Assert.Empty(Get(() => Map.RidesInMap));
        }

        [Fact]
        public void AnEngineCounterIntervalIsShownInTheMap()
        {
            var book = Open(OCTAVIA);
            // The record the user picks on the engine counter's tab: the SXM Octavia's input 3 on the morning of 14 May.
            Do(() => book.EngineCounter3.SelectedEcRecordItem = book.EngineCounter3.Items.Single());
            // Picking a record on the counter's tab sets the book-wide selection that
            // ShowECDataInMapCommand reads.
            Assert.Equal(new DateTime(2024, 5, 14, 7, 0, 0), Get(() => book.GloballySelectedEngineCounterRecord.BeginTime));
            Do(() => book.ShowECDataInMapCommand.Execute(null));
            Assert.Equal(3, ItemsInMap());
            Assert.Equal(OCTAVIA, Get(() => Map.RidesInMap.Single().DeviceID));
            Assert.Same(Get(() => book.View.MapTab), Get(() => book.SelectedTabItem));

            // The server has lost the interval's positions since.
            RemovePositions(ServerStandIn.Data, OCTAVIA, MAY14, MAY14.AddDays(1));
            // The command asks the server again rather than reusing the earlier result, so the
            // removal shows up as the no-data popup.
            Do(() => book.ShowECDataInMapCommand.Execute(null));
            Assert.Equal(Catalog.Msg_EcDetailDataDoesntContainsAnyData, Popup());
            Assert.Equal(0, ItemsInMap());
        }

        [Fact]
        public void ADayIsShownInTheMap_ADayWithoutDataSaysSo()
        {
            // The day list still holds MAY14 afterwards (SelectDay finds it below), so only that
            // day's positions are gone.
            var book = Open(OCTAVIA, data => RemovePositions(data, OCTAVIA, MAY14, MAY14.AddDays(1)));
            SelectDay(book, MAY13);
            Do(() => book.ShowDayInMapCommand.Execute(null));
            // A whole day gives six items, against three for one of its rides.
            Assert.Equal(6, ItemsInMap());
            // The ends of the day's two rides (the ignition switched off, on, off) are listed.
            Assert.Equal(3, Get(() => Map.DataInMapEvents.Count(e => e.Item1 == TrackItemEvent.RIDE_BEGIN_END)));
            Assert.Equal(MAY13, Get(() => Map.DayReportDate));
            // The next date is set to MAY14 even though that day's positions were removed before
            // opening.
            Assert.Equal(MAY14, Get(() => Map.DayReportNextDate));

            SelectDay(book, MAY14);
            Do(() => book.ShowDayInMapCommand.Execute(null));
            Assert.Equal(Catalog.Msg_DayReportDoesntContainAnyData, Popup());
            Assert.Equal(0, ItemsInMap());
        }

        [Fact]
        public void ABorderCrossingDayIsShownInTheMap()
        {
            var book = Open(IVECO);
            // The row of the rides-through-states tab the user picks: the Iveco in Austria on 13 May.
            Do(() => book.SelectedRidesBookRideThroughStatePerDay = book.RidesBookRidesThroughStatePerDay.Single(d => d.CountryCode == "AT"));
            // This command takes its day from the selected country row, not from SelectedDay.
            Do(() => book.ShowRidesThroughStatePerDayInMapCommand.Execute(null));
            Assert.Equal(MAY13, Get(() => Map.DayReportDate));
            Assert.Equal(8, ItemsInMap());
        }

        [Fact]
        public void ADaysRideIsShownByGsmBaseStations()
        {
            var book = Open(OCTAVIA);
            SelectDay(book, MAY14);
            // Enabled with the default permissions once a day is selected.
            Assert.True(Get(() => book.ShowRideByBaseStationForSelectedDayInMapCommand.CanExecute(null)));
            Do(() => book.ShowRideByBaseStationForSelectedDayInMapCommand.Execute(null));
            Assert.Equal(6, ItemsInMap());
            Assert.Equal(OCTAVIA, Get(() => Map.RidesInMap.Single().DeviceID));
            Host.Dispose();

            // Without the permission to view the rides book the command stays disabled.
            book = Open(OCTAVIA, data => data.FindUserByName("anna").Permisions.Remove(UserPermision.ViewRidesBook));
            SelectDay(book, MAY14);
            Assert.False(Get(() => book.ShowRideByBaseStationForSelectedDayInMapCommand.CanExecute(null)));
        }

        [Fact]
        public void StepsToTheNextAndPreviousDay_DisabledAtTheEnds()
        {
            var book = Open(OCTAVIA);
            SelectDay(book, MAY13);
            Do(() => book.ShowDayInMapCommand.Execute(null));
            var map = Map;
            // The book's first day has no previous day, so stepping back is disabled.
            Assert.False(Get(() => map.ShowPrevDayInMapCommand.CanExecute(null)));

            // The next day was fetched ahead: it shows even when the server has lost it since.
            RemovePositions(ServerStandIn.Data, OCTAVIA, MAY14, MAY14.AddDays(1));
            Do(() => map.ShowNextDayInMapCommand.Execute(null));
            Assert.Equal(MAY14, Get(() => map.DayReportDate));
            // Same six items as before the removal, showing the prefetched copy was drawn.
            Assert.Equal(6, ItemsInMap());
            // The book's last day disables stepping forward.
            Assert.False(Get(() => map.ShowNextDayInMapCommand.CanExecute(null)));

            // Stepping back from the last day returns to the first, again with six items.
            Do(() => map.ShowPrevDayInMapCommand.Execute(null));
            Assert.Equal(MAY13, Get(() => map.DayReportDate));
            Assert.Equal(6, ItemsInMap());
        }

        [Fact]
        public void CancellingASlowLoadEndsTheBusyState()
        {
            var book = Open(OCTAVIA);
            SelectRide(book, new DateTime(2024, 5, 13, 6, 10, 0));
            var map = Map;
            // The user cancels before the server's answer is in.
            Do(() =>
            {
                book.ShowRideInMapCommand.Execute(null);
                Assert.True(map.IsBusy);
                // The show command is disabled while the map is busy.
                Assert.False(book.ShowRideInMapCommand.CanExecute(null));
                map.CancelBusyStateCommand.Execute(null);
            });
            Assert.False(Get(() => map.IsBusy));
            Assert.Equal(Catalog.Msg_GetRidesBookRideDetailDataCanceled, Popup());
            Assert.Empty(Get(() => map.RidesInMap));
            // With nothing loading, cancelling is disabled again.
            Assert.False(Get(() => map.CancelBusyStateCommand.CanExecute(null)));
            var popup = TopWindow();
            // Closing the popup makes TopWindow return the next dialog rather than this one.
            Do(() => popup.DialogResult = true);

            // A cancelled load by base stations: the server's later answer is not drawn.
            SelectDay(book, MAY14);
            Do(() =>
            {
                book.ShowRideByBaseStationForSelectedDayInMapCommand.Execute(null);
                map.CancelBusyStateCommand.Execute(null);
            });
            Assert.False(Get(() => map.IsBusy));
            Assert.Equal(Catalog.Msg_GetBaseStationsBasedDetailDataCanceled, Popup());
            Assert.Empty(Get(() => map.RidesInMap));
        }

        [Fact]
        public void ATrackPointOpensInTheExternalMap_NoPointSaysSo()
        {
            var book = Open(OCTAVIA);
            SelectRide(book, new DateTime(2024, 5, 13, 6, 10, 0));
            Do(() => book.ShowRideInMapCommand.Execute(null));
            var map = Map;
            var first = Get(() => map.RidesInMap.Single().DeviceTrackItems.First());
            Do(() => map.ShowTrackItemInGoogleMapCommand.Execute(first));
            // HtmlPage.Requests records navigations: the entry carries the point's coordinates and
            // opens in a new window (_blank).
            Assert.Contains("Navigate http://maps.google.com/maps?q=50.0755,14.4378 _blank", Get(() => HtmlPage.Requests.ToList()));

            // A null parameter means no point is selected and yields the message instead of a
            // navigation.
            Do(() => map.ShowTrackItemInGoogleMapCommand.Execute(null));
            Assert.Equal(Catalog.Msg_TrackPointForOpenPositionInGoogleMapNotSelected, Popup());
        }
    }
}
