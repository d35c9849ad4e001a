namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Event types under the names the monitoring view model matches received events by.
    /// </summary>
    public static class WatchedDeviceEventTypeEnum
    {
        /// <summary>
        /// The unit's answer to a position request (the GPS position query).
        /// </summary>
        public const EventType Indicator_GPS_GetGPS_Query_Response = EventType.PositionRequestResponse;
    }
}
