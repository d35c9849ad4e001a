using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window where the user changes the own password; its view model closes it and listens to
    /// Closed.
    /// </summary>
    public interface IChangePasswordView : ISilverlightChildWindowView
    {
    }
}
