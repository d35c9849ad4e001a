/*
 * Card picker dialog: the caller fills AvailableCards and a caption, and reads the chosen cards
 * from read-only SelectedCards.
 */
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface ISelectPaymentCardsViewModel : IDialogViewModel<ISelectPaymentCardsView, ISelectPaymentCardsViewModel>
    {
        string ViewCaption { get; set; }
        PaymentCard[] AvailableCards { get; set; }
        PaymentCard[] SelectedCards { get; }
    }
}
