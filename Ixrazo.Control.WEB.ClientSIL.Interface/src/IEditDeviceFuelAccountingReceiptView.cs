using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that adds or edits a fuel accounting receipt of one device.
    /// </summary>
    public interface IEditDeviceFuelAccountingReceiptView : ISilverlightChildWindowView
    {
    }
}
