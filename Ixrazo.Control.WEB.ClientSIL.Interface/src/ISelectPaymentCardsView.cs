using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The payment card picker window.
    /// </summary>
    public interface ISelectPaymentCardsView : ISilverlightChildWindowView
    {
    }
}
