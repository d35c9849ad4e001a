using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window with the basic settings of one device.
    /// </summary>
    public interface IEditDeviceBasicConfigView : ISilverlightChildWindowView
    {
    }
}
