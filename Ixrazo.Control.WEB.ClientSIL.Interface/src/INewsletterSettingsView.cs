using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window with the newsletter subscription settings.
    /// </summary>
    public interface INewsletterSettingsView : ISilverlightChildWindowView
    {
    }
}
