/*
 * Child-window view for picking a device, exposing its active and inactive device tabs as objects.
 */
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface ISelectDeviceView : ISilverlightChildWindowView
    {
        object ActiveDevicesTab { get; }
        object InactiveDevicesTab { get; }
    }
}
