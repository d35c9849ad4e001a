using System;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// ViewType is covariant, so a model for a derived view can be used where a model for the base
    /// view is expected.
    /// </summary>
    public interface IDeviceDetailInMapViewModel<out ViewType>
       :
            IViewModel<ViewType>
        where
            ViewType : IDeviceDetailInMapView
    {
        Guid DeviceId { get; }

        WatchedDeviceType DeviceType { get; }

        /// <summary>
        /// Refreshes the detail from a device snapshot, in the given units, and says whether the
        /// alarm state is shown.
        /// </summary>
        void UpdateByDevice(WatchedDevice extDevice, SupportedUnits extUnits, bool extShowAlarmStateOnWeb);

        void UpdateByDeviceExtendedConfig(WatchedDeviceExtendedConfig extDeviceExtendeConfig);

        /// <summary>
        /// used for notification from (VM --&gt; V) to (VM &lt;-- V), because V don't know V.<see
        /// cref="IDataContext"/>
        /// </summary>
        event Action OnViewCloseRequested;
    } // interface IDeviceDetailInMapViewModel	
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
