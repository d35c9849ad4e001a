namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The map detail of one device for KKM devices; the device type comes from the base view.
    /// </summary>
    public interface IDeviceDetailInMapViewKKM : IDeviceDetailInMapView
    {
    }
}
