using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that edits a device's fuel tank volume read over FMS CAN.
    /// </summary>
    public interface IEditDeviceFMS_CAN_FuelTankVolumeView : ISilverlightChildWindowView
    {
    }
}
