using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that reminds the user to set up the newsletter; its view model closes it.
    /// </summary>
    public interface INewsletterSettingsReminderView : ISilverlightChildWindowView
    {
    }
}
