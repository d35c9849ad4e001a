using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The login page; its view model acts when the page is Loaded.
    /// </summary>
    public interface IMainPageView : ISilverlightView
    {
    }
}
