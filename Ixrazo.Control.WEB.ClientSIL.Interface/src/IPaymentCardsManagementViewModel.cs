using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// Dialog that lists payment cards and assigns them to devices; the caller shows its View and
    /// learns of the end through OnViewClosed.
    /// </summary>
    public interface IPaymentCardsManagementViewModel
        : IDialogViewModel<IPaymentCardsManagementView, IPaymentCardsManagementViewModel>
    {
    }
}
