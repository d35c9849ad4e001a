/*
 * Base for the map tests. Each instance resets the main Dispatcher and builds a fresh
 * OpenStreetMap; Dispose resets the Dispatcher again and restores the synchronization context
 * captured when the instance was created. Helpers build map items tied to the Ui queue dispatcher
 * and read back the elements the map's layers hold, so tests check elements rather than pixels.
 * xUnit creates and disposes one instance per test, so each test gets its own map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Ixrazo.Control.WEB.ClientSIL.Tests.Utils;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.SilverlightMap;
using Ixrazo.Utils.SilverlightMap.Interface;
using Microsoft.Maps.MapControl;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Map
{
    /// <summary>A fresh map on a fresh UI dispatcher (the test's thread), and what the map shows.</summary>
    public abstract class MapBench : IDisposable
    {
        /// <summary>
        /// Captured when the field initialisers run, before the constructor body, and put back in
        /// Dispose.
        /// </summary>
        private readonly SynchronizationContext savedContext = SynchronizationContext.Current;
        internal readonly QueueUIDispatcher Ui = new QueueUIDispatcher();
        protected readonly OpenStreetMap Map;

        protected MapBench()
        {
            // Reset before the map is created, so the map's queued work goes to a new main
            // dispatcher rather than one left over from an earlier test.
            Dispatcher.ResetMain();
            Map = new OpenStreetMap();
        }

        public void Dispose()
        {
            Dispatcher.ResetMain();
            SynchronizationContext.SetSynchronizationContext(savedContext);
        }

        /// <summary>Runs the map's queued view change (ViewChangeStart .. ViewChangeEnd).</summary>
        protected static void RunViewChanges() { Dispatcher.Main.RunPending(); }

        /// <summary>All elements of type T on the map's layers.</summary>
        protected List<T> Shown<T>() where T : UIElement
        {
            // Only direct children of MapLayer children of the map are counted; elements placed on
            // the map outside a layer are not included.
            return Map.Children.OfType<MapLayer>().SelectMany(l => l.Children).OfType<T>().ToList();
        }

        protected MapDevice Device(int latitudeMS, int longitudeMS, bool withImage = true)
        {
            // Every device gets the same visual id and brushes. Passing withImage false leaves
            // PushpinImage null, which MapDevicesLayerTests shows keeps the device off the map.
            return new MapDevice(Ui, Guid.NewGuid())
            {
                PushpinImage = withImage ? new Image() : null,
                VisualId = "1AB 2345",
                VisualIdForeground = new SolidColorBrush(Colors.Black),
                VisualIdBackground = new SolidColorBrush(Colors.White),
                Position = new DeviceLocation(latitudeMS, longitudeMS, 300)
            };
        }

        protected MapDeviceTrack Track(int points, Func<int, bool> mustBeVisible = null)
        {
            var track = new MapDeviceTrack(Ui, Guid.NewGuid());
            for (int i = 0; i < points; i++)
                track.DeviceTrackItems.Add(TrackItem(180000000 + i * 1000, 50400000 + i * 1000, mustBeVisible != null && mustBeVisible(i)));
            return track;
        }

        protected MapDeviceTrackItem TrackItem(int latitudeMS, int longitudeMS, bool mustBeVisible = false)
        {
            return new MapDeviceTrackItem(Ui, Guid.NewGuid(), false) { LatitudeMS = latitudeMS, LongitudeMS = longitudeMS, PushpinImage = new Image(), MustBeVisible = mustBeVisible };
        }

        protected static Location Degrees(int latitudeMS, int longitudeMS)
        {
            // There are 3600000 ms of arc in a degree, so 180000000 becomes 50.
            return new Location(latitudeMS / 3600000d, longitudeMS / 3600000d);
        }
    }

    /// <summary>A track point menu as the view gives it to the map.</summary>
    internal sealed class TestTrackItemMenu : ITrackItemContextMenu
    {
        public MapDeviceTrackItem TrackItem { get; set; }
        public bool IsOpen { get; set; }
        /// <summary>
        /// Returns null; the tests only read IsOpen and the TrackItem that the map sets.
        /// </summary>
        public ItemCollection Items { get { return null; } }
        public object DataContext { get; set; }
    }
}
