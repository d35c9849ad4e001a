/*
 * Dialog view model contract holding a newsletter on/off flag and the e-mail address newsletters
 * go to.
 */
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface INewsletterSettingsViewModel : IDialogViewModel<INewsletterSettingsView, INewsletterSettingsViewModel>, System.IDisposable
    {
        bool NewsletterActive { get; set; }
        string NewsletterEmail { get; set; }
    }
}
