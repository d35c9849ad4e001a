namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The extended config window for Level devices; the null driver entry comes from the base view.
    /// </summary>
    public interface IEditDeviceExtendedConfigViewLevel : IEditDeviceExtendedConfigView
    {
    }
}
