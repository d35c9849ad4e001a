/*
 * Declares the logic that updates a searchable map device from a watched device, its extended
 * config and the current user, using the given UI dispatcher.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable.Geometry;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IMapDeviceBL
    {
        void UpdateByDeviceState(IUIDispatcher extDispatcher,
                                 SearchableMapDevice extMapDevice, WatchedDevice extWatchedDevice,
                                 WatchedDeviceExtendedConfig extDeviceExtendedConfig, WebUser extActualUser);
    }
}
