/*
 * Turns the latest state of one tracked device into the look of its map marker:
 * UpdateByDeviceState writes label text, search keywords, a one-time context menu, position,
 * heading, pushpin image and size, and label brushes onto a SearchableMapDevice. The constructor
 * stores an image factory, a brush factory and GUI services, and the update reads them but never
 * replaces them. The update branches on DeviceType, then on whether the given user may see an
 * alarm, then on data age, then on whether a position is available. The vehicle type from the
 * optional extended config picks the concrete image.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    using System;
    using System.Collections.Generic;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.Silverlight.Interface;
    using Ixrazo.Control.Interface.MILAVIK;
    using Ixrazo.Control.InterfaceSIL;

    /// <summary>
    /// Business logic for the SearchableMapDevice.
    /// </summary>
    public class MapDeviceBL : Interface.IMapDeviceBL
    {
        #region Constants ***************************************************

        /// <summary>
        /// Size of the small device image in pixels.
        /// </summary>
        public const int DEVICE_IMAGE_SIZE_SMALL_PX = 16;

        /// <summary>
        /// Size of the large device image in pixels.
        /// </summary>
        public const int DEVICE_IMAGE_SIZE_LARGE_PX = 28;
        #endregion Constants ------------------------------------------------

        #region Fields ******************************************************

        /// <summary>
        /// Factory of the pushpin images.
        /// </summary>
        private IPushpinImageFactory pushpinImageFactory;

        /// <summary>
        /// Factory of the device state brushes.
        /// </summary>
        private IDeviceStateBrushFactory deviceBrushFactory;

        /// <summary>
        /// GUI services of the client.
        /// </summary>
        private ISilViewModelGuiServices clientGuiServices;
        #endregion Fields ---------------------------------------------------

        #region Constructors ************************************************

        /// <summary>
        /// Constructor with dependency injection.
        /// </summary>
        /// <param name="extPushpinImageFactory">IPushpinImageFactory implementation.</param>
        /// <param name="extDeviceBrushFactory">IDeviceStateBrushFactory implementation.</param>
        /// <param name="extClientGuiServices">ISilViewModelGuiServices implementation.</param>
        public MapDeviceBL(IPushpinImageFactory extPushpinImageFactory, IDeviceStateBrushFactory extDeviceBrushFactory, ISilViewModelGuiServices extClientGuiServices)
        {
            // Testovani vstupnich parametru.
            if (extPushpinImageFactory == null)
            {
                // All three dependencies are required. A null one fails here at construction
                // instead of later, inside an update.
                throw new ArgumentNullException("extPushpinImageFactory");
            }

            // The checks run in parameter order. When several arguments are null, the exception
            // names the first of them, so extPushpinImageFactory is reported before
            // extDeviceBrushFactory.
            if (extDeviceBrushFactory == null)
            {
                // The name passed to the exception matches the constructor parameter, so the
                // exception's ParamName points the caller at the brush factory argument.
                throw new ArgumentNullException("extDeviceBrushFactory");
            }

            // The GUI services are read only when a marker has no context menu yet, but they are
            // still required here, together with the two factories.
            if (extClientGuiServices == null)
            {
                // No field is assigned before all three tests pass. A failing check therefore
                // leaves no partly built object behind.
                throw new ArgumentNullException("extClientGuiServices");
            }

            // Vlastnosti.
            this.pushpinImageFactory = extPushpinImageFactory;
            // The brush factory is the only source of the VisualIdBackground and
            // VisualIdForeground values that UpdateByDeviceState writes.
            this.deviceBrushFactory = extDeviceBrushFactory;
            // Within this class the GUI services are used in one place only: the context-menu
            // block of UpdateByDeviceState.
            this.clientGuiServices = extClientGuiServices;
        }
        #endregion Constructors ---------------------------------------------

        #region Interface implementation ************************************
        /// <summary>
        /// Update MapDevice by the Device state.
        /// </summary>
        /// <param name="extDispatcher">UI Dispatcher.</param>
        /// <param name="extMapDevice">MapDevice.</param>
        /// <param name="extWatchedDevice">Zobrazována jednotka (zpráva).</param>
        /// <param name="extDeviceExtendedConfig">Nastavení vzhledu zobrazované jednotky.</param>
        /// <param name="extActualUser">Current logged user.</param>
        public void UpdateByDeviceState(IUIDispatcher extDispatcher, SearchableMapDevice extMapDevice, WatchedDevice extWatchedDevice, WatchedDeviceExtendedConfig extDeviceExtendedConfig, WebUser extActualUser)
        {
            // When no watched device is given the marker is left exactly as it was: label,
            // position, icon and colours keep their previous values.
            if (extWatchedDevice != null)
            {
                //Jednotka nemusí být nalezena

                extMapDevice.VisualId = extWatchedDevice.Config.RegNo;
                // The marker is dereferenced without a null test, so a caller that passes a device
                // must also pass a marker. The label text and keywords are rewritten on every call
                // before the type switch, so they refresh even for a DeviceType that no case
                // handles.
                extMapDevice.SearchKeywords = extWatchedDevice.SearchKeywords;

                // The context menu is created only once per marker and then reused, so later
                // updates do not replace a menu the user may have open.
                if (extMapDevice.ContextMenu == null) // Kontextove menu se jeste nevytvorilo.
                {
                    // This takes the menu instance from the GUI services and binds it to this
                    // marker; the marker then holds it as its own menu.
                    IMonitoringViewMapDeviceContextMenu viewMapContextMenu = clientGuiServices.MonitoringViewMapDeviceContextMenu;

                    // Device is set before the menu is stored on the marker. The menu therefore
                    // already refers to its marker by the time it can be reached through
                    // extMapDevice.ContextMenu.
                    viewMapContextMenu.Device = extMapDevice;

                    // After this assignment ContextMenu is non-null, so the block is skipped on
                    // all later calls for this marker. If something sets ContextMenu back to null,
                    // the next update fetches and binds a menu again.
                    extMapDevice.ContextMenu = viewMapContextMenu; // Vazba do SILVM 
                }

                // A device type with no case here updates only the label, search keywords and
                // context menu. The icon, position and colours keep their previous values.
                switch (extWatchedDevice.DeviceType)
                {
                    // Each case casts extWatchedDevice to its own class and reads that class's
                    // state object. The fields used for position, time and flags differ from case
                    // to case, so a change in one case does not carry over to the others.
                    case WatchedDeviceType.SXMxx: //SXM jednotka.
                        // This cast throws InvalidCastException if the object is not an
                        // SXMWatchedDevice. DeviceType and the runtime class must agree. The
                        // extended config uses "as" instead, so a missing or mismatched config
                        // becomes null and the vehicle type falls back to PASSENGER_CAR.
                        SXMWatchedDevice sxmWatchedDevice = (SXMWatchedDevice)extWatchedDevice;
                        // The position block below needs both latitude and longitude, otherwise
                        // the marker goes to (0, 0, 0). With both present and HeightM null, the
                        // height becomes MapDeviceBLconst.DEFAULT_WGS84_HEIGHT_M before the cast
                        // to short. Example: LatitudeMs 50.1, LongitudeMs 14.4 and HeightM null
                        // give DeviceLocation(50.1, 14.4, default height).
                        SXMWatchedDeviceExtendedConfig sxmExtendedConfig = extDeviceExtendedConfig as SXMWatchedDeviceExtendedConfig;

                        // Pozice
                        extMapDevice.Position = sxmWatchedDevice.SXMState.LatitudeMs != null && sxmWatchedDevice.SXMState.LongitudeMs != null
                            ? new DeviceLocation(sxmWatchedDevice.SXMState.LatitudeMs.Value, sxmWatchedDevice.SXMState.LongitudeMs.Value, (short)(sxmWatchedDevice.SXMState.HeightM == null ? MapDeviceBLconst.DEFAULT_WGS84_HEIGHT_M : sxmWatchedDevice.SXMState.HeightM.Value))
                            : new DeviceLocation(0, 0, 0);

                        //Azimut
                        if (sxmWatchedDevice.SXMState.Azimuth != null)
                        {
                            // A missing azimuth is drawn as 0, so a vehicle with no heading points
                            // the same way as one heading at 0.
                            extMapDevice.Azimuth = sxmWatchedDevice.SXMState.Azimuth.Value;
                        }
                        else
                        {
                            // Azimuth is written on every SXM update, whether or not a heading was
                            // reported. A heading from an earlier message therefore does not stay
                            // on the marker once the device stops sending one.
                            extMapDevice.Azimuth = 0;
                        }

                        // Obrázek
                        if (extActualUser != null)
                        {
                            // Either right alone is enough for the alarm icon. A general alarm is
                            // shown only with VIEW_UNITS_ALARMS, and leaving a checked route is
                            // shown only with SHOW_OUTSIDE_ROUTE_WITH_CHECKING_ALARM.
                            if ((extActualUser.Permisions.Contains(UserPermision.VIEW_UNITS_ALARMS) && sxmWatchedDevice.State.IsAlarm) ||
                                (extActualUser.Permisions.Contains(UserPermision.SHOW_OUTSIDE_ROUTE_WITH_CHECKING_ALARM) && sxmWatchedDevice.State.GuardedRouteCheckState.IsOutsideRouteWithChecking))
                            {
                                // Jednotka je v alarmu nebo je mimo trasu s kontrolou, a uživatel má oprávnění vidět alarmý - vykreslím tedy alarmovou ikonu.
                                switch (sxmExtendedConfig != null ? sxmExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                {
                                    // PASSENGER_CAR has no case of its own, so it takes the
                                    // default image at the small size. That is also what any
                                    // device without a matching extended config gets.
                                    case WatchedDeviceVehicleType.MOTORBIKE:
                                        // The alarm image getters take no ignition argument, so an
                                        // alarmed motorbike gets the same image with ignition on
                                        // or off. Ignition affects only the label brushes chosen
                                        // after this switch.
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_MOTORBIKE();
                                        // The size is written in the same case as the image.
                                        // Moving from a 28 px truck image to this motorbike image
                                        // therefore shrinks the icon within one update.
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        // This break ends only the inner vehicle-type switch.
                                        // Control goes on to the staleness test that picks the
                                        // label brushes.
                                        break;
                                    // Truck, trailer, cistern, digger, backhoe loader, tractor and
                                    // airplane icons use the 28 px size. Motorbike, wagon, boat,
                                    // arrow and the default use 16 px. The same split repeats in
                                    // every vehicle-type switch below.
                                    case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                        // Example: an SXM unit in alarm whose config says
                                        // TRUCK_1_TRAILER gets the single-trailer alarm image
                                        // here, and its label colours are still decided by the
                                        // test after the switch.
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK_1_TRAILER();
                                        // The large size goes with this trailer image. A config
                                        // that changes from MOTORBIKE to TRUCK_1_TRAILER moves the
                                        // icon from 16 px to 28 px on the next update.
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK_2_TRAILER has its own getter and does not reuse the
                                    // TRUCK_1_TRAILER one.
                                    case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                        // The image comes from the factory on each call; this
                                        // class keeps no image of its own.
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK_2_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK is matched by value like every other label, so the
                                    // order of the cases does not affect which one runs.
                                    case WatchedDeviceVehicleType.TRUCK:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // WAGON is listed among large vehicles here, but its size is
                                    // set inside its own case and not by its place in the list.
                                    case WatchedDeviceVehicleType.WAGON:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_WAGON();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // CISTERN selects its own alarm getter.
                                    case WatchedDeviceVehicleType.CISTERN:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_CISTERN();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // DIGGER selects its own alarm getter.
                                    case WatchedDeviceVehicleType.DIGGER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_DIGGER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BACKHOE_LOADER selects its own alarm getter.
                                    case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_BACKHOE_LOADER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRACTOR selects its own alarm getter.
                                    case WatchedDeviceVehicleType.TRACTOR:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRACTOR();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // AIRPLANE selects its own alarm getter.
                                    case WatchedDeviceVehicleType.AIRPLANE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_AIRPLANE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BOAT selects its own alarm getter.
                                    case WatchedDeviceVehicleType.BOAT:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_BOAT();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // ARROW has its own alarm getter, distinct from the generic
                                    // one used by default.
                                    case WatchedDeviceVehicleType.ARROW:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_ARROW();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // Besides PASSENGER_CAR, this default also catches any
                                    // VehicleType value that has no label above, and it calls the
                                    // alarm getter that has no vehicle suffix.
                                    default:
                                        // Example: an alarmed SXM unit with a null extended config
                                        // ends here, because the selector gives PASSENGER_CAR.
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                }
                                // The data counts as stale when there is no GPS time at all, or
                                // when the GPS time is more than 7 days before local now. For
                                // example, a fix at 10:00 on day 1 turns stale just after 10:00 on
                                // day 8. In the alarm branch, staleness changes only the label
                                // colours; the icon stays the alarm icon.
                                if (sxmWatchedDevice.SXMState.GPSTime == null || sxmWatchedDevice.SXMState.GPSTime.Value.AddDays(CommonConsts.DEVICE_LONG_TERM_COMMUNICATION_FAILURE_DAYS) < DateTime.Now)
                                {
                                    // Pokud je přesáhlý čas od doby poslední zprávy, tak vykreslím upozornění.
                                    extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushLongTermCommunicationFailure();
                                    // Every place in this method sets background and foreground
                                    // together from matching factory methods, so a label never
                                    // mixes a failure background with an ignition foreground.
                                    // AddDays throws ArgumentOutOfRangeException if the GPS time
                                    // plus the failure days would pass DateTime.MaxValue.
                                    extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushLongTermCommunicationFailure();
                                }
                                else
                                {
                                    // Běžné zobrazení alarmu
                                    if (sxmWatchedDevice.IsEngineCounterOn)
                                    {
                                        // The engine counter takes precedence over ignition: while
                                        // IsEngineCounterOn is true, ignition is not read for the
                                        // label colours.
                                        extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushActiveEngineCounter();
                                        // The foreground is set right after the background, so the
                                        // label never shows one new brush next to an old one from
                                        // a previous state.
                                        extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushActiveEngineCounter();
                                    }
                                    else
                                    {
                                        // Example: an alarmed SXM unit with fresh GPS time, no
                                        // engine counter and ignition off gets
                                        // MapBackgroundBrushByIgnition(false) here, while its icon
                                        // stays the alarm image.
                                        extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushByIgnition(sxmWatchedDevice.State.IsIgnitionOn);
                                        // Both brushes come from State.IsIgnitionOn, the same flag
                                        // the normal-branch icon uses for SXM devices.
                                        extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushByIgnition(sxmWatchedDevice.State.IsIgnitionOn);
                                    }
                                }
                                // This break leaves the whole DeviceType switch, not just the
                                // inner if. The non-alarm code below therefore runs only when
                                // there is no user or no visible alarm. Removing it would let the
                                // normal icon overwrite the alarm icon.
                                break;
                            }
                        }
                        //Jednotka není v alarmu nebo takový uživatel neexistuje

                        // Ikona mimo GPS
                        if (sxmWatchedDevice.SXMState.GPSTime == null || sxmWatchedDevice.SXMState.GPSTime.Value.AddDays(CommonConsts.DEVICE_LONG_TERM_COMMUNICATION_FAILURE_DAYS) < DateTime.Now)
                        {
                            // Pokud je přesáhlý čas od doby poslední zprávy, tak vykreslím upozornění
                            switch (sxmExtendedConfig != null ? sxmExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                            {
                                // Stale data wins over the position flag: a unit past the failure
                                // limit gets the failure image even when UnitState_IsPosition is
                                // true, because that flag is tested only in the else branch. The
                                // comparison is strict, so a time exactly at the limit still
                                // counts as fresh.
                                case WatchedDeviceVehicleType.MOTORBIKE:
                                    // The failure getters, like the alarm ones, take no ignition
                                    // argument, so a stale unit's icon does not change with
                                    // ignition.
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_MOTORBIKE();
                                    // The motorbike failure icon uses the small size, the same as
                                    // its alarm and ignition icons.
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // Example: a TRUCK_1_TRAILER unit whose GPSTime is null lands
                                // here, because a null time counts as stale, and gets the trailer
                                // failure image.
                                case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                    // The failure image and its size are set together, so a stale
                                    // unit's icon size follows its vehicle type and not the size
                                    // from the previous state.
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK_1_TRAILER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // TRUCK_2_TRAILER has its own failure getter, as it does in the
                                // alarm and ignition switches.
                                case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK_2_TRAILER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // Example: a TRUCK whose last GPS time is older than the failure
                                // limit and that is not showing an alarm gets the truck failure
                                // image at the large size.
                                case WatchedDeviceVehicleType.TRUCK:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // WAGON keeps the small size in this switch as well.
                                case WatchedDeviceVehicleType.WAGON:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_WAGON();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // CISTERN selects its own failure getter.
                                case WatchedDeviceVehicleType.CISTERN:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_CISTERN();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // DIGGER selects its own failure getter.
                                case WatchedDeviceVehicleType.DIGGER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_DIGGER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // BACKHOE_LOADER selects its own failure getter.
                                case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_BACKHOE_LOADER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // TRACTOR selects its own failure getter.
                                case WatchedDeviceVehicleType.TRACTOR:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRACTOR();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // AIRPLANE selects its own failure getter.
                                case WatchedDeviceVehicleType.AIRPLANE:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_AIRPLANE();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // BOAT selects its own failure getter.
                                case WatchedDeviceVehicleType.BOAT:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_BOAT();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // ARROW selects its own failure getter.
                                case WatchedDeviceVehicleType.ARROW:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_ARROW();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // A device with no extended config, or with a config of another
                                // class that the as-cast turned into null, reaches this default.
                                default:
                                    // The generic failure getter takes no argument, as the
                                    // vehicle-specific ones above do not.
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                            }

                            // Barva
                            extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushLongTermCommunicationFailure();
                            // As in the alarm branch, staleness alone decides the brushes here:
                            // neither the engine counter nor ignition is read.
                            extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushLongTermCommunicationFailure();
                        }
                        else
                        {
                            // A fresh device with no current position gets the no-position icon,
                            // but its colours still follow the engine counter and ignition below.
                            if (sxmWatchedDevice.SXMState.UnitState_IsPosition)
                            {
                                // Jednotka je zcela připravena
                                switch (sxmExtendedConfig != null ? sxmExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                {
                                    // Each getter here receives State.IsIgnitionOn, so one vehicle
                                    // type can show one of two images depending on ignition. The
                                    // factory decides what each value looks like.
                                    case WatchedDeviceVehicleType.MOTORBIKE:
                                        // Example: fresh data, UnitState_IsPosition true,
                                        // MOTORBIKE config and ignition on: this calls the
                                        // motorbike ignition getter with true and sets 16 px.
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_MOTORBIKE(sxmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // TRUCK_1_TRAILER gets the ignition getter for its own type. A
                                    // unit that leaves the stale state returns from the failure
                                    // image to this image on the next update.
                                    case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK_1_TRAILER(sxmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK_2_TRAILER also passes the same State.IsIgnitionOn
                                    // flag.
                                    case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK_2_TRAILER(sxmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // Example: fresh TRUCK data with the position flag set and
                                    // ignition on calls GetDevicePushpinImageByIgniton_TRUCK(true)
                                    // and sets 28 px.
                                    case WatchedDeviceVehicleType.TRUCK:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK(sxmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // WAGON passes ignition like the other types; its size stays
                                    // small.
                                    case WatchedDeviceVehicleType.WAGON:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_WAGON(sxmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // CISTERN selects its own ignition getter.
                                    case WatchedDeviceVehicleType.CISTERN:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_CISTERN(sxmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // DIGGER selects its own ignition getter.
                                    case WatchedDeviceVehicleType.DIGGER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_DIGGER(sxmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BACKHOE_LOADER selects its own ignition getter.
                                    case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_BACKHOE_LOADER(sxmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRACTOR selects its own ignition getter.
                                    case WatchedDeviceVehicleType.TRACTOR:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRACTOR(sxmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // AIRPLANE selects its own ignition getter.
                                    case WatchedDeviceVehicleType.AIRPLANE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_AIRPLANE(sxmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BOAT selects its own ignition getter.
                                    case WatchedDeviceVehicleType.BOAT:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_BOAT(sxmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // ARROW selects its own ignition getter.
                                    case WatchedDeviceVehicleType.ARROW:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_ARROW(sxmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // Without an SXM extended config, this default picks the
                                    // generic ignition getter, still passing ignition.
                                    default:
                                        // Example: no config and ignition off give
                                        // GetDevicePushpinImageByIgniton(false) at 16 px.
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton(sxmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                }
                            }
                            else
                            {
                                //Pozice je uloznena ale interne je ukazana jeste predesla pozice (mimo provoz jednotky).
                                switch (sxmExtendedConfig != null ? sxmExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                {
                                    // The no-position getters take no ignition argument. Only the
                                    // label colours set after this switch still show ignition or
                                    // the engine counter.
                                    case WatchedDeviceVehicleType.MOTORBIKE:
                                        // Example: fresh GPS time, UnitState_IsPosition false and
                                        // a MOTORBIKE config give the motorbike no-position image
                                        // at 16 px.
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_MOTORBIKE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // For TRUCK_1_TRAILER the no-position image keeps the large
                                    // size used by its other images, so the icon does not change
                                    // size when the position flag toggles.
                                    case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK_1_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK_2_TRAILER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK_2_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRUCK:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // WAGON selects its own no-position getter.
                                    case WatchedDeviceVehicleType.WAGON:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_WAGON();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // CISTERN selects its own no-position getter.
                                    case WatchedDeviceVehicleType.CISTERN:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_CISTERN();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // DIGGER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.DIGGER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_DIGGER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BACKHOE_LOADER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_BACKHOE_LOADER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRACTOR selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRACTOR:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRACTOR();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // AIRPLANE selects its own no-position getter.
                                    case WatchedDeviceVehicleType.AIRPLANE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_AIRPLANE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BOAT selects its own no-position getter.
                                    case WatchedDeviceVehicleType.BOAT:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_BOAT();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // ARROW selects its own no-position getter.
                                    case WatchedDeviceVehicleType.ARROW:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_ARROW();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // Devices without a matching config get the generic
                                    // no-position image here.
                                    default:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                }
                            }

                            // Barva
                            if (sxmWatchedDevice.IsEngineCounterOn)
                            {
                                // The colours are chosen after the position if/else, so they apply
                                // to both the ignition icon and the no-position icon. The engine
                                // counter is tested before ignition, as in the alarm branch.
                                extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushActiveEngineCounter();
                                // Engine-counter brushes are used whatever the ignition state.
                                extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushActiveEngineCounter();
                            }
                            else
                            {
                                // Example: fresh data, no engine counter and ignition on give
                                // MapBackgroundBrushByIgnition(true) and the matching foreground.
                                extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushByIgnition(sxmWatchedDevice.State.IsIgnitionOn);
                                // This is the last assignment for a fresh, non-alarmed SXM device.
                                // The break that follows then leaves the DeviceType switch.
                                extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushByIgnition(sxmWatchedDevice.State.IsIgnitionOn);
                            }
                        }
                        // The SXM branch never sets StateImageSources, so any value already on the
                        // marker is kept.
                        break;
                    // LevelGC_072 devices take coordinates, heading, GPS time and position
                    // validity from LevelState.GPSPosition, and the alarm, route check and
                    // ignition from the common State.
                    case WatchedDeviceType.LevelGC_072: //AWB2 jednotka.
                        // For LEVEL, the alarm test uses if/else instead of an early break. This
                        // lets the extended-state icons further down run in every case.
                        LevelWatchedDevice awb2WatchedDevice = (LevelWatchedDevice)extWatchedDevice;
                        // The position below follows the SXM rule: both coordinates or (0, 0, 0),
                        // and the default height when HeightM is null. All of these values come
                        // from LevelState.GPSPosition.
                        LevelWatchedDeviceExtendedConfig awb2ExtendedConfig = extDeviceExtendedConfig as LevelWatchedDeviceExtendedConfig;

                        // Pozice
                        extMapDevice.Position = awb2WatchedDevice.LevelState.GPSPosition.LatitudeMs != null && awb2WatchedDevice.LevelState.GPSPosition.LongitudeMs != null
                            ? new DeviceLocation(awb2WatchedDevice.LevelState.GPSPosition.LatitudeMs.Value, awb2WatchedDevice.LevelState.GPSPosition.LongitudeMs.Value, (short)(awb2WatchedDevice.LevelState.GPSPosition.HeightM == null ? MapDeviceBLconst.DEFAULT_WGS84_HEIGHT_M : awb2WatchedDevice.LevelState.GPSPosition.HeightM.Value))
                            : new DeviceLocation(0, 0, 0);

                        //Azimut
                        if (awb2WatchedDevice.LevelState.GPSPosition.Azimuth != null)
                        {
                            // A present azimuth is copied as it is. This code does no range check
                            // on it.
                            extMapDevice.Azimuth = awb2WatchedDevice.LevelState.GPSPosition.Azimuth.Value;
                        }
                        else
                        {
                            // Setting 0 here, and not leaving the old value, means each update
                            // fully decides the heading.
                            extMapDevice.Azimuth = 0;
                        }

                        // Obrázek
                        if (extActualUser != null &&
                            ((extActualUser.Permisions.Contains(UserPermision.VIEW_UNITS_ALARMS) && awb2WatchedDevice.State.IsAlarm) ||
                             (extActualUser.Permisions.Contains(UserPermision.SHOW_OUTSIDE_ROUTE_WITH_CHECKING_ALARM) && awb2WatchedDevice.State.GuardedRouteCheckState.IsOutsideRouteWithChecking)))
                        {
                            // Jednotka je v alarmu nebo je mimo trasu s kontrolou, a uživatel má oprávnění vidět alarmý - vykreslím tedy alarmovou ikonu.
                            switch (awb2ExtendedConfig != null ? awb2ExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                            {
                                // With no early break, this vehicle-type switch and the brush
                                // choice after it are the whole LEVEL alarm path. Execution then
                                // goes past the else block to the extended-state icons.
                                case WatchedDeviceVehicleType.MOTORBIKE:
                                    // Example: an alarmed LEVEL unit, a user with
                                    // VIEW_UNITS_ALARMS and a MOTORBIKE config give the motorbike
                                    // alarm image.
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_MOTORBIKE();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // TRUCK_1_TRAILER selects its own alarm getter, as in the SXM
                                // case.
                                case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK_1_TRAILER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // TRUCK_2_TRAILER selects its own alarm getter.
                                case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK_2_TRAILER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // Example: a LEVEL TRUCK outside a checked route, with a user who
                                // holds only SHOW_OUTSIDE_ROUTE_WITH_CHECKING_ALARM, gets the
                                // truck alarm image here at 28 px.
                                case WatchedDeviceVehicleType.TRUCK:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // WAGON selects its own alarm getter.
                                case WatchedDeviceVehicleType.WAGON:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_WAGON();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // CISTERN selects its own alarm getter.
                                case WatchedDeviceVehicleType.CISTERN:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_CISTERN();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // DIGGER selects its own alarm getter.
                                case WatchedDeviceVehicleType.DIGGER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_DIGGER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // BACKHOE_LOADER selects its own alarm getter.
                                case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_BACKHOE_LOADER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // TRACTOR selects its own alarm getter.
                                case WatchedDeviceVehicleType.TRACTOR:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRACTOR();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // AIRPLANE selects its own alarm getter.
                                case WatchedDeviceVehicleType.AIRPLANE:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_AIRPLANE();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // BOAT selects its own alarm getter.
                                case WatchedDeviceVehicleType.BOAT:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_BOAT();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // ARROW selects its own alarm getter.
                                case WatchedDeviceVehicleType.ARROW:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_ARROW();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // A null or non-LEVEL extended config leads here.
                                default:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                            }
                            // Staleness here uses the GPS time inside GPSPosition, with the same
                            // null-or-older-than-7-days rule.
                            if (awb2WatchedDevice.LevelState.GPSPosition.GPSTime == null || awb2WatchedDevice.LevelState.GPSPosition.GPSTime.Value.AddDays(CommonConsts.DEVICE_LONG_TERM_COMMUNICATION_FAILURE_DAYS) < DateTime.Now)
                            {
                                // Pokud je přesáhlý čas od doby poslední zprávy, tak vykreslím upozornění.
                                extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushLongTermCommunicationFailure();
                                // Even in alarm, stale data gives the failure brushes and
                                // overrides the engine counter and ignition.
                                extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushLongTermCommunicationFailure();
                            }
                            else
                            {
                                // Běžné zobrazení alarmu
                                if (awb2WatchedDevice.IsEngineCounterOn)
                                {
                                    // Example: an alarmed LEVEL unit with fresh GPS time and the
                                    // engine counter on uses the counter brushes, and ignition is
                                    // not read.
                                    extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushActiveEngineCounter();
                                    extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushActiveEngineCounter();
                                }
                                else
                                {
                                    // For LEVEL devices IsIgnitionOn comes from the common State
                                    // in both the alarm and the normal branch.
                                    extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushByIgnition(awb2WatchedDevice.State.IsIgnitionOn);
                                    extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushByIgnition(awb2WatchedDevice.State.IsIgnitionOn);
                                }
                            }
                        }
                        else
                        {
                            //Jednotka není v alarmu nebo takový uživatel neexistuje

                            // Ikona mimo GPS
                            if (awb2WatchedDevice.LevelState.GPSPosition.GPSTime == null || awb2WatchedDevice.LevelState.GPSPosition.GPSTime.Value.AddDays(CommonConsts.DEVICE_LONG_TERM_COMMUNICATION_FAILURE_DAYS) < DateTime.Now)
                            {
                                // Pokud je přesáhlý čas od doby poslední zprávy, tak vykreslím upozornění
                                switch (awb2ExtendedConfig != null ? awb2ExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                {
                                    // This branch runs when there is no user, when the user lacks
                                    // the matching right, or when neither alarm condition holds.
                                    // Staleness is tested first.
                                    case WatchedDeviceVehicleType.MOTORBIKE:
                                        // Example: a LEVEL unit with no GPS time at all and a
                                        // MOTORBIKE config gets the motorbike failure image.
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_MOTORBIKE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // TRUCK_1_TRAILER selects its own failure getter.
                                    case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK_1_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK_2_TRAILER selects its own failure getter.
                                    case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK_2_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK selects its own failure getter.
                                    case WatchedDeviceVehicleType.TRUCK:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // WAGON selects its own failure getter.
                                    case WatchedDeviceVehicleType.WAGON:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_WAGON();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // CISTERN selects its own failure getter.
                                    case WatchedDeviceVehicleType.CISTERN:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_CISTERN();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // DIGGER selects its own failure getter.
                                    case WatchedDeviceVehicleType.DIGGER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_DIGGER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BACKHOE_LOADER selects its own failure getter.
                                    case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_BACKHOE_LOADER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRACTOR selects its own failure getter.
                                    case WatchedDeviceVehicleType.TRACTOR:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRACTOR();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // AIRPLANE selects its own failure getter.
                                    case WatchedDeviceVehicleType.AIRPLANE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_AIRPLANE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BOAT selects its own failure getter.
                                    case WatchedDeviceVehicleType.BOAT:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_BOAT();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // ARROW selects its own failure getter.
                                    case WatchedDeviceVehicleType.ARROW:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_ARROW();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // A null or non-LEVEL extended config leads here.
                                    default:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                }

                                // Barva
                                extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushLongTermCommunicationFailure();
                                // The failure brushes are set after the switch, so they apply
                                // whichever vehicle image was picked.
                                extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushLongTermCommunicationFailure();
                            }
                            else
                            {
                                // PositionValid plays the role that UnitState_IsPosition plays for
                                // SXM: when it is false the no-position icon is chosen.
                                if (awb2WatchedDevice.LevelState.GPSPosition.PositionValid)
                                {
                                    // Jednotka je připravena pro běžné zobrazování
                                    switch (awb2ExtendedConfig != null ? awb2ExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                    {
                                        // PositionValid true selects an ignition image driven by
                                        // State.IsIgnitionOn. Example: a fresh MOTORBIKE with
                                        // ignition off passes false to its getter.
                                        case WatchedDeviceVehicleType.MOTORBIKE:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_MOTORBIKE(awb2WatchedDevice.State.IsIgnitionOn);
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                            break;
                                        // TRUCK_1_TRAILER selects its own ignition getter.
                                        case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK_1_TRAILER(awb2WatchedDevice.State.IsIgnitionOn);
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // TRUCK_2_TRAILER selects its own ignition getter.
                                        case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK_2_TRAILER(awb2WatchedDevice.State.IsIgnitionOn);
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // TRUCK selects its own ignition getter.
                                        case WatchedDeviceVehicleType.TRUCK:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK(awb2WatchedDevice.State.IsIgnitionOn);
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // WAGON selects its own ignition getter.
                                        case WatchedDeviceVehicleType.WAGON:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_WAGON(awb2WatchedDevice.State.IsIgnitionOn);
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                            break;
                                        // CISTERN selects its own ignition getter.
                                        case WatchedDeviceVehicleType.CISTERN:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_CISTERN(awb2WatchedDevice.State.IsIgnitionOn);
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // DIGGER selects its own ignition getter.
                                        case WatchedDeviceVehicleType.DIGGER:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_DIGGER(awb2WatchedDevice.State.IsIgnitionOn);
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // BACKHOE_LOADER selects its own ignition getter.
                                        case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_BACKHOE_LOADER(awb2WatchedDevice.State.IsIgnitionOn);
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // TRACTOR selects its own ignition getter.
                                        case WatchedDeviceVehicleType.TRACTOR:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRACTOR(awb2WatchedDevice.State.IsIgnitionOn);
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // AIRPLANE selects its own ignition getter.
                                        case WatchedDeviceVehicleType.AIRPLANE:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_AIRPLANE(awb2WatchedDevice.State.IsIgnitionOn);
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // BOAT selects its own ignition getter.
                                        case WatchedDeviceVehicleType.BOAT:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_BOAT(awb2WatchedDevice.State.IsIgnitionOn);
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                            break;
                                        // ARROW selects its own ignition getter.
                                        case WatchedDeviceVehicleType.ARROW:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_ARROW(awb2WatchedDevice.State.IsIgnitionOn);
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                            break;
                                        // A LEVEL device without a LEVEL config gets the generic
                                        // ignition image.
                                        default:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton(awb2WatchedDevice.State.IsIgnitionOn);
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                            break;
                                    }
                                }
                                else
                                {
                                    //Pozice je uloznena ale interne je ukazana jeste predesla pozice (mimo provoz jednotky).
                                    switch (awb2ExtendedConfig != null ? awb2ExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                    {
                                        // Example: a fresh LEVEL MOTORBIKE with PositionValid
                                        // false gets the motorbike no-position image, while its
                                        // coordinates above were still written if present.
                                        case WatchedDeviceVehicleType.MOTORBIKE:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_MOTORBIKE();
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                            break;
                                        // TRUCK_1_TRAILER selects its own no-position getter.
                                        case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK_1_TRAILER();
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // TRUCK_2_TRAILER selects its own no-position getter.
                                        case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK_2_TRAILER();
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // TRUCK selects its own no-position getter.
                                        case WatchedDeviceVehicleType.TRUCK:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK();
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // WAGON selects its own no-position getter.
                                        case WatchedDeviceVehicleType.WAGON:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_WAGON();
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                            break;
                                        // CISTERN selects its own no-position getter.
                                        case WatchedDeviceVehicleType.CISTERN:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_CISTERN();
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // DIGGER selects its own no-position getter.
                                        case WatchedDeviceVehicleType.DIGGER:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_DIGGER();
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // BACKHOE_LOADER selects its own no-position getter.
                                        case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_BACKHOE_LOADER();
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // TRACTOR selects its own no-position getter.
                                        case WatchedDeviceVehicleType.TRACTOR:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRACTOR();
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // AIRPLANE selects its own no-position getter.
                                        case WatchedDeviceVehicleType.AIRPLANE:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_AIRPLANE();
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                            break;
                                        // BOAT selects its own no-position getter.
                                        case WatchedDeviceVehicleType.BOAT:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_BOAT();
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                            break;
                                        // ARROW selects its own no-position getter.
                                        case WatchedDeviceVehicleType.ARROW:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_ARROW();
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                            break;
                                        // A missing or mismatched config gives the generic
                                        // no-position image.
                                        default:
                                            extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition();
                                            extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                            break;
                                    }
                                }

                                // Barva
                                if (awb2WatchedDevice.IsEngineCounterOn)
                                {
                                    // These brushes follow the PositionValid if/else, so they
                                    // apply to both outcomes. The engine counter is tested before
                                    // ignition.
                                    extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushActiveEngineCounter();
                                    extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushActiveEngineCounter();
                                }
                                else
                                {
                                    // Example: fresh data, engine counter off and ignition on give
                                    // the ignition-on brushes.
                                    extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushByIgnition(awb2WatchedDevice.State.IsIgnitionOn);
                                    extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushByIgnition(awb2WatchedDevice.State.IsIgnitionOn);
                                }
                            }
                        }

                        // Specialni chybove ikony dodatecnych stavovych zprav jednotky (vykresluji se mimo jednotku na mape).
                        if (extActualUser != null && extActualUser.Permisions.Contains(UserPermision.VIEW_UNITS_ALARMS))
                        {
                            // Logovaný uživatel není null - zobrazi se ikony stavovych zprav jednotky.
                            if (!(awb2WatchedDevice.LevelState.AwbProtocolExtendeFunctions.ExtendedFunctionsTime == null))
                            {
                                // Byla prijata ROZSIRENY STAVOVA ZPRAVA.
                                List<object> statusIcons = new List<object>();
                                // Icons are added in a fixed order: the main fault first, then the
                                // backup fault.
                                if (awb2WatchedDevice.LevelState.AwbProtocolExtendeFunctions.MainAcuError)
                                {
                                    // These icons are built only for users with VIEW_UNITS_ALARMS.
                                    // SHOW_OUTSIDE_ROUTE_WITH_CHECKING_ALARM alone does not enable
                                    // them, and they do not depend on whether the alarm icon was
                                    // drawn. MainAcuError is added first, so it comes first in the
                                    // array.
                                    statusIcons.Add(this.pushpinImageFactory.GetDeviceExtendedStateIcon_MainAcuError());
                                }

                                // The two flags are tested separately, so both icons can appear
                                // together. Example: both true give two entries with the main one
                                // first; only BackUpAcuError true gives one entry.
                                if (awb2WatchedDevice.LevelState.AwbProtocolExtendeFunctions.BackUpAcuError)
                                {
                                    // The list holds objects from the factory, and the same
                                    // factory turns them into the array stored on the marker.
                                    statusIcons.Add(this.pushpinImageFactory.GetDeviceExtendedStateIcon_BackUpAcuError());
                                }

                                // When an extended message exists but neither error flag is set,
                                // this passes an empty array rather than null. A maintainer can
                                // tell "received, no fault" apart from "nothing received".
                                extMapDevice.StateImageSources = this.pushpinImageFactory.MakeImageSourceArray(statusIcons.ToArray());
                            }
                            else
                            {
                                // Neni to zprava se vstupy/vystupy ani rozsirena.
                                extMapDevice.StateImageSources = null;
                            }
                        }
                        else
                        {
                            // Logovaný uživatel je null nebo neumi videt alarmy - nezobrazuji se ani ikony rozsirenych stavovych zprav jednotky.
                            extMapDevice.StateImageSources = null;
                        }

                        // Only LEVEL devices set or clear StateImageSources; every other type
                        // leaves it untouched.
                        break;
                    // Cytedor devices take coordinates, heading, GPS time, alarm and position
                    // flags from CytedorState. The normal-branch icon and colours take ignition
                    // from the common State.
                    case WatchedDeviceType.Cytedor: // SGEM 2 jednotka.
                        CytedorWatchedDevice sgem2WatchedDevice = (CytedorWatchedDevice)extWatchedDevice;
                        // The position below never reads a height from the device. With both
                        // coordinates present, the height is always
                        // MapDeviceBLconst.DEFAULT_WGS84_HEIGHT_M, passed without the short cast
                        // the other cases use.
                        CytedorWatchedDeviceExtendedConfig sgem2ExtendedConfig = extDeviceExtendedConfig as CytedorWatchedDeviceExtendedConfig;

                        // Pozice
                        extMapDevice.Position = sgem2WatchedDevice.CytedorState.LatitudeMs != null && sgem2WatchedDevice.CytedorState.LongitudeMs != null
                            ? new DeviceLocation(sgem2WatchedDevice.CytedorState.LatitudeMs.Value, sgem2WatchedDevice.CytedorState.LongitudeMs.Value, MapDeviceBLconst.DEFAULT_WGS84_HEIGHT_M)
                            : new DeviceLocation(0, 0, 0);

                        //Azimut
                        if (sgem2WatchedDevice.CytedorState.Azimuth != null)
                        {
                            // Position and heading are written before the alarm test, so they
                            // update even when the alarm path ends the case early.
                            extMapDevice.Azimuth = sgem2WatchedDevice.CytedorState.Azimuth.Value;
                        }
                        else
                        {
                            // A heading of 0 here cannot be told apart from a real heading of 0.
                            extMapDevice.Azimuth = 0;
                        }

                        // Obrázek
                        if (extActualUser != null)
                        {
                            // The alarm flag is read from CytedorState, while the route check is
                            // read from the common State.
                            if ((extActualUser.Permisions.Contains(UserPermision.VIEW_UNITS_ALARMS) && sgem2WatchedDevice.CytedorState.IsAlarm) ||
                                (extActualUser.Permisions.Contains(UserPermision.SHOW_OUTSIDE_ROUTE_WITH_CHECKING_ALARM) && sgem2WatchedDevice.State.GuardedRouteCheckState.IsOutsideRouteWithChecking))
                            {
                                // Jednotka je v alarmu nebo je mimo trasu s kontrolou, a uživatel má oprávnění vidět alarmý - vykreslím tedy alarmovou ikonu.
                                switch (sgem2ExtendedConfig != null ? sgem2ExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                {
                                    // Only CytedorState.IsAlarm is read as the alarm flag, so the
                                    // common State alarm flag has no effect on the Cytedor icon.
                                    case WatchedDeviceVehicleType.MOTORBIKE:
                                        // Example: Cytedor alarm flag set, user with
                                        // VIEW_UNITS_ALARMS, MOTORBIKE config: motorbike alarm
                                        // image at 16 px.
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_MOTORBIKE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // TRUCK_1_TRAILER selects its own alarm getter.
                                    case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK_1_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK_2_TRAILER selects its own alarm getter.
                                    case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK_2_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK selects its own alarm getter.
                                    case WatchedDeviceVehicleType.TRUCK:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // WAGON selects its own alarm getter.
                                    case WatchedDeviceVehicleType.WAGON:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_WAGON();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // CISTERN selects its own alarm getter.
                                    case WatchedDeviceVehicleType.CISTERN:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_CISTERN();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // DIGGER selects its own alarm getter.
                                    case WatchedDeviceVehicleType.DIGGER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_DIGGER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BACKHOE_LOADER selects its own alarm getter.
                                    case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_BACKHOE_LOADER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRACTOR selects its own alarm getter.
                                    case WatchedDeviceVehicleType.TRACTOR:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRACTOR();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // AIRPLANE selects its own alarm getter.
                                    case WatchedDeviceVehicleType.AIRPLANE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_AIRPLANE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BOAT selects its own alarm getter.
                                    case WatchedDeviceVehicleType.BOAT:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_BOAT();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // ARROW selects its own alarm getter.
                                    case WatchedDeviceVehicleType.ARROW:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_ARROW();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // A null or non-Cytedor config reaches this default.
                                    default:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                }
                                // Cytedor staleness uses CytedorState.GPSTime. A null time gives
                                // the failure brushes just as an old time does.
                                if (sgem2WatchedDevice.CytedorState.GPSTime == null || sgem2WatchedDevice.CytedorState.GPSTime.Value.AddDays(CommonConsts.DEVICE_LONG_TERM_COMMUNICATION_FAILURE_DAYS) < DateTime.Now)
                                {
                                    // Pokud je přesáhlý čas od doby poslední zprávy, tak vykreslím upozornění.
                                    extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushLongTermCommunicationFailure();
                                    // The engine counter is not read when the data is stale.
                                    extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushLongTermCommunicationFailure();
                                }
                                else
                                {
                                    // Běžné zobrazení alarmu
                                    if (sgem2WatchedDevice.IsEngineCounterOn)
                                    {
                                        // The engine counter is read from the device object
                                        // itself, not from CytedorState.
                                        extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushActiveEngineCounter();
                                        extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushActiveEngineCounter();
                                    }
                                    else
                                    {
                                        // In the alarm branch the label colours follow ignition
                                        // from CytedorState, while the normal branch below uses
                                        // State.IsIgnitionOn.
                                        extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushByIgnition(sgem2WatchedDevice.CytedorState.IsIgnitionOn);
                                        // Example: an alarmed, fresh Cytedor unit with no engine
                                        // counter and CytedorState.IsIgnitionOn true gets the
                                        // ignition-on brushes, whatever State.IsIgnitionOn says.
                                        extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushByIgnition(sgem2WatchedDevice.CytedorState.IsIgnitionOn);
                                    }
                                }
                                // This breaks out of the DeviceType switch, so the non-alarm code
                                // below is skipped. See the SXM case.
                                break;
                            }
                        }

                        //Jednotka není v alarmu nebo takový uživatel neexistuje

                        // Ikona mimo GPS
                        if (sgem2WatchedDevice.CytedorState.GPSTime == null || sgem2WatchedDevice.CytedorState.GPSTime.Value.AddDays(CommonConsts.DEVICE_LONG_TERM_COMMUNICATION_FAILURE_DAYS) < DateTime.Now)
                        {
                            // Pokud je přesáhlý čas od doby poslední zprávy, tak vykreslím upozornění
                            switch (sgem2ExtendedConfig != null ? sgem2ExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                            {
                                // This non-alarm path runs when no user is given, when the user
                                // lacks the right, or when neither alarm condition is true.
                                // Staleness is tested first.
                                case WatchedDeviceVehicleType.MOTORBIKE:
                                    // Example: a Cytedor MOTORBIKE with no GPS time gets the
                                    // motorbike failure image.
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_MOTORBIKE();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // TRUCK_1_TRAILER selects its own failure getter.
                                case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK_1_TRAILER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // TRUCK_2_TRAILER selects its own failure getter.
                                case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK_2_TRAILER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // TRUCK selects its own failure getter.
                                case WatchedDeviceVehicleType.TRUCK:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // WAGON selects its own failure getter.
                                case WatchedDeviceVehicleType.WAGON:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_WAGON();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // CISTERN selects its own failure getter.
                                case WatchedDeviceVehicleType.CISTERN:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_CISTERN();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // DIGGER selects its own failure getter.
                                case WatchedDeviceVehicleType.DIGGER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_DIGGER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // BACKHOE_LOADER selects its own failure getter.
                                case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_BACKHOE_LOADER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // TRACTOR selects its own failure getter.
                                case WatchedDeviceVehicleType.TRACTOR:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRACTOR();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // AIRPLANE selects its own failure getter.
                                case WatchedDeviceVehicleType.AIRPLANE:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_AIRPLANE();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // BOAT selects its own failure getter.
                                case WatchedDeviceVehicleType.BOAT:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_BOAT();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // ARROW selects its own failure getter.
                                case WatchedDeviceVehicleType.ARROW:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_ARROW();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // A missing or mismatched config gives the generic failure image.
                                default:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                            }

                            // Barva
                            extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushLongTermCommunicationFailure();
                            // Stale Cytedor labels get only the failure brushes.
                            extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushLongTermCommunicationFailure();
                        }
                        else
                        {
                            // IsPosition false selects the no-position icon. The colours below are
                            // unaffected by it.
                            if (sgem2WatchedDevice.CytedorState.IsPosition)
                            {
                                //Jednotka je zcela připravena
                                switch (sgem2ExtendedConfig != null ? sgem2ExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                {
                                    // With CytedorState.IsPosition true, the image takes ignition
                                    // from State.IsIgnitionOn, not from the
                                    // CytedorState.IsIgnitionOn used for the alarm colours.
                                    case WatchedDeviceVehicleType.MOTORBIKE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_MOTORBIKE(sgem2WatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // TRUCK_1_TRAILER selects its own ignition getter.
                                    case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK_1_TRAILER(sgem2WatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK_2_TRAILER selects its own ignition getter.
                                    case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK_2_TRAILER(sgem2WatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // Example: a fresh Cytedor TRUCK with IsPosition true and
                                    // ignition off calls the truck ignition getter with false at
                                    // 28 px.
                                    case WatchedDeviceVehicleType.TRUCK:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK(sgem2WatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // WAGON selects its own ignition getter.
                                    case WatchedDeviceVehicleType.WAGON:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_WAGON(sgem2WatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // CISTERN selects its own ignition getter.
                                    case WatchedDeviceVehicleType.CISTERN:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_CISTERN(sgem2WatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // DIGGER selects its own ignition getter.
                                    case WatchedDeviceVehicleType.DIGGER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_DIGGER(sgem2WatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BACKHOE_LOADER selects its own ignition getter.
                                    case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_BACKHOE_LOADER(sgem2WatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRACTOR selects its own ignition getter.
                                    case WatchedDeviceVehicleType.TRACTOR:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRACTOR(sgem2WatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // AIRPLANE selects its own ignition getter.
                                    case WatchedDeviceVehicleType.AIRPLANE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_AIRPLANE(sgem2WatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BOAT selects its own ignition getter.
                                    case WatchedDeviceVehicleType.BOAT:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_BOAT(sgem2WatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // ARROW selects its own ignition getter.
                                    case WatchedDeviceVehicleType.ARROW:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_ARROW(sgem2WatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // A missing Cytedor config gives the generic ignition image.
                                    default:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton(sgem2WatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                }
                            }
                            else
                            {
                                //Pozice je uloznena ale interne je ukazana jeste predesla pozice (mimo provoz jednotky).
                                switch (sgem2ExtendedConfig != null ? sgem2ExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                {
                                    // Example: a fresh Cytedor MOTORBIKE with IsPosition false
                                    // gets the motorbike no-position image.
                                    case WatchedDeviceVehicleType.MOTORBIKE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_MOTORBIKE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // TRUCK_1_TRAILER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK_1_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK_2_TRAILER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK_2_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRUCK:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // WAGON selects its own no-position getter.
                                    case WatchedDeviceVehicleType.WAGON:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_WAGON();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // CISTERN selects its own no-position getter.
                                    case WatchedDeviceVehicleType.CISTERN:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_CISTERN();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // DIGGER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.DIGGER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_DIGGER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BACKHOE_LOADER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_BACKHOE_LOADER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRACTOR selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRACTOR:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRACTOR();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // AIRPLANE selects its own no-position getter.
                                    case WatchedDeviceVehicleType.AIRPLANE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_AIRPLANE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BOAT selects its own no-position getter.
                                    case WatchedDeviceVehicleType.BOAT:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_BOAT();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // ARROW selects its own no-position getter.
                                    case WatchedDeviceVehicleType.ARROW:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_ARROW();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // A missing config gives the generic no-position image.
                                    default:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                }
                            }

                            // Barva
                            if (sgem2WatchedDevice.IsEngineCounterOn)
                            {
                                // The engine counter wins over ignition for both the ignition icon
                                // and the no-position icon.
                                extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushActiveEngineCounter();
                                extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushActiveEngineCounter();
                            }
                            else
                            {
                                // Normal-branch colours use State.IsIgnitionOn, matching the icon
                                // getters above.
                                extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushByIgnition(sgem2WatchedDevice.State.IsIgnitionOn);
                                extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushByIgnition(sgem2WatchedDevice.State.IsIgnitionOn);
                            }

                        }
                        // This break ends the Cytedor case after the non-alarm path. The alarm
                        // path has already left through its own break.
                        break;
                    // KKM devices take position from KKMState.Position, the data age from
                    // KKMState.StateInfo.StateTime, and the alarm flag and alarm-branch ignition
                    // from KKMState.
                    case WatchedDeviceType.KKMicro: // KKM jednotka.
                        KKMWatchedDevice kkmWatchedDevice = (KKMWatchedDevice)extWatchedDevice;
                        // The height below has no short cast. A null HeightM with both coordinates
                        // present gives the default height.
                        KKMWatchedDeviceExtendedConfig kkmExtendedConfig = extDeviceExtendedConfig as KKMWatchedDeviceExtendedConfig;

                        // Pozice
                        extMapDevice.Position = kkmWatchedDevice.KKMState.Position.LatitudeMs != null && kkmWatchedDevice.KKMState.Position.LongitudeMs != null
                            ? new DeviceLocation(kkmWatchedDevice.KKMState.Position.LatitudeMs.Value, kkmWatchedDevice.KKMState.Position.LongitudeMs.Value, kkmWatchedDevice.KKMState.Position.HeightM == null ? MapDeviceBLconst.DEFAULT_WGS84_HEIGHT_M : kkmWatchedDevice.KKMState.Position.HeightM.Value)
                            : new DeviceLocation(0, 0, 0);

                        //Azimut
                        if (kkmWatchedDevice.KKMState.Position.Azimuth != null)
                        {
                            // The heading comes from KKMState.Position.Azimuth and is written
                            // before the alarm test.
                            extMapDevice.Azimuth = kkmWatchedDevice.KKMState.Position.Azimuth.Value;
                        }
                        else
                        {
                            // Writing 0 keeps an old heading from staying on the marker.
                            extMapDevice.Azimuth = 0;
                        }

                        // Obrázek
                        if (extActualUser != null)
                        {
                            // A KKM device shows the alarm icon only for its own alarm flag
                            // together with VIEW_UNITS_ALARMS. Leaving a checked route is not
                            // considered for this type.
                            if (extActualUser.Permisions.Contains(UserPermision.VIEW_UNITS_ALARMS) && kkmWatchedDevice.KKMState.IsAlarm)
                            {
                                // Jednotka je v alarmu a uživatel má oprávnění vidět alarmý - vykreslím tedy alarmovou ikonu.

                                switch (kkmExtendedConfig != null ? kkmExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                {
                                    // Example: a KKM unit with KKMState.IsAlarm true, a user with
                                    // VIEW_UNITS_ALARMS and a MOTORBIKE config gets the motorbike
                                    // alarm image.
                                    case WatchedDeviceVehicleType.MOTORBIKE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_MOTORBIKE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // TRUCK_1_TRAILER selects its own alarm getter.
                                    case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK_1_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK_2_TRAILER selects its own alarm getter.
                                    case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK_2_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK selects its own alarm getter.
                                    case WatchedDeviceVehicleType.TRUCK:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // WAGON selects its own alarm getter.
                                    case WatchedDeviceVehicleType.WAGON:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_WAGON();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // CISTERN selects its own alarm getter.
                                    case WatchedDeviceVehicleType.CISTERN:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_CISTERN();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // DIGGER selects its own alarm getter.
                                    case WatchedDeviceVehicleType.DIGGER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_DIGGER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BACKHOE_LOADER selects its own alarm getter.
                                    case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_BACKHOE_LOADER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRACTOR selects its own alarm getter.
                                    case WatchedDeviceVehicleType.TRACTOR:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRACTOR();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // AIRPLANE selects its own alarm getter.
                                    case WatchedDeviceVehicleType.AIRPLANE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_AIRPLANE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BOAT selects its own alarm getter.
                                    case WatchedDeviceVehicleType.BOAT:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_BOAT();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // ARROW selects its own alarm getter.
                                    case WatchedDeviceVehicleType.ARROW:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_ARROW();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // A null or non-KKM config reaches this default.
                                    default:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                }
                                // StateTime is not nullable, so staleness depends only on age:
                                // more than 7 days before local now. An engine counter is not
                                // consulted for KKM colours.
                                if (kkmWatchedDevice.KKMState.StateInfo.StateTime.AddDays(CommonConsts.DEVICE_LONG_TERM_COMMUNICATION_FAILURE_DAYS) < DateTime.Now)
                                {
                                    // Pokud je přesáhlý čas od doby poslední zprávy, tak vykreslím upozornění.
                                    extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushLongTermCommunicationFailure();
                                    // In this case the age comes from StateTime and not from a GPS
                                    // time.
                                    extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushLongTermCommunicationFailure();
                                }
                                else
                                {
                                    // Běžné zobrazení alarmu
                                    extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushByIgnition(kkmWatchedDevice.KKMState.IsIgnitionOn);
                                    // Alarm-branch ignition for KKM is read from
                                    // KKMState.IsIgnitionOn, while the normal branch below uses
                                    // State.IsIgnitionOn.
                                    extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushByIgnition(kkmWatchedDevice.KKMState.IsIgnitionOn);
                                }
                                // This leaves the DeviceType switch, skipping the non-alarm code
                                // below.
                                break;
                            }
                        }

                        //Jednotka není v alarmu nebo takový uživatel neexistuje

                        // Ikona mimo GPS
                        if (kkmWatchedDevice.KKMState.StateInfo.StateTime.AddDays(CommonConsts.DEVICE_LONG_TERM_COMMUNICATION_FAILURE_DAYS) < DateTime.Now)
                        {
                            // Pokud je přesáhlý čas od doby poslední zprávy, tak vykreslím upozornění.
                            switch (kkmExtendedConfig != null ? kkmExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                            {
                                // The age is measured from StateInfo.StateTime even when the
                                // position fields are null, so a missing fix alone does not make a
                                // KKM unit stale.
                                case WatchedDeviceVehicleType.MOTORBIKE:
                                    // Example: StateTime older than the failure limit and a
                                    // MOTORBIKE config give the motorbike failure image.
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_MOTORBIKE();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // TRUCK_1_TRAILER selects its own failure getter.
                                case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK_1_TRAILER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // TRUCK_2_TRAILER selects its own failure getter.
                                case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK_2_TRAILER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // TRUCK selects its own failure getter.
                                case WatchedDeviceVehicleType.TRUCK:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // WAGON selects its own failure getter.
                                case WatchedDeviceVehicleType.WAGON:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_WAGON();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // CISTERN selects its own failure getter.
                                case WatchedDeviceVehicleType.CISTERN:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_CISTERN();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // DIGGER selects its own failure getter.
                                case WatchedDeviceVehicleType.DIGGER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_DIGGER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // BACKHOE_LOADER selects its own failure getter.
                                case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_BACKHOE_LOADER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // TRACTOR selects its own failure getter.
                                case WatchedDeviceVehicleType.TRACTOR:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRACTOR();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // AIRPLANE selects its own failure getter.
                                case WatchedDeviceVehicleType.AIRPLANE:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_AIRPLANE();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // BOAT selects its own failure getter.
                                case WatchedDeviceVehicleType.BOAT:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_BOAT();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // ARROW selects its own failure getter.
                                case WatchedDeviceVehicleType.ARROW:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_ARROW();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // A missing or mismatched config gives the generic failure image.
                                default:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                            }
                            // Barva
                            extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushLongTermCommunicationFailure();
                            // Stale KKM labels get the failure brushes whatever the ignition
                            // state.
                            extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushLongTermCommunicationFailure();
                        }
                        else
                        {
                            // PositionFromVehicle false selects the no-position icon.
                            if (kkmWatchedDevice.KKMState.Position.PositionFromVehicle)
                            {
                                //Jednotka je zcela připravena
                                switch (kkmExtendedConfig != null ? kkmExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                {
                                    // Example: fresh KKM data, PositionFromVehicle true, a
                                    // MOTORBIKE config and ignition on call the motorbike ignition
                                    // getter with true.
                                    case WatchedDeviceVehicleType.MOTORBIKE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_MOTORBIKE(kkmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // TRUCK_1_TRAILER selects its own ignition getter.
                                    case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK_1_TRAILER(kkmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK_2_TRAILER selects its own ignition getter.
                                    case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK_2_TRAILER(kkmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK selects its own ignition getter.
                                    case WatchedDeviceVehicleType.TRUCK:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK(kkmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // WAGON selects its own ignition getter.
                                    case WatchedDeviceVehicleType.WAGON:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_WAGON(kkmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // CISTERN selects its own ignition getter.
                                    case WatchedDeviceVehicleType.CISTERN:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_CISTERN(kkmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // DIGGER selects its own ignition getter.
                                    case WatchedDeviceVehicleType.DIGGER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_DIGGER(kkmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BACKHOE_LOADER selects its own ignition getter.
                                    case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_BACKHOE_LOADER(kkmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // Example: a fresh KKM TRACTOR with PositionFromVehicle true
                                    // and ignition off calls
                                    // GetDevicePushpinImageByIgniton_TRACTOR(false) at 28 px.
                                    case WatchedDeviceVehicleType.TRACTOR:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRACTOR(kkmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // AIRPLANE selects its own ignition getter.
                                    case WatchedDeviceVehicleType.AIRPLANE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_AIRPLANE(kkmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BOAT selects its own ignition getter.
                                    case WatchedDeviceVehicleType.BOAT:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_BOAT(kkmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // ARROW selects its own ignition getter.
                                    case WatchedDeviceVehicleType.ARROW:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_ARROW(kkmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // A missing KKM config gives the generic ignition image.
                                    default:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton(kkmWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                }
                            }
                            else
                            {
                                //Pozice je uloznena ale interne je ukazana jeste predesla pozice (mimo provoz jednotky).
                                switch (kkmExtendedConfig != null ? kkmExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                {
                                    // Example: a fresh KKM MOTORBIKE with PositionFromVehicle
                                    // false gets the motorbike no-position image.
                                    case WatchedDeviceVehicleType.MOTORBIKE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_MOTORBIKE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // TRUCK_1_TRAILER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK_1_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK_2_TRAILER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK_2_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRUCK:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // WAGON selects its own no-position getter.
                                    case WatchedDeviceVehicleType.WAGON:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_WAGON();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // CISTERN selects its own no-position getter.
                                    case WatchedDeviceVehicleType.CISTERN:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_CISTERN();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // DIGGER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.DIGGER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_DIGGER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BACKHOE_LOADER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_BACKHOE_LOADER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRACTOR selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRACTOR:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRACTOR();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // AIRPLANE selects its own no-position getter.
                                    case WatchedDeviceVehicleType.AIRPLANE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_AIRPLANE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BOAT selects its own no-position getter.
                                    case WatchedDeviceVehicleType.BOAT:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_BOAT();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // ARROW selects its own no-position getter.
                                    case WatchedDeviceVehicleType.ARROW:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_ARROW();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // A missing config gives the generic no-position image.
                                    default:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                }
                            }

                            // Barva
                            extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushByIgnition(kkmWatchedDevice.State.IsIgnitionOn);
                            // In the normal KKM path the label colours depend on ignition alone.
                            // There is no engine-counter test, whichever icon was picked above.
                            extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushByIgnition(kkmWatchedDevice.State.IsIgnitionOn);
                        }
                        // This break ends the KKM case after the non-alarm path. The alarm path
                        // has already left through its own break.
                        break;
                    // All three types share one code path and must all be UniversalWatchedDevice
                    // objects, otherwise the cast below throws.
                    case WatchedDeviceType.UNIVERSAL:
                    // FUTURE2 differs from the other two labels only in the GPS-access test of the
                    // fresh-data branch below.
                    case WatchedDeviceType.FUTURE2:
                    case WatchedDeviceType.FUTURE3:
                        UniversalWatchedDevice universalWatchedDevice = (UniversalWatchedDevice)extWatchedDevice;
                        // The position below uses UniversalState.Position, with the default height
                        // and the short cast when HeightM is null, and (0, 0, 0) when either
                        // coordinate is missing.
                        UniversalWatchedDeviceExtendedConfig universalExtendedConfig = extDeviceExtendedConfig as UniversalWatchedDeviceExtendedConfig;

                        // Pozice
                        extMapDevice.Position = universalWatchedDevice.UniversalState.Position.LatitudeMs != null && universalWatchedDevice.UniversalState.Position.LongitudeMs != null
                            ? new DeviceLocation(universalWatchedDevice.UniversalState.Position.LatitudeMs.Value, universalWatchedDevice.UniversalState.Position.LongitudeMs.Value, (short)(universalWatchedDevice.UniversalState.Position.HeightM == null ? MapDeviceBLconst.DEFAULT_WGS84_HEIGHT_M : universalWatchedDevice.UniversalState.Position.HeightM.Value))
                            : new DeviceLocation(0, 0, 0);

                        //Azimut
                        if (universalWatchedDevice.UniversalState.Position.AzimuthSt != null)
                        {
                            // The heading comes from AzimuthSt; null is drawn as 0.
                            extMapDevice.Azimuth = universalWatchedDevice.UniversalState.Position.AzimuthSt.Value;
                        }
                        else
                        {
                            // The heading is written before the alarm test, so it updates on both
                            // paths.
                            extMapDevice.Azimuth = 0;
                        }

                        // Obrázek
                        if (extActualUser != null)
                        {
                            // Both the alarm flag and the route check are read from the common
                            // State for these device types.
                            if ((extActualUser.Permisions.Contains(UserPermision.VIEW_UNITS_ALARMS) && universalWatchedDevice.State.IsAlarm) ||
                                (extActualUser.Permisions.Contains(UserPermision.SHOW_OUTSIDE_ROUTE_WITH_CHECKING_ALARM) && universalWatchedDevice.State.GuardedRouteCheckState.IsOutsideRouteWithChecking))
                            {
                                // Jednotka je v alarmu nebo je mimo trasu s kontrolou, a uživatel má oprávnění vidět alarmý - vykreslím tedy alarmovou ikonu.
                                switch (universalExtendedConfig != null ? universalExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                {
                                    // Example: a UNIVERSAL unit with State.IsAlarm true, a user
                                    // with VIEW_UNITS_ALARMS and a MOTORBIKE config gets the
                                    // motorbike alarm image.
                                    case WatchedDeviceVehicleType.MOTORBIKE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_MOTORBIKE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // TRUCK_1_TRAILER selects its own alarm getter.
                                    case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK_1_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK_2_TRAILER selects its own alarm getter.
                                    case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK_2_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK selects its own alarm getter.
                                    case WatchedDeviceVehicleType.TRUCK:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRUCK();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // WAGON selects its own alarm getter.
                                    case WatchedDeviceVehicleType.WAGON:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_WAGON();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // CISTERN selects its own alarm getter.
                                    case WatchedDeviceVehicleType.CISTERN:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_CISTERN();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // DIGGER selects its own alarm getter.
                                    case WatchedDeviceVehicleType.DIGGER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_DIGGER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BACKHOE_LOADER selects its own alarm getter.
                                    case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_BACKHOE_LOADER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRACTOR selects its own alarm getter.
                                    case WatchedDeviceVehicleType.TRACTOR:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_TRACTOR();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // AIRPLANE selects its own alarm getter.
                                    case WatchedDeviceVehicleType.AIRPLANE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_AIRPLANE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BOAT selects its own alarm getter.
                                    case WatchedDeviceVehicleType.BOAT:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_BOAT();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // ARROW selects its own alarm getter.
                                    case WatchedDeviceVehicleType.ARROW:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm_ARROW();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // A null or non-universal config reaches this default.
                                    default:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageAlarm();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                }

                                // MessageTime is not nullable, so staleness is only "more than 7
                                // days before local now".
                                if (universalWatchedDevice.UniversalState.MessageTime.AddDays(CommonConsts.DEVICE_LONG_TERM_COMMUNICATION_FAILURE_DAYS) < DateTime.Now)
                                {
                                    // Pokud je přesáhlý čas od doby poslední zprávy, tak vykreslím upozornění.
                                    extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushLongTermCommunicationFailure();
                                    // The age here comes from MessageTime, not from a GPS time.
                                    extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushLongTermCommunicationFailure();
                                }
                                else
                                {
                                    // Běžné zobrazení alarmu
                                    if (universalWatchedDevice.IsEngineCounterOn)
                                    {
                                        // The engine counter comes before ignition, as in the SXM,
                                        // LEVEL and Cytedor alarm branches.
                                        extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushActiveEngineCounter();
                                        extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushActiveEngineCounter();
                                    }
                                    else
                                    {
                                        // Alarm-branch ignition comes from the common State.
                                        extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushByIgnition(universalWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushByIgnition(universalWatchedDevice.State.IsIgnitionOn);
                                    }
                                }
                                // This leaves the DeviceType switch, skipping the non-alarm code
                                // below.
                                break;
                            }
                        }

                        //Jednotka není v alarmu nebo takový uživatel neexistuje

                        if (universalWatchedDevice.UniversalState.MessageTime.AddDays(CommonConsts.DEVICE_LONG_TERM_COMMUNICATION_FAILURE_DAYS) < DateTime.Now)
                        {
                            // Pokud je přesáhlý čas od doby poslední zprávy, tak vykreslím upozornění
                            switch (universalExtendedConfig != null ? universalExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                            {
                                // Example: a FUTURE3 unit whose MessageTime is past the failure
                                // limit and that has a MOTORBIKE config gets the motorbike failure
                                // image. The GPS-access test is not reached.
                                case WatchedDeviceVehicleType.MOTORBIKE:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_MOTORBIKE();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // TRUCK_1_TRAILER selects its own failure getter.
                                case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK_1_TRAILER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // TRUCK_2_TRAILER selects its own failure getter.
                                case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK_2_TRAILER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // TRUCK selects its own failure getter.
                                case WatchedDeviceVehicleType.TRUCK:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRUCK();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // WAGON selects its own failure getter.
                                case WatchedDeviceVehicleType.WAGON:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_WAGON();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // CISTERN selects its own failure getter.
                                case WatchedDeviceVehicleType.CISTERN:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_CISTERN();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // DIGGER selects its own failure getter.
                                case WatchedDeviceVehicleType.DIGGER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_DIGGER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // BACKHOE_LOADER selects its own failure getter.
                                case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_BACKHOE_LOADER();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // TRACTOR selects its own failure getter.
                                case WatchedDeviceVehicleType.TRACTOR:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_TRACTOR();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // AIRPLANE selects its own failure getter.
                                case WatchedDeviceVehicleType.AIRPLANE:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_AIRPLANE();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                    break;
                                // BOAT selects its own failure getter.
                                case WatchedDeviceVehicleType.BOAT:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_BOAT();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // ARROW selects its own failure getter.
                                case WatchedDeviceVehicleType.ARROW:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure_ARROW();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                                // A missing config gives the generic failure image.
                                default:
                                    extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageLongTermCommunicationFailure();
                                    extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                    break;
                            }

                            // Barva
                            extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushLongTermCommunicationFailure();
                            // Stale labels get only the failure brushes.
                            extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushLongTermCommunicationFailure();
                        }
                        else
                        {
                            // Only FUTURE2 checks GPS access, and "!= true" treats a null
                            // GPSAccess as no signal. UNIVERSAL and FUTURE3 always get the
                            // ignition icon when the data is fresh.
                            if (extWatchedDevice.DeviceType == WatchedDeviceType.FUTURE2 && universalWatchedDevice.UniversalState.Position.GPSAccess != true)
                            {
                                // Logiger nema signal
                                switch (universalExtendedConfig != null ? universalExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                {
                                    // Example: a fresh FUTURE2 unit with GPSAccess false and a
                                    // MOTORBIKE config gets the motorbike no-position image.
                                    case WatchedDeviceVehicleType.MOTORBIKE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_MOTORBIKE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // TRUCK_1_TRAILER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK_1_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK_2_TRAILER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK_2_TRAILER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRUCK:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRUCK();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // WAGON selects its own no-position getter.
                                    case WatchedDeviceVehicleType.WAGON:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_WAGON();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // CISTERN selects its own no-position getter.
                                    case WatchedDeviceVehicleType.CISTERN:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_CISTERN();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // DIGGER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.DIGGER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_DIGGER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BACKHOE_LOADER selects its own no-position getter.
                                    case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_BACKHOE_LOADER();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRACTOR selects its own no-position getter.
                                    case WatchedDeviceVehicleType.TRACTOR:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_TRACTOR();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // AIRPLANE selects its own no-position getter.
                                    case WatchedDeviceVehicleType.AIRPLANE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_AIRPLANE();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BOAT selects its own no-position getter.
                                    case WatchedDeviceVehicleType.BOAT:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_BOAT();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // ARROW selects its own no-position getter.
                                    case WatchedDeviceVehicleType.ARROW:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition_ARROW();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // A missing config gives the generic no-position image.
                                    default:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageNoPosition();
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                }
                            }
                            else
                            {
                                // UNIVERSAL and FUTURE3 reach this switch whenever the data is
                                // fresh, and FUTURE2 does so when GPSAccess is true.
                                switch (universalExtendedConfig != null ? universalExtendedConfig.VehicleType : WatchedDeviceVehicleType.PASSENGER_CAR)
                                {
                                    // The getters here take State.IsIgnitionOn. Example: a fresh
                                    // UNIVERSAL MOTORBIKE with ignition on passes true.
                                    case WatchedDeviceVehicleType.MOTORBIKE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_MOTORBIKE(universalWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // TRUCK_1_TRAILER selects its own ignition getter.
                                    case WatchedDeviceVehicleType.TRUCK_1_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK_1_TRAILER(universalWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK_2_TRAILER selects its own ignition getter.
                                    case WatchedDeviceVehicleType.TRUCK_2_TRAILER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK_2_TRAILER(universalWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRUCK selects its own ignition getter.
                                    case WatchedDeviceVehicleType.TRUCK:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRUCK(universalWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // WAGON selects its own ignition getter.
                                    case WatchedDeviceVehicleType.WAGON:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_WAGON(universalWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // CISTERN selects its own ignition getter.
                                    case WatchedDeviceVehicleType.CISTERN:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_CISTERN(universalWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // DIGGER selects its own ignition getter.
                                    case WatchedDeviceVehicleType.DIGGER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_DIGGER(universalWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BACKHOE_LOADER selects its own ignition getter.
                                    case WatchedDeviceVehicleType.BACKHOE_LOADER:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_BACKHOE_LOADER(universalWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // TRACTOR selects its own ignition getter.
                                    case WatchedDeviceVehicleType.TRACTOR:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_TRACTOR(universalWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // AIRPLANE selects its own ignition getter.
                                    case WatchedDeviceVehicleType.AIRPLANE:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_AIRPLANE(universalWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_LARGE_PX;
                                        break;
                                    // BOAT selects its own ignition getter.
                                    case WatchedDeviceVehicleType.BOAT:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_BOAT(universalWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // ARROW selects its own ignition getter.
                                    case WatchedDeviceVehicleType.ARROW:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton_ARROW(universalWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                    // A missing config gives the generic ignition image.
                                    default:
                                        extMapDevice.PushpinImage = this.pushpinImageFactory.GetDevicePushpinImageByIgniton(universalWatchedDevice.State.IsIgnitionOn);
                                        extMapDevice.PushpinImageSizePx = DEVICE_IMAGE_SIZE_SMALL_PX;
                                        break;
                                }
                            }

                            // Barva
                            if (universalWatchedDevice.IsEngineCounterOn)
                            {
                                // These brushes apply to both the GPS-less FUTURE2 icon and the
                                // ignition icon, because they follow the if/else. The engine
                                // counter is tested first.
                                extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushActiveEngineCounter();
                                extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushActiveEngineCounter();
                            }
                            else
                            {
                                // Example: fresh data, no engine counter and ignition off give the
                                // ignition-off brushes.
                                extMapDevice.VisualIdBackground = this.deviceBrushFactory.MapBackgroundBrushByIgnition(universalWatchedDevice.State.IsIgnitionOn);
                                extMapDevice.VisualIdForeground = this.deviceBrushFactory.MapForegroundBrushByIgnition(universalWatchedDevice.State.IsIgnitionOn);
                            }
                        }
                        // After this break the method returns. A DeviceType that matches no case
                        // skips the switch entirely.
                        break;
                }
            }
        }
        #endregion Interface implementation ---------------------------------
    }
}
