/*
 * Tests MapDayDataCache against ArchiveServer, a fake server that records each archive request and
 * answers it only when the test calls Answer. The cache is expected to fetch one day at a time:
 * the shown day first, then the next day, then the previous one. It should raise OnDayDataLoaded
 * only for the shown day. When the user steps on, a stale request should be cancelled or its
 * answer ignored. Every event the map receives is recorded in shown as the day, the state count
 * and the cancelled flag.
 */
using System;
using System.Collections.Generic;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.ViewModels
{
    /// <summary>A day on the map, with its neighbours fetched ahead, stepping through days, cancelling.</summary>
    public class MapDayDataCacheTests
    {
        /// <summary>
        /// Static, so every test in the class asks for the same vehicle; a different vehicle is
        /// made with a new Guid.
        /// </summary>
        private static readonly Guid Car = Guid.NewGuid();
        private readonly ArchiveServer server = new ArchiveServer();
        private readonly MapDayDataCache cache;
        /// <summary>What the map was told: day, number of states, cancelled.</summary>
        private readonly List<Tuple<DateTime, int, bool>> shown = new List<Tuple<DateTime, int, bool>>();

        public MapDayDataCacheTests()
        {
            cache = new MapDayDataCache(server.ClientServices, Fake<ISilViewModelGuiServices>.Create(), DanielVaughan.Logging.LogManager.GetLog(typeof(MapDayDataCacheTests)));
            // data.Length is read even for a cancelled event, so the cache is expected to pass an
            // empty array there rather than null.
            cache.OnDayDataLoaded += (dev, day, data, error, cancelled) => shown.Add(Tuple.Create(day, data.Length, cancelled));
        }

        private static DateTime Day(int d) { return new DateTime(2024, 5, d); }

        private void AssertAsked(int extIndex, DateTime extDay)
        {
            object[] r = server.Requests[extIndex];
            Assert.Equal(Car, r[0]);
            Assert.Equal(extDay, r[1]);
            // A day is requested from its midnight up to one millisecond before the next midnight,
            // so Day(10) ends at 23:59:59.999 on day 10.
            Assert.Equal(extDay.AddDays(1).AddMilliseconds(-1), r[2]);
        }

        /// <summary>Shows day 10 (from an empty cache), days 9 and 11 come ahead: three requests, one at a time.</summary>
        private void ShowDay10()
        {
            // The time 15:00 is passed in to show that the request starts at the beginning of the
            // day, not at the given time.
            cache.GetDayData(Car, Day(10).AddHours(15), Day(9), Day(11));
            Assert.Single(server.Requests);
            AssertAsked(0, Day(10));
            // The next request goes out only after this answer, which is why Requests grows by one
            // with each Answer.
            server.Answer(0, 3);
            AssertAsked(1, Day(11));
            server.Answer(1, 2);
            AssertAsked(2, Day(9));
            server.Answer(2, 4);
        }

        [Fact]
        public void TheShownDayIsAskedFirstThenTheNextAndThePreviousDayWithoutShowingThem()
        {
            ShowDay10();

            Assert.Equal(3, server.Requests.Count);
            Assert.Equal(new[] { Tuple.Create(Day(10), 3, false) }, shown);
        }

        [Fact]
        public void SteppingToANeighbourShowsItFromTheCacheAndFetchesOnlyTheNewNeighbour()
        {
            ShowDay10();

            // Day 11 was fetched ahead, so it is shown from the cache at once with its 2 states.
            // Day 10 is cached too, which leaves day 12 as the only new request.
            cache.GetDayData(Car, Day(11), Day(10), Day(12));
            Assert.Equal(Tuple.Create(Day(11), 2, false), shown[1]);
            Assert.Equal(4, server.Requests.Count);
            AssertAsked(3, Day(12));

            // A further step before day 12 arrived: its request is cancelled on the server, and
            // its late answer is not shown in place of day 13.
            cache.GetDayData(Car, Day(13), Day(12), Day(14));
            AssertAsked(4, Day(13));
            // In a request, index 3 is its id and index 4 holds the ids to cancel. The day-13
            // request carries the id of the still-pending day-12 request.
            Assert.Equal(new[] { (Guid)server.Requests[3][3] }, (Guid[])server.Requests[4][4]);
            // Day 12's answer arrives after the step, so nothing new is shown and the count stays
            // at two.
            server.Answer(3, 5);
            Assert.Equal(2, shown.Count);
            server.Answer(4, 1);
            Assert.Equal(Tuple.Create(Day(13), 1, false), shown[2]);

            // Another vehicle: nothing comes from the cache of the first one.
            int asked = server.Requests.Count;
            // With no neighbours given, only the shown day is requested, and the first vehicle's
            // cached days are not used.
            cache.GetDayData(Guid.NewGuid(), Day(11), null, null);
            Assert.Equal(3, shown.Count);
            Assert.Equal(asked + 1, server.Requests.Count);
        }

        [Fact]
        public void SteppingToAQueuedNeighbourWhileADayIsFetchedAsksForItOnce()
        {
            cache.GetDayData(Car, Day(10), Day(9), Day(11));
            // Day 11 has so far only been queued as a neighbour while day 10 is in flight.
            // Stepping to it sends exactly one request for it, and the request after that is for
            // day 12 rather than a second one for day 11.
            cache.GetDayData(Car, Day(11), Day(10), Day(12));
            AssertAsked(1, Day(11));
            server.Answer(1, 2);
            AssertAsked(2, Day(12));
            Assert.Equal(new[] { Tuple.Create(Day(11), 2, false) }, shown);
        }

        [Fact]
        public void CancellingTellsTheMapTheDayWasCancelledWithoutAskingTheServer_TheLateAnswerIsCachedNotShown()
        {
            cache.GetDayData(Car, Day(10), null, null);
            // The cancel is reported to the map at once, as a cancelled event with no states, and
            // nothing is sent to the server.
            cache.CancelPendingGetDayData(Car, Day(10));

            Assert.Equal(new[] { Tuple.Create(Day(10), 0, true) }, shown);
            Assert.Single(server.Requests);

            // The late answer is stored but not shown. The next GetDayData for day 10 is then
            // served from the cache, with no second request.
            server.Answer(0, 3);
            Assert.Single(shown);
            cache.GetDayData(Car, Day(10), null, null);
            Assert.Equal(Tuple.Create(Day(10), 3, false), shown[1]);
            Assert.Single(server.Requests);
        }
    }
}
