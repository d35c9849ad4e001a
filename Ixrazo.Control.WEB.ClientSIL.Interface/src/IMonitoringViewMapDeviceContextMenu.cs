/*
 * Carries one read-write MapDevice for the monitoring map's device context menu.
 */
using Ixrazo.Utils.Silverlight;


namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IMonitoringViewMapDeviceContextMenu
    {
        MapDevice Device
        {
            get;
            set;
        }
    } // interface IMonitoringViewMapDeviceContextMenu
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
