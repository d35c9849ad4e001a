using System;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// State of device
    /// </summary>
    public interface IWatchedDeviceState : ISearchKeywordsSupport
    {
        /// <summary>
        /// Read-only view; setters exist only on the device-specific interfaces.
        /// </summary>
        Guid ID { get; }

        #region Main state

        /// <summary>
        /// DeviceType
        /// </summary>
        WatchedDeviceType DeviceType { get; }

        /// <summary>
        /// Is ignition on
        /// </summary>
        bool IsIgnitionOn { get; }

        /// <summary>
        /// Is alarm
        /// </summary>
        bool IsAlarm { get; }

        /// <summary>
        /// Is shady (there may be a breakdown of navigation or communication)
        /// </summary>
        bool IsShady { get; }

        /// <summary>
        /// Last event is ACK
        /// </summary>
        bool IsAck { get; }

        /// <summary>
        /// Last event is NACK
        /// </summary>
        bool IsNoAck { get; }

        #endregion

        /// <summary>
        /// Guarded route check
        /// </summary>
        GuardedRouteCheckState GuardedRouteCheckState { get; }

        /// <summary>
        /// Stav notifikace
        /// </summary>
        UserNotificationSMSState NotificationSMS { get; }

        /// <summary>
        /// Stav kontroly pobytu vozidla mimo domovský stát
        /// </summary>
        OutOfHomeCountryCheckState OutOfHomeCountryCheckState { get; }

        /// <summary>
        /// Stav kontroly pobytu mimo registrovaného řidiče
        /// </summary>
        NotLoggedInDriverCheckState NotLoggedInDriverCheckState { get; }
    }
}
