namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The map detail of one device for Cytedor devices; the device type comes from the base view.
    /// </summary>
    public interface IDeviceDetailInMapViewCytedor : IDeviceDetailInMapView
    {
    }
}
