/*
 * One row in the device picker's lists. It holds read-only device identity, type and state data,
 * plus two settable members, IsSelected and GridBackground.
 */
using System;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface ISelectedDeviceInfoItem
    {
        Guid DeviceID { get; }
        bool DeviceActive { get; }
        WatchedDeviceType DeviceType { get; }
        bool IsSelected { get; set; }
        string VisualId { get; }
        string RegNo { get; }
        /// <summary>
        /// ModemID is an Int16, so values are limited to the short range.
        /// </summary>
        Int16 ModemID { get; }
        string Description { get; }
        bool EngineCounterEnabled { get; }
        CAN_FuelTankLevelUnits? FuelTankLevelUnits { get; }
        string SearchKeywords { get; }
        /// <summary>
        /// Typed as object, like the brushes returned by the factories in this namespace.
        /// </summary>
        object GridBackground { get; set; }
        /// <summary>
        /// SMS notification counts, for the month and in total.
        /// </summary>
        int NotificationSMS_MonthlyCount { get; }
        int NotificationSMS_TotalCount { get; }
        string CustomPlaceNamingState { get; }
    }
}
