using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that sets up a guarded route from a device's archived track.
    /// </summary>
    public interface IGuardedRouteFromArchiveDataView : ISilverlightChildWindowView
    {
    }
}
