namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The map detail of one device for SXM devices; the device type comes from the base view.
    /// </summary>
    public interface IDeviceDetailInMapViewSXM : IDeviceDetailInMapView
    {
    }
}
