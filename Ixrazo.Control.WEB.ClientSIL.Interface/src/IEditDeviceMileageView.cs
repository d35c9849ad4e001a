using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that adds or edits a mileage record of one device.
    /// </summary>
    public interface IEditDeviceMileageView : ISilverlightChildWindowView
    {
    }
}
