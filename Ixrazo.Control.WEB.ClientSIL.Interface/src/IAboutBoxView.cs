using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The about box window, shown by the gui services through its view model.
    /// </summary>
    public interface IAboutBoxView : ISilverlightChildWindowView
    {
    }
}
