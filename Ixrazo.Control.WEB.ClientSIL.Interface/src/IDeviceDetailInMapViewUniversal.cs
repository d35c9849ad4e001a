namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The map detail of one device for devices of the universal types; the device type comes from
    /// the base view.
    /// </summary>
    public interface IDeviceDetailInMapViewUniversal : IDeviceDetailInMapView
    {
    }
}
