/*
 * Supplies grid text brushes, typed as object, for deleted, unassigned and ordinary payment cards.
 */
namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IPaymentCardStateBrushFactory
    {
        object GridForeground_DeletedCard();
        object GridForeground_UnassignedCard();
        object GridForeground_CommonCard();
    }
}
