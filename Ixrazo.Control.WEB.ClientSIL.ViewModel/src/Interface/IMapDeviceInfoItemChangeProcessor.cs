/*
 * Declares callbacks for a map device info item whose trace display or device display in the map
 * changed.
 */
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.SysSIL.Portable.Geometry;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IMapDeviceInfoItemChangeProcessor
    {
        void ShowTraceInMapChanged(MonitoringViewModel.MapDeviceInfoItem extDevice);
        void ShowDeviceInMapChanged(MonitoringViewModel.MapDeviceInfoItem extDevice);
    }
}
