using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window with the route settings of one device; its view model closes it after OK.
    /// </summary>
    public interface IEditDeviceSettingsView : ISilverlightChildWindowView
    {
    }
}
