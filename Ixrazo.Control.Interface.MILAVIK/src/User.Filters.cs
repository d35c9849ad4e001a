/*
 * Decides whether an event or a watched device passes this user's filters, reading User's
 * AllEventsEnabled, AllDevicesEnabled, EnabledEvents and DeviceIDs. An event must pass the type
 * check before the device check.
 */
using Ixrazo.Utils.CommSIL;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public partial class User
    {
        public virtual bool EventEnabledByFilter(SystemEvent extEvent)
        {
            {
                if (!this.AllEventsEnabled)
                {
                    // Count <= 0 means the event's Type is not in EnabledEvents, so an empty list
                    // rejects every event here.
                    if (this.EnabledEvents.Count(et => et == extEvent.Type) <= 0)
                        return false;
                }

                WatchedDeviceEvent wde = extEvent as WatchedDeviceEvent;
                // Events that are not WatchedDeviceEvent skip the device check and return true.
                if (wde != null && !this.AllDevicesEnabled)
                    if (this.DeviceIDs.Count(id => id == wde.DeviceID) > 0)
                        return true;
                    else
                        return false;
                return true;
            }
        }

        public virtual bool DeviceEnabledByFilter(WatchedDevice extDevice)
        {
            {
                // A null device is rejected even when AllDevicesEnabled is true.
                if (extDevice != null)
                {
                    if (this.AllDevicesEnabled)
                        return true;
                    return this.DeviceIDs.Contains(extDevice.ID);
                }
                return false;
            }
        }
    }
}
