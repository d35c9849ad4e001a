/*
 * Declares the contract that keeps map traces in step with device additions, removals, received
 * events and trace visibility changes.
 */
using System.Collections.ObjectModel;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable.Geometry;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IBaseStationMapTracesManager
    {
        //----------------------------------------------------------------------
        void ShowTraceInMapChanged(MonitoringViewModel.MapDeviceInfoItem extDevice);
        void NewWatchedDeviceRxEventReceived(WatchedDeviceRxEvent extRxEvent);
        void DeviceRemoved(WatchedDevice extDevice);
        void AllDevicesRemoved();
        void AddDevice(WatchedDevice extDevice);

        /// <summary>
        /// Write-only, so callers hand in the collection the implementation works on and cannot
        /// read it back through this interface.
        /// </summary>
        ObservableCollection<MapDeviceTrack> Traces { set; }

    }
}
