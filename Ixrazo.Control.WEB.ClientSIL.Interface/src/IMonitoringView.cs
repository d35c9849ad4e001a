using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The monitoring page with the map and the devices list.
    /// </summary>
    public interface IMonitoringView : ISilverlightView
    {
    }
}
