/*
 * Declares a factory that builds a device state event info item from a device ID, an event type,
 * an event time and a level state.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.SysSIL.Portable.Geometry;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IDeviceStateEventInfoItemFactory
    {
        DeviceStateEventInfoItem Create(Guid extDeviceID, EventType extEventType, DateTime extEventTime,
                                        ILevelWatchedDeviceState extLevelState);
    }
}
