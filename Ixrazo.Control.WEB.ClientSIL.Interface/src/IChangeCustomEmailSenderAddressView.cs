using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that edits the sender address used on outgoing emails.
    /// </summary>
    public interface IChangeCustomEmailSenderAddressView : ISilverlightChildWindowView
    {
    }
}
