/*
 * Holds settings for columns 3 to 5 of the monitoring device list, each with a read-write
 * visibility flag and a read-only header string. Columns 1 and 2 have no members, so this
 * interface cannot hide or rename them.
 */
namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IMonitoringViewGUISettingsInfo
    {
        bool Monitoring_DevicesList_Column3Visible
        {
            get;
            set;
        }
        bool Monitoring_DevicesList_Column4Visible
        {
            get;
            set;
        }
        bool Monitoring_DevicesList_Column5Visible
        {
            get;
            set;
        }

        string Monitoring_DevicesList_Column3Header
        {
            get;
        }
        string Monitoring_DevicesList_Column4Header
        {
            get;
        }
        string Monitoring_DevicesList_Column5Header
        {
            get;
        }
    } // interface IMonitoringViewGUISettingsInfo
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
