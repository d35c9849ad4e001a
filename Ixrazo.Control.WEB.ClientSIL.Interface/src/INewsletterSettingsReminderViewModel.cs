/*
 * Holds one read-write NewsletterEmail string for the newsletter settings reminder dialog.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface INewsletterSettingsReminderViewModel
    :
        IDialogViewModel<INewsletterSettingsReminderView, INewsletterSettingsReminderViewModel>,
        IDisposable
    {
        string NewsletterEmail
        {
            get;
            set;
        }
    }
}
