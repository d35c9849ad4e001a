/*
 * Edits one custom e-mail sender address as a read-write string in a dialog view model that
 * implementers must also make disposable.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IChangeCustomEmailSenderAddressViewModel
    : IDialogViewModel<IChangeCustomEmailSenderAddressView, IChangeCustomEmailSenderAddressViewModel>,
      IDisposable
    {
        string EmailSenderAddress
        {
            get;
            set;
        }
    }
}
