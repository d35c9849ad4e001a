/*
 * Checks which MapDevicePushpin markers OpenStreetMap keeps on its devices layer as the assigned
 * MapDevice collection changes. The tests identify markers by their Name, which they expect to be
 * the device id as a string.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.SilverlightMap;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Map
{
    /// <summary>Which devices MapDevicesData puts on the devices layer and takes off.</summary>
    public class MapDevicesLayerTests : MapBench
    {
        /// <summary>
        /// ObservableCollection offers no public reset. This method rewrites the protected Items
        /// list without any per-item events and then raises a single Reset, as a bulk reload would.
        /// </summary>
        private sealed class ResettableCollection<T> : ObservableCollection<T>
        {
            public void ResetTo(IEnumerable<T> items)
            {
                Items.Clear();
                foreach (var i in items) Items.Add(i);
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        private List<string> ShownDevices()
        {
            return Shown<MapDevicePushpin>().Select(p => p.Name).ToList();
        }

        [Fact]
        public void DevicesWithAnImageFollowTheirCollection()
        {
            MapDevice d1 = Device(180000000, 50400000), noImage = Device(180100000, 50500000, false), d3 = Device(180200000, 50600000), d4 = Device(1, 2);
            var devices = new ObservableCollection<MapDevice> { d1, noImage };
            Map.Devices = devices;
            // noImage is missing from the result because a device without a pushpin image gets no
            // marker.
            Assert.Equal(new[] { d1.DeviceID.ToString() }, ShownDevices());

            devices.Add(d3);
            devices.Remove(d1);
            Assert.Equal(new[] { d3.DeviceID.ToString() }, ShownDevices());

            devices[1] = d4; // replaces d3
            Assert.Equal(new[] { d4.DeviceID.ToString() }, ShownDevices());

            // Another collection: the old devices go, and the old collection is no longer followed.
            Map.Devices = new ObservableCollection<MapDevice> { d1 };
            // A change to the replaced collection must not reach the map.
            devices.Add(d3);
            Assert.Equal(new[] { d1.DeviceID.ToString() }, ShownDevices());
        }

        [Fact]
        public void ResetKeepsTheMarkersOfDevicesStillThereAndAddsTheNewOnes()
        {
            MapDevice d1 = Device(180000000, 50400000), d2 = Device(180100000, 50500000), d3 = Device(180200000, 50600000);
            var devices = new ResettableCollection<MapDevice> { d1, d2 };
            Map.Devices = devices;
            MapDevicePushpin d1Marker = Shown<MapDevicePushpin>().Single(p => p.Name == d1.DeviceID.ToString());

            devices.ResetTo(new[] { d1, d3 });

            // Ordering on whether the name is d3's puts d1 first, because false sorts before true,
            // so the check does not depend on marker order.
            Assert.Equal(new[] { d1.DeviceID.ToString(), d3.DeviceID.ToString() }, ShownDevices().OrderBy(n => n == d3.DeviceID.ToString()).ToList());
            // The very same marker object for d1 survives the Reset rather than being recreated.
            Assert.Contains(d1Marker, Shown<MapDevicePushpin>());
        }
    }
}
