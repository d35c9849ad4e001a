using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that edits the monthly fuel tank rest of one device.
    /// </summary>
    public interface IEditDeviceMonthlyFuelTankRestView : ISilverlightChildWindowView
    {
    }
}
