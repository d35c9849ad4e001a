using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that sets the password of a web user; its view model listens to Closed.
    /// </summary>
    public interface ISetWebUserPasswordView : ISilverlightChildWindowView
    {
    }
}
