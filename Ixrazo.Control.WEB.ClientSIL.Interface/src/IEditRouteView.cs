using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that adds or edits a guarded route.
    /// </summary>
    public interface IEditRouteView : ISilverlightChildWindowView
    {
    }
}
