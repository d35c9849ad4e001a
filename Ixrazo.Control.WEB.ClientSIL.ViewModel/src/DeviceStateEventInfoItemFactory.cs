/*
 * Builds a DeviceStateEventInfoItem for one device event by filling in the device ID, event type
 * and time, and copying the GPS position of a level-watched device state into the new item. Every
 * item is tied to the single UI dispatcher passed in at construction.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class DeviceStateEventInfoItemFactory : IDeviceStateEventInfoItemFactory
    {
        private readonly IUIDispatcher dispatcher;

        public DeviceStateEventInfoItemFactory(IUIDispatcher extDispatcher)
        {
            // The dispatcher is checked once here because it is handed to every item this factory
            // creates.
            if (extDispatcher == null)
            {
                throw new ArgumentNullException("extDispatcher");
            }
            dispatcher = extDispatcher;
        }

        public DeviceStateEventInfoItem Create(
            Guid extDeviceID,
            EventType extEventType,
            DateTime extEventTime,
            ILevelWatchedDeviceState extLevelState)
        {
            // A null state yields a null item rather than an item without a position, so callers
            // must check the result.
            if (extLevelState != null)
            {
                return new DeviceStateEventInfoItem(dispatcher)
                {
                    DeviceID = extDeviceID,
                    Type = extEventType,
                    EventTime = extEventTime,
                    LatitudeMs = extLevelState.GPSPosition.LatitudeMs,
                    LongitudeMs = extLevelState.GPSPosition.LongitudeMs,
                    HeightM = extLevelState.GPSPosition.HeightM,
                    PlaceName = extLevelState.GPSPosition.PlaceName
                };
            }
            else
            {
                return null;
            }
        }
    }
}
