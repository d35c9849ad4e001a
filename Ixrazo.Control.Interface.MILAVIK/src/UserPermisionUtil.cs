namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Names of the user permissions by what they guard in the monitoring map.
    /// </summary>
    public static class UserPermisionUtil
    {
        /// <summary>
        /// The device tooltip in the map may show the alarm state.
        /// </summary>
        public const UserPermision AccessToolTipsWithDevPerm = UserPermision.ShowAlarmStateOnWeb;

        /// <summary>
        /// The users to whom a device is assigned may be shown.
        /// </summary>
        public const UserPermision ShowUsers = UserPermision.ShowSubordinateUsersForDevice;

        /// <summary>
        /// The map shows only the devices the user chose for it (GUISettings.DeviceInMapIDs).
        /// </summary>
        public const UserPermision HideAllExceptDevicesInMap = UserPermision.CustomizeShowDeviceInMap;

        /// <summary>
        /// The rides book of a device may be opened.
        /// </summary>
        public const UserPermision RidesBookAccessTool = UserPermision.RidesBook;

        /// <summary>
        /// The guarded routes of a device may be set.
        /// </summary>
        public const UserPermision GuardedRouteAdd = UserPermision.DeviceRoutesConfiguration;
    }
}
