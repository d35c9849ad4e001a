using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that lists payment cards and assigns them to devices.
    /// </summary>
    public interface IPaymentCardsManagementView : ISilverlightChildWindowView
    {
    }
}
