using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that shows or hides columns of the monitoring devices list.
    /// </summary>
    public interface IEditMonitoringMapDevicesListColumnsSettingsView : ISilverlightChildWindowView
    {
    }
}
