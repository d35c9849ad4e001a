/*
 * Edits one PaymentCard under a caption. Both members are read-write, and implementers must also
 * be disposable.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditPaymentCardViewModel
    :
        IDialogViewModel<IEditPaymentCardView, IEditPaymentCardViewModel>,
        IDisposable
    {
        string ViewCaption
        {
            get;
            set;
        }

        PaymentCard Card
        {
            get;
            set;
        }
    }
}
