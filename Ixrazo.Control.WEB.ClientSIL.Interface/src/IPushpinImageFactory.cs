/*
 * Supplies map marker images and track flag colours, all typed as object. Device markers come in
 * four state groups: by ignition, no position, long-term communication failure and alarm. Each
 * group has one unsuffixed method and the same twelve vehicle-shape suffixes. Track point markers
 * depend on speed, recorded ignition changes and long standing with ignition on. Flag colours come
 * in back and fore pairs.
 */
namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IPushpinImageFactory
    {
        /// <summary>
        /// Marker for a recorded track point, given the speed in km/h as a short and whether the
        /// engine counter was active at that point.
        /// </summary>
        object GetTrackItemPushpinImageBySpeed(short extSpeeKmH, bool extEngineCounterActive);

        /// <summary>
        /// Markers for a device with a position, by ignition state; each suffixed method takes the
        /// same flag for the shape its suffix names.
        /// </summary>
        object GetDevicePushpinImageByIgniton(bool extIgnitionOn);
        object GetDevicePushpinImageByIgniton_MOTORBIKE(bool extIgnitionOn);
        object GetDevicePushpinImageByIgniton_TRUCK_1_TRAILER(bool extIgnitionOn);
        object GetDevicePushpinImageByIgniton_TRUCK_2_TRAILER(bool extIgnitionOn);
        object GetDevicePushpinImageByIgniton_TRUCK (bool extIgnitionOn);
        object GetDevicePushpinImageByIgniton_WAGON(bool extIgnitionOn);
        object GetDevicePushpinImageByIgniton_CISTERN(bool extIgnitionOn);
        object GetDevicePushpinImageByIgniton_DIGGER(bool extIgnitionOn);
        object GetDevicePushpinImageByIgniton_BACKHOE_LOADER(bool extIgnitionOn);
        object GetDevicePushpinImageByIgniton_TRACTOR(bool extIgnitionOn);
        object GetDevicePushpinImageByIgniton_AIRPLANE(bool extIgnitionOn);
        object GetDevicePushpinImageByIgniton_BOAT(bool extIgnitionOn);
        object GetDevicePushpinImageByIgniton_ARROW(bool extIgnitionOn);

        /// <summary>
        /// Parameterless markers for a device without a position, with the same unsuffixed method
        /// and twelve suffixes as the ignition group.
        /// </summary>
        object GetDevicePushpinImageNoPosition();
        object GetDevicePushpinImageNoPosition_MOTORBIKE();
        object GetDevicePushpinImageNoPosition_TRUCK_1_TRAILER();
        object GetDevicePushpinImageNoPosition_TRUCK_2_TRAILER();
        object GetDevicePushpinImageNoPosition_TRUCK();
        object GetDevicePushpinImageNoPosition_WAGON();
        object GetDevicePushpinImageNoPosition_CISTERN();
        object GetDevicePushpinImageNoPosition_DIGGER();
        object GetDevicePushpinImageNoPosition_BACKHOE_LOADER();
        object GetDevicePushpinImageNoPosition_TRACTOR();
        object GetDevicePushpinImageNoPosition_AIRPLANE();
        object GetDevicePushpinImageNoPosition_BOAT();
        object GetDevicePushpinImageNoPosition_ARROW();

        /// <summary>
        /// Markers for a device in long-term communication failure, with the same set of suffixes
        /// again.
        /// </summary>
        object GetDevicePushpinImageLongTermCommunicationFailure();
        object GetDevicePushpinImageLongTermCommunicationFailure_MOTORBIKE();
        object GetDevicePushpinImageLongTermCommunicationFailure_TRUCK_1_TRAILER();
        object GetDevicePushpinImageLongTermCommunicationFailure_TRUCK_2_TRAILER();
        object GetDevicePushpinImageLongTermCommunicationFailure_TRUCK();
        object GetDevicePushpinImageLongTermCommunicationFailure_WAGON();
        object GetDevicePushpinImageLongTermCommunicationFailure_CISTERN();
        object GetDevicePushpinImageLongTermCommunicationFailure_DIGGER();
        object GetDevicePushpinImageLongTermCommunicationFailure_BACKHOE_LOADER();
        object GetDevicePushpinImageLongTermCommunicationFailure_TRACTOR();
        object GetDevicePushpinImageLongTermCommunicationFailure_AIRPLANE();
        object GetDevicePushpinImageLongTermCommunicationFailure_BOAT();
        object GetDevicePushpinImageLongTermCommunicationFailure_ARROW();

        /// <summary>
        /// Alarm markers. Adding a vehicle shape means adding a method here and in each of the
        /// three groups above, since all four list the same suffixes.
        /// </summary>
        object GetDevicePushpinImageAlarm();
        object GetDevicePushpinImageAlarm_MOTORBIKE();
        object GetDevicePushpinImageAlarm_TRUCK_1_TRAILER();
        object GetDevicePushpinImageAlarm_TRUCK_2_TRAILER();
        object GetDevicePushpinImageAlarm_TRUCK();
        object GetDevicePushpinImageAlarm_WAGON();
        object GetDevicePushpinImageAlarm_CISTERN();
        object GetDevicePushpinImageAlarm_DIGGER();
        object GetDevicePushpinImageAlarm_BACKHOE_LOADER();
        object GetDevicePushpinImageAlarm_TRACTOR();
        object GetDevicePushpinImageAlarm_AIRPLANE();
        object GetDevicePushpinImageAlarm_BOAT();
        object GetDevicePushpinImageAlarm_ARROW();

        /// <summary>
        /// Track point marker for a recorded ignition on or off, varied by whether the engine
        /// counter was active.
        /// </summary>
        object GetTrackItemPushpinImageRecorderIgnitionOnOrOff(bool extEngineCounterActive);
        /// <summary>
        /// Separate markers for the stop end and the start end of long standing with ignition on.
        /// </summary>
        object GetTrackItemPushpinImageLongStandingWithIgnitionOn_VehicleStop();
        object GetTrackItemPushpinImageLongStandingWithIgnitionOn_VehicleStart();

        /// <summary>
        /// Colours come as back and fore pairs for each flag kind: engine counter active, long
        /// standing start, long standing stop, and ride begin or end.
        /// </summary>
        object GetTrackItemFlagBackColor_EngineCounterActive();
        object GetTrackItemFlagForeColor_EngineCounterActive();
        object GetTrackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStart();
        object GetTrackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStart();
        object GetTrackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStop();
        object GetTrackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStop();
        object GetTrackItemFlagBackColor_RideBeginOrEnd();
        object GetTrackItemFlagForeColor_RideBeginOrEnd();

        /// <summary>
        /// Turns an array of base image sources into an image source array, both typed as object
        /// arrays.
        /// </summary>
        object[] MakeImageSourceArray(object[] extBaseImageSources);

        /// <summary>
        /// Extended-state icons for main and backup ACU errors.
        /// </summary>
        object GetDeviceExtendedStateIcon_MainAcuError();
        object GetDeviceExtendedStateIcon_BackUpAcuError();        
    }
}
