using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The route picker window.
    /// </summary>
    public interface ISelectRouteView : ISilverlightChildWindowView
    {
    }
}
