namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Names of the device permissions by what they guard in the monitoring map.
    /// </summary>
    public static class DevicePermisionUtil
    {
        /// <summary>
        /// The device may be shown in the monitoring list and map.
        /// </summary>
        public const DevicePermision Visible = DevicePermision.Device_Monitoring;

        /// <summary>
        /// A position request may be sent to the device from the web.
        /// </summary>
        public const DevicePermision PositionRequest = DevicePermision.Device_WebSendPositionRequest;
    }
}
