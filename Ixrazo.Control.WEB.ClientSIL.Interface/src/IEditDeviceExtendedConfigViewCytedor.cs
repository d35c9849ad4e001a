namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The extended config window for Cytedor devices; the null driver entry comes from the base view.
    /// </summary>
    public interface IEditDeviceExtendedConfigViewCytedor : IEditDeviceExtendedConfigView
    {
    }
}
