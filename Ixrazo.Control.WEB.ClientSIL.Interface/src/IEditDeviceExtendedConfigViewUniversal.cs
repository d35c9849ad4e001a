namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The extended config window for devices of the universal types; the null driver entry comes
    /// from the base view.
    /// </summary>
    public interface IEditDeviceExtendedConfigViewUniversal : IEditDeviceExtendedConfigView
    {
    }
}
