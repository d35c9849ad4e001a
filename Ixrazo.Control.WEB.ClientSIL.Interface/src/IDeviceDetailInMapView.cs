/*
 * Exposes only the watched device's type for a device detail shown on the map.
 */
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IDeviceDetailInMapView
        :
            ISilverlightView
    {
        WatchedDeviceType DeviceType { get; }
    }
}
