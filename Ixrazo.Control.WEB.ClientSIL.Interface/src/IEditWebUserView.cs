using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that adds or edits a web user; its view model closes it and listens to Closed.
    /// </summary>
    public interface IEditWebUserView : ISilverlightChildWindowView
    {
    }
}
