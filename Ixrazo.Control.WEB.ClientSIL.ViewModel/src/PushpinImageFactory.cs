/*
 * Decodes every map pushpin picture, track-point box and device state icon from packaged PNG
 * resources once, in the static constructor, and keeps them with the flag brushes in private
 * static fields. The public getters only choose among those fields: the speed getter compares
 * against three limits and then checks the engine-counter flag, the ignition getters choose by a
 * bool, and the rest take no input at all. Pushpin and box getters wrap the chosen bitmap in a new
 * Image, while the brush and state-icon getters return the stored object itself.
 * MakeImageSourceArray stands apart and filters any array down to its ImageSource members. The
 * class has no instance state, so any two instances give the same results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	/// <summary>
	/// Supplies the map pictures and flag brushes for the tracking view. Every picture is decoded
	/// once into a static BitmapImage and shared by all instances. The getters return a new Image
	/// around that shared bitmap on each call, because a Silverlight element can sit in only one
	/// parent at a time, while a bitmap source can back any number of Image elements.
	/// </summary>
	public class PushpinImageFactory : IPushpinImageFactory
	{
        #region private Images
        /// <summary>
        /// The speed-band boxes for track points. Each band has a plain variant and an "EcActive"
        /// variant that is used while the engine counter is active.
        /// </summary>
        private static BitmapImage bitmapToSpeedLimi1;
        /// <summary>
        /// These fields are static but not readonly, yet only the static constructor writes them;
        /// the getters afterwards only read them, so every Image handed out for the same band and
        /// engine-counter state shares one decoded bitmap.
        /// </summary>
        private static BitmapImage bitmapToSpeedLimi1EcActive;
        private static BitmapImage bitmapToSpeedLimi2;
        private static BitmapImage bitmapToSpeedLimi2EcActive;
        private static BitmapImage bitmapToSpeedLimi3;
        private static BitmapImage bitmapToSpeedLimi3EcActive;
        /// <summary>
        /// Holds the box for speeds beyond the third limit; GetTrackItemPushpinImageBySpeed reaches
        /// this field and its EcActive twin only after all three limit tests have failed.
        /// </summary>
        private static BitmapImage bitmapOverSpeedLimi3;
        private static BitmapImage bitmapOverSpeedLimi3EcActive;

        /// <summary>
        /// The device pushpins come in five state sets (no position, ignition on, ignition off,
        /// long-term communication failure, alarm). Each set has one field per vehicle shape, and
        /// the field with no suffix is the car picture.
        /// </summary>
        private static BitmapImage bitmapDevicePushpinNoPosition;
        /// <summary>
        /// Each suffix here has a getter with the same suffix, for example
        /// GetDevicePushpinImageNoPosition_MOTORBIKE returns this field, so adding a vehicle shape
        /// takes a field, a load line and a getter in each of the five sets.
        /// </summary>
        private static BitmapImage bitmapDevicePushpinNoPosition_MOTORBIKE;
        private static BitmapImage bitmapDevicePushpinNoPosition_TRUCK_1_TRAILER;
        private static BitmapImage bitmapDevicePushpinNoPosition_TRUCK_2_TRAILER;
        private static BitmapImage bitmapDevicePushpinNoPosition_TRUCK;
        private static BitmapImage bitmapDevicePushpinNoPosition_WAGON;
        private static BitmapImage bitmapDevicePushpinNoPosition_CISTERN;
        private static BitmapImage bitmapDevicePushpinNoPosition_DIGGER;
        private static BitmapImage bitmapDevicePushpinNoPosition_BACKHOE_LOADER;
        private static BitmapImage bitmapDevicePushpinNoPosition_TRACTOR;
        private static BitmapImage bitmapDevicePushpinNoPosition_AIRPLANE;
        private static BitmapImage bitmapDevicePushpinNoPosition_BOAT;
        private static BitmapImage bitmapDevicePushpinNoPosition_ARROW;

        /// <summary>
        /// Read only in pairs with the IgnitonOff field of the same shape, by the
        /// GetDevicePushpinImageByIgniton getters, which choose between the two by their bool
        /// argument.
        /// </summary>
        private static BitmapImage bitmapDevicePushpinIgnitonOn;
        private static BitmapImage bitmapDevicePushpinIgnitonOn_MOTORBIKE;
        private static BitmapImage bitmapDevicePushpinIgnitonOn_TRUCK_1_TRAILER;
        private static BitmapImage bitmapDevicePushpinIgnitonOn_TRUCK_2_TRAILER;
        private static BitmapImage bitmapDevicePushpinIgnitonOn_TRUCK;
        private static BitmapImage bitmapDevicePushpinIgnitonOn_WAGON;
        private static BitmapImage bitmapDevicePushpinIgnitonOn_CISTERN;
        private static BitmapImage bitmapDevicePushpinIgnitonOn_DIGGER;
        private static BitmapImage bitmapDevicePushpinIgnitonOn_BACKHOE_LOADER;
        private static BitmapImage bitmapDevicePushpinIgnitonOn_TRACTOR;
        private static BitmapImage bitmapDevicePushpinIgnitonOn_AIRPLANE;
        private static BitmapImage bitmapDevicePushpinIgnitonOn_BOAT;
        private static BitmapImage bitmapDevicePushpinIgnitonOn_ARROW;

        /// <summary>
        /// Counterpart of the ignition-on set, chosen when the bool passed to a
        /// GetDevicePushpinImageByIgniton getter is false; the field without a suffix is again the
        /// car picture.
        /// </summary>
        private static BitmapImage bitmapDevicePushpinIgnitonOff;
        private static BitmapImage bitmapDevicePushpinIgnitonOff_MOTORBIKE;
        private static BitmapImage bitmapDevicePushpinIgnitonOff_TRUCK_1_TRAILER;
        private static BitmapImage bitmapDevicePushpinIgnitonOff_TRUCK_2_TRAILER;
        private static BitmapImage bitmapDevicePushpinIgnitonOff_TRUCK;
        private static BitmapImage bitmapDevicePushpinIgnitonOff_WAGON;
        private static BitmapImage bitmapDevicePushpinIgnitonOff_CISTERN;
        private static BitmapImage bitmapDevicePushpinIgnitonOff_DIGGER;
        private static BitmapImage bitmapDevicePushpinIgnitonOff_BACKHOE_LOADER;
        private static BitmapImage bitmapDevicePushpinIgnitonOff_TRACTOR;
        private static BitmapImage bitmapDevicePushpinIgnitonOff_AIRPLANE;
        private static BitmapImage bitmapDevicePushpinIgnitonOff_BOAT;
        private static BitmapImage bitmapDevicePushpinIgnitonOff_ARROW;

        /// <summary>
        /// Returned by the GetDevicePushpinImageLongTermCommunicationFailure getters, which take no
        /// argument, so the choice of this state over ignition, alarm or no position rests entirely
        /// with the caller.
        /// </summary>
        private static BitmapImage bitmapDevicePushpinLongTermCommunicationFailure;
        private static BitmapImage bitmapDevicePushpinLongTermCommunicationFailure_MOTORBIKE;
        private static BitmapImage bitmapDevicePushpinLongTermCommunicationFailure_TRUCK_1_TRAILER;
        private static BitmapImage bitmapDevicePushpinLongTermCommunicationFailure_TRUCK_2_TRAILER;
        private static BitmapImage bitmapDevicePushpinLongTermCommunicationFailure_TRUCK;
        private static BitmapImage bitmapDevicePushpinLongTermCommunicationFailure_WAGON;
        private static BitmapImage bitmapDevicePushpinLongTermCommunicationFailure_CISTERN;
        private static BitmapImage bitmapDevicePushpinLongTermCommunicationFailure_DIGGER;
        private static BitmapImage bitmapDevicePushpinLongTermCommunicationFailure_BACKHOE_LOADER;
        private static BitmapImage bitmapDevicePushpinLongTermCommunicationFailure_TRACTOR;
        private static BitmapImage bitmapDevicePushpinLongTermCommunicationFailure_AIRPLANE;
        private static BitmapImage bitmapDevicePushpinLongTermCommunicationFailure_BOAT;
        private static BitmapImage bitmapDevicePushpinLongTermCommunicationFailure_ARROW;

        /// <summary>
        /// The alarm set has an extra "Image" in its field names, unlike the other four sets, while
        /// its getters are named GetDevicePushpinImageAlarm plus the shape suffix; search by both
        /// forms when tracing it.
        /// </summary>
        private static BitmapImage bitmapDevicePushpinImageAlarm;
        private static BitmapImage bitmapDevicePushpinImageAlarm_MOTORBIKE;
        private static BitmapImage bitmapDevicePushpinImageAlarm_TRUCK_1_TRAILER;
        private static BitmapImage bitmapDevicePushpinImageAlarm_TRUCK_2_TRAILER;
        private static BitmapImage bitmapDevicePushpinImageAlarm_TRUCK;
        private static BitmapImage bitmapDevicePushpinImageAlarm_WAGON;
        private static BitmapImage bitmapDevicePushpinImageAlarm_CISTERN;
        private static BitmapImage bitmapDevicePushpinImageAlarm_DIGGER;
        private static BitmapImage bitmapDevicePushpinImageAlarm_BACKHOE_LOADER;
        private static BitmapImage bitmapDevicePushpinImageAlarm_TRACTOR;
        private static BitmapImage bitmapDevicePushpinImageAlarm_AIRPLANE;
        private static BitmapImage bitmapDevicePushpinImageAlarm_BOAT;
        private static BitmapImage bitmapDevicePushpinImageAlarm_ARROW;
        #endregion

        /// <summary>
        /// The flag brushes are handed out as the same instances on every call, so changing a
        /// property on one returned brush changes it for every flag that uses it.
        /// </summary>
        private static SolidColorBrush trackItemFlagBackColor_EngineCounterActive_Brush;
        /// <summary>
        /// Each foreground brush is its own instance even where its colour values equal another's,
        /// so editing one returned foreground brush does not change the text colour of the other
        /// flag kinds.
        /// </summary>
        private static SolidColorBrush trackItemFlagForeColor_EngineCounterActive_Brush;
        private static SolidColorBrush trackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStart_Brush;
        private static SolidColorBrush trackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStart_Brush;
        private static SolidColorBrush trackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStop_Brush;
        private static SolidColorBrush trackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStop_Brush;
        private static SolidColorBrush trackItemFlagBackColor_RideBeginOrEnd_Brush;
        private static SolidColorBrush trackItemFlagForeColor_RideBeginOrEnd_Brush;

        /// <summary>
        /// The track-point boxes for ignition on or off and for long standing with ignition on. The
        /// ignition box also has an engine-counter variant.
        /// </summary>
        private static BitmapImage bitmapTrackItemIgnitionOnOrOff;
        /// <summary>
        /// The engine-counter variant of the ignition box is chosen by
        /// GetTrackItemPushpinImageRecorderIgnitionOnOrOff; the two long-standing boxes below have
        /// no such variant and are returned as they are.
        /// </summary>
        private static BitmapImage bitmapTrackItemIgnitionOnOrOffEcActive;
        private static BitmapImage bitmapTrackItemLongStandingWithIgnitionOn_VehicleStop;
        private static BitmapImage bitmapTrackItemLongStandingWithIgnitionOn_VehicleStart;

        /// <summary>
        /// These icons are returned as bare BitmapImage objects, not wrapped in an Image, unlike
        /// the pushpin pictures.
        /// </summary>
        private static BitmapImage bitmapDeviceExtendedStateIcon_MainAcuError;
        /// <summary>
        /// Loaded last in the static constructor, after the brushes, and handed out by the
        /// extended-state getters with no Image around them.
        /// </summary>
        private static BitmapImage bitmapDeviceExtendedStateIcon_BackupAcuError;


        /// <summary>
        /// Runs once, on first use of the type, and loads every picture from the ViewModel
        /// assembly's embedded resources. BitmapImage and SolidColorBrush are dependency objects,
        /// so that first use has to happen on the UI thread. Application.GetResourceStream returns
        /// null for a resource path it cannot find. Reading .Stream from that null then throws
        /// inside this type initializer, and after that every later use of the class fails with a
        /// TypeInitializationException. For this reason, each path here must match a packaged image
        /// exactly, including its casing and spelling (for example "Truck2trailers" for the
        /// ignition and alarm sets but "Truck2trailer" for the no-position set).
        /// </summary>
        static PushpinImageFactory()
        {
            #region Images
            // Band 1 box, for speeds up to 50 km/h.
            bitmapToSpeedLimi1 = new BitmapImage();
            // The URI names the assembly before ";Component" and the path inside it after; it
            // carries no scheme, hence UriKind.Relative. GetResourceStream looks the packaged file
            // up in that assembly, and SetSource gives this bitmap its pixels from the returned
            // stream.
            bitmapToSpeedLimi1.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Box_Yellow.png", UriKind.Relative)).Stream);

            bitmapToSpeedLimi1EcActive = new BitmapImage();
            // Every engine-counter variant in this file loads the same box name with an "_Orange"
            // suffix, here Box_Yellow and Box_Yellow_Orange, so a new band needs both files
            // packaged or the type initializer fails.
            bitmapToSpeedLimi1EcActive.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Box_Yellow_Orange.png", UriKind.Relative)).Stream);

            // Band 2 box, for speeds from 51 to 90 km/h.
            bitmapToSpeedLimi2 = new BitmapImage();
            bitmapToSpeedLimi2.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Box_Green.png", UriKind.Relative)).Stream);

            bitmapToSpeedLimi2EcActive = new BitmapImage();
            bitmapToSpeedLimi2EcActive.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Box_Green_Orange.png", UriKind.Relative)).Stream);

            // Band 3 box, for speeds from 91 to 130 km/h.
            bitmapToSpeedLimi3 = new BitmapImage();
            // The blue pair is reached for speeds above TRACK_POINT_SPEED_LIMIT2 and at most
            // TRACK_POINT_SPEED_LIMIT3, with the same plain and "_Orange" naming as the other
            // bands.
            bitmapToSpeedLimi3.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Box_Blue.png", UriKind.Relative)).Stream);

            bitmapToSpeedLimi3EcActive = new BitmapImage();
            bitmapToSpeedLimi3EcActive.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Box_Blue_Orange.png", UriKind.Relative)).Stream);

            // Box for speeds above 130 km/h.
            bitmapOverSpeedLimi3 = new BitmapImage();
            // The red pair is the fall-through result of the speed getter, so it is the picture
            // for any speed the three limit tests reject, however large.
            bitmapOverSpeedLimi3.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Box_Red.png", UriKind.Relative)).Stream);

            bitmapOverSpeedLimi3EcActive = new BitmapImage();
            bitmapOverSpeedLimi3EcActive.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Box_Red_Orange.png", UriKind.Relative)).Stream);

            // The no-position set loads files named after the shape with "_no_position.png", the
            // car picture coming from Car_no_position.png; its getters take no argument, so
            // ignition and engine state play no part here.
            bitmapDevicePushpinNoPosition = new BitmapImage();
            bitmapDevicePushpinNoPosition.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Car_no_position.png", UriKind.Relative)).Stream);

            bitmapDevicePushpinNoPosition_MOTORBIKE = new BitmapImage();
            bitmapDevicePushpinNoPosition_MOTORBIKE.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Motorbike_no_position.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinNoPosition_TRUCK_1_TRAILER = new BitmapImage();
            bitmapDevicePushpinNoPosition_TRUCK_1_TRAILER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck1trailer_no_position.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinNoPosition_TRUCK_2_TRAILER = new BitmapImage();
            bitmapDevicePushpinNoPosition_TRUCK_2_TRAILER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck2trailer_no_position.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinNoPosition_TRUCK = new BitmapImage();
            bitmapDevicePushpinNoPosition_TRUCK.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck_no_position.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinNoPosition_WAGON = new BitmapImage();
            bitmapDevicePushpinNoPosition_WAGON.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Wagon_no_position.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinNoPosition_CISTERN = new BitmapImage();
            bitmapDevicePushpinNoPosition_CISTERN.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Cistern_no_position.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinNoPosition_DIGGER = new BitmapImage();
            bitmapDevicePushpinNoPosition_DIGGER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Digger_no_position.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinNoPosition_BACKHOE_LOADER = new BitmapImage();
            bitmapDevicePushpinNoPosition_BACKHOE_LOADER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/BackhoeLoader_no_position.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinNoPosition_TRACTOR = new BitmapImage();
            bitmapDevicePushpinNoPosition_TRACTOR.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Tractor_no_position.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinNoPosition_AIRPLANE = new BitmapImage();
            bitmapDevicePushpinNoPosition_AIRPLANE.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Airplane_no_position.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinNoPosition_BOAT = new BitmapImage();
            bitmapDevicePushpinNoPosition_BOAT.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Boat_no_position.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinNoPosition_ARROW = new BitmapImage();
            bitmapDevicePushpinNoPosition_ARROW.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Arrow_no_position.png", UriKind.Relative)).Stream);

            // Ignition-on files follow the shape name plus "_ignition_on.png", with "Car" standing
            // for the field that has no suffix.
            bitmapDevicePushpinIgnitonOn = new BitmapImage();
            bitmapDevicePushpinIgnitonOn.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Car_ignition_on.png", UriKind.Relative)).Stream);

            bitmapDevicePushpinIgnitonOn_MOTORBIKE = new BitmapImage();
            bitmapDevicePushpinIgnitonOn_MOTORBIKE.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Motorbike_ignition_on.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOn_TRUCK_1_TRAILER = new BitmapImage();
            bitmapDevicePushpinIgnitonOn_TRUCK_1_TRAILER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck1trailer_ignition_on.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOn_TRUCK_2_TRAILER = new BitmapImage();
            bitmapDevicePushpinIgnitonOn_TRUCK_2_TRAILER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck2trailers_ignition_on.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOn_TRUCK = new BitmapImage();
            bitmapDevicePushpinIgnitonOn_TRUCK.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck_ignition_on.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOn_WAGON = new BitmapImage();
            bitmapDevicePushpinIgnitonOn_WAGON.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Wagon_ignition_on.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOn_CISTERN = new BitmapImage();
            bitmapDevicePushpinIgnitonOn_CISTERN.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Cistern_ignition_on.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOn_DIGGER = new BitmapImage();
            bitmapDevicePushpinIgnitonOn_DIGGER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Digger_ignition_on.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOn_BACKHOE_LOADER = new BitmapImage();
            bitmapDevicePushpinIgnitonOn_BACKHOE_LOADER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/BackhoeLoader_ignition_on.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOn_TRACTOR = new BitmapImage();
            bitmapDevicePushpinIgnitonOn_TRACTOR.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Tractor_ignition_on.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOn_AIRPLANE = new BitmapImage();
            bitmapDevicePushpinIgnitonOn_AIRPLANE.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Airplane_ignition_on.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOn_BOAT = new BitmapImage();
            bitmapDevicePushpinIgnitonOn_BOAT.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Boat_ignition_on.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOn_ARROW = new BitmapImage();
            bitmapDevicePushpinIgnitonOn_ARROW.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Arrow_ignition_on.png", UriKind.Relative)).Stream);

            // Ignition-off files mirror the ignition-on names with "_off", so each shape's on and
            // off pictures must both be packaged, since a missing one stops the whole type from
            // loading, not just that getter.
            bitmapDevicePushpinIgnitonOff = new BitmapImage();
            bitmapDevicePushpinIgnitonOff.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Car_ignition_off.png", UriKind.Relative)).Stream);

            bitmapDevicePushpinIgnitonOff_MOTORBIKE = new BitmapImage();
            bitmapDevicePushpinIgnitonOff_MOTORBIKE.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Motorbike_ignition_off.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOff_TRUCK_1_TRAILER = new BitmapImage();
            bitmapDevicePushpinIgnitonOff_TRUCK_1_TRAILER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck1trailer_ignition_off.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOff_TRUCK_2_TRAILER = new BitmapImage();
            bitmapDevicePushpinIgnitonOff_TRUCK_2_TRAILER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck2trailers_ignition_off.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOff_TRUCK = new BitmapImage();
            bitmapDevicePushpinIgnitonOff_TRUCK.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck_ignition_off.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOff_WAGON = new BitmapImage();
            bitmapDevicePushpinIgnitonOff_WAGON.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Wagon_ignition_off.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOff_CISTERN = new BitmapImage();
            bitmapDevicePushpinIgnitonOff_CISTERN.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Cistern_ignition_off.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOff_DIGGER = new BitmapImage();
            bitmapDevicePushpinIgnitonOff_DIGGER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Digger_ignition_off.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOff_BACKHOE_LOADER = new BitmapImage();
            bitmapDevicePushpinIgnitonOff_BACKHOE_LOADER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/BackhoeLoader_ignition_off.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOff_TRACTOR = new BitmapImage();
            bitmapDevicePushpinIgnitonOff_TRACTOR.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Tractor_ignition_off.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOff_AIRPLANE = new BitmapImage();
            bitmapDevicePushpinIgnitonOff_AIRPLANE.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Airplane_ignition_off.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOff_BOAT = new BitmapImage();
            bitmapDevicePushpinIgnitonOff_BOAT.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Boat_ignition_off.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinIgnitonOff_ARROW = new BitmapImage();
            bitmapDevicePushpinIgnitonOff_ARROW.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Arrow_ignition_off.png", UriKind.Relative)).Stream);

            // The car and cistern pictures are loaded first in this set. The load order has no
            // effect, because each field is assigned independently.
            bitmapDevicePushpinLongTermCommunicationFailure = new BitmapImage();
            bitmapDevicePushpinLongTermCommunicationFailure.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Car_LongTermCommunicationFailure.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinLongTermCommunicationFailure_CISTERN = new BitmapImage();
            bitmapDevicePushpinLongTermCommunicationFailure_CISTERN.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Cistern_LongTermCommunicationFailure.png", UriKind.Relative)).Stream);

            // From here the set follows the same shape order as the other sets, skipping the
            // cistern, which was already loaded above.
            bitmapDevicePushpinLongTermCommunicationFailure_MOTORBIKE = new BitmapImage();
            bitmapDevicePushpinLongTermCommunicationFailure_MOTORBIKE.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Motorbike_LongTermCommunicationFailure.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinLongTermCommunicationFailure_TRUCK_1_TRAILER = new BitmapImage();
            bitmapDevicePushpinLongTermCommunicationFailure_TRUCK_1_TRAILER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck1trailer_LongTermCommunicationFailure.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinLongTermCommunicationFailure_TRUCK_2_TRAILER = new BitmapImage();
            bitmapDevicePushpinLongTermCommunicationFailure_TRUCK_2_TRAILER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck2trailers_LongTermCommunicationFailure.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinLongTermCommunicationFailure_TRUCK = new BitmapImage();
            bitmapDevicePushpinLongTermCommunicationFailure_TRUCK.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck_LongTermCommunicationFailure.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinLongTermCommunicationFailure_WAGON = new BitmapImage();
            bitmapDevicePushpinLongTermCommunicationFailure_WAGON.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Wagon_LongTermCommunicationFailure.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinLongTermCommunicationFailure_DIGGER = new BitmapImage();
            bitmapDevicePushpinLongTermCommunicationFailure_DIGGER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Digger_LongTermCommunicationFailure.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinLongTermCommunicationFailure_BACKHOE_LOADER = new BitmapImage();
            bitmapDevicePushpinLongTermCommunicationFailure_BACKHOE_LOADER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/BackhoeLoader_LongTermCommunicationFailure.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinLongTermCommunicationFailure_TRACTOR = new BitmapImage();
            bitmapDevicePushpinLongTermCommunicationFailure_TRACTOR.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Tractor_LongTermCommunicationFailure.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinLongTermCommunicationFailure_AIRPLANE = new BitmapImage();
            bitmapDevicePushpinLongTermCommunicationFailure_AIRPLANE.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Airplane_LongTermCommunicationFailure.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinLongTermCommunicationFailure_BOAT = new BitmapImage();
            bitmapDevicePushpinLongTermCommunicationFailure_BOAT.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Boat_LongTermCommunicationFailure.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinLongTermCommunicationFailure_ARROW = new BitmapImage();
            bitmapDevicePushpinLongTermCommunicationFailure_ARROW.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Arrow_LongTermCommunicationFailure.png", UriKind.Relative)).Stream);

            // The same white box is used for both ignition-on and ignition-off track points, so
            // those two events are told apart only by whatever the caller adds.
            bitmapTrackItemIgnitionOnOrOff = new BitmapImage();
            bitmapTrackItemIgnitionOnOrOff.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Box_White.png", UriKind.Relative)).Stream);

            bitmapTrackItemIgnitionOnOrOffEcActive = new BitmapImage();
            bitmapTrackItemIgnitionOnOrOffEcActive.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Box_White_Orange.png", UriKind.Relative)).Stream);

            // The stop and start boxes come from separate files, Box_Purple_Stop and
            // Box_Purple_Start, so the box itself tells the two events apart even though their
            // flag brushes share colours.
            bitmapTrackItemLongStandingWithIgnitionOn_VehicleStop = new BitmapImage();
            bitmapTrackItemLongStandingWithIgnitionOn_VehicleStop.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Box_Purple_Stop.png", UriKind.Relative)).Stream);

            bitmapTrackItemLongStandingWithIgnitionOn_VehicleStart = new BitmapImage();
            bitmapTrackItemLongStandingWithIgnitionOn_VehicleStart.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Box_Purple_Start.png", UriKind.Relative)).Stream);

            // Alarm files are named after the shape plus "_Alarm.png"; a failure here also
            // discards every picture loaded earlier in this constructor, because the type never
            // finishes initializing.
            bitmapDevicePushpinImageAlarm = new BitmapImage();
            bitmapDevicePushpinImageAlarm.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Car_Alarm.png", UriKind.Relative)).Stream);

            bitmapDevicePushpinImageAlarm_MOTORBIKE = new BitmapImage();
            bitmapDevicePushpinImageAlarm_MOTORBIKE.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Motorbike_Alarm.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinImageAlarm_TRUCK_1_TRAILER = new BitmapImage();
            bitmapDevicePushpinImageAlarm_TRUCK_1_TRAILER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck1trailer_Alarm.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinImageAlarm_TRUCK_2_TRAILER = new BitmapImage();
            bitmapDevicePushpinImageAlarm_TRUCK_2_TRAILER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck2trailers_Alarm.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinImageAlarm_TRUCK = new BitmapImage();
            bitmapDevicePushpinImageAlarm_TRUCK.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Truck_Alarm.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinImageAlarm_WAGON = new BitmapImage();
            bitmapDevicePushpinImageAlarm_WAGON.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Wagon_Alarm.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinImageAlarm_CISTERN = new BitmapImage();
            bitmapDevicePushpinImageAlarm_CISTERN.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Cistern_Alarm.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinImageAlarm_DIGGER = new BitmapImage();
            bitmapDevicePushpinImageAlarm_DIGGER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Digger_Alarm.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinImageAlarm_BACKHOE_LOADER = new BitmapImage();
            bitmapDevicePushpinImageAlarm_BACKHOE_LOADER.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/BackhoeLoader_Alarm.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinImageAlarm_TRACTOR = new BitmapImage();
            bitmapDevicePushpinImageAlarm_TRACTOR.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Tractor_Alarm.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinImageAlarm_AIRPLANE = new BitmapImage();
            bitmapDevicePushpinImageAlarm_AIRPLANE.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Airplane_Alarm.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinImageAlarm_BOAT = new BitmapImage();
            bitmapDevicePushpinImageAlarm_BOAT.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Boat_Alarm.png", UriKind.Relative)).Stream);
            bitmapDevicePushpinImageAlarm_ARROW = new BitmapImage();
            bitmapDevicePushpinImageAlarm_ARROW.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/Arrow_Alarm.png", UriKind.Relative)).Stream);
            #endregion

            // The colours are given as explicit ARGB values with full alpha, and the brush opacity
            // is also set to 1.0, so the flags are drawn fully opaque.
            trackItemFlagBackColor_EngineCounterActive_Brush = new SolidColorBrush(new Color { A = 0xFF, R = 0xFF, G = 0xa5, B = 0x00 }) { Opacity = 1.0 }; //Orange
            // The engine-counter flag gets a separate back and fore brush, so a caller holding
            // both can change the background without touching the text colour.
            trackItemFlagForeColor_EngineCounterActive_Brush = new SolidColorBrush(new Color { A = 0xFF, R = 0x00, G = 0x00, B = 0x00 }) { Opacity = 1.0 }; //Schwarz
            // The vehicle-start and vehicle-stop flags share the same colours, so those two flags
            // look alike by colour alone.
            trackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStart_Brush = new SolidColorBrush(new Color { A = 0xFF, R = 0xFF, G = 0x00, B = 0xFF }) { Opacity = 1.0 }; //Fuchsia
            trackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStart_Brush = new SolidColorBrush(new Color { A = 0xFF, R = 0x00, G = 0x00, B = 0x00 }) { Opacity = 1.0 }; //Schwarz
            trackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStop_Brush = new SolidColorBrush(new Color { A = 0xFF, R = 0xFF, G = 0x00, B = 0xFF }) { Opacity = 1.0 }; //Fuchsia
            trackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStop_Brush = new SolidColorBrush(new Color { A = 0xFF, R = 0x00, G = 0x00, B = 0x00 }) { Opacity = 1.0 }; //Schwarz
            // Colors.White is a predefined fully opaque colour, so this brush matches the explicit
            // ARGB brushes above in alpha even though it is built differently.
            trackItemFlagBackColor_RideBeginOrEnd_Brush = new SolidColorBrush(System.Windows.Media.Colors.White) { Opacity = 1.0 }; //weiss
            trackItemFlagForeColor_RideBeginOrEnd_Brush = new SolidColorBrush(new Color { A = 0xFF, R = 0x00, G = 0x00, B = 0x00 }) { Opacity = 1.0 }; //Schwarz

            #region ExtendedStateIcons
            // The two extended-state icons follow the same load pattern but belong to no vehicle
            // shape or state set, and no getter wraps them.
            bitmapDeviceExtendedStateIcon_MainAcuError = new BitmapImage();
            bitmapDeviceExtendedStateIcon_MainAcuError.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/MainAcuFailure.png", UriKind.Relative)).Stream);

            bitmapDeviceExtendedStateIcon_BackupAcuError = new BitmapImage();
            bitmapDeviceExtendedStateIcon_BackupAcuError.SetSource(Application.GetResourceStream(new Uri("Ixrazo.Control.WEB.ClientSIL.ViewModel;Component/Images/BackupAcuFailure.png", UriKind.Relative)).Stream);
            #endregion

        }

        #region IPushpinImageFactory Members
        /// <summary>
        /// Maps a track point's speed to a box colour. The bands are inclusive at their upper edge:
        /// 50 gives band 1, 51 and 90 give band 2, 91 and 130 give band 3, and 131 and above give
        /// the over-limit box. Zero and negative values fall into band 1. The tests run in
        /// ascending order, so reordering them or changing a bound shifts every band above it. Each
        /// band returns its engine-counter variant when extEngineCounterActive is true.
        /// </summary>
        public object GetTrackItemPushpinImageBySpeed(short extSpeeKmH, bool extEngineCounterActive)
        {
            // Each test compares against a constant from ImageSpeedLimit, so the band edges live
            // in that type; changing a constant there moves the edge with no edit here. Example: a
            // speed equal to TRACK_POINT_SPEED_LIMIT1 passes this <= test and gets the first band,
            // not the second.
            if (extSpeeKmH <= ImageSpeedLimit.TRACK_POINT_SPEED_LIMIT1)
            {
                // The engine-counter flag is checked only after the band is settled, so it swaps
                // the colour variant but never moves a speed into another band.
                if (extEngineCounterActive)
                {
                    return new Image() { Source = bitmapToSpeedLimi1EcActive };
                }
                // Without the engine counter the plain Box_Yellow picture is used; like every
                // branch, it builds a new Image so the result can be placed on a map layer by
                // itself.
                return new Image() { Source = bitmapToSpeedLimi1 };
            }
            else if (extSpeeKmH <= ImageSpeedLimit.TRACK_POINT_SPEED_LIMIT2)
            {
                // Reached only for speeds above TRACK_POINT_SPEED_LIMIT1, because the first branch
                // has already returned for the rest; the same flag test then picks between
                // Box_Green_Orange and Box_Green.
                if (extEngineCounterActive)
                {
                    return new Image() { Source = bitmapToSpeedLimi2EcActive };
                }
                return new Image() { Source = bitmapToSpeedLimi2 };
            }
            else if (extSpeeKmH <= ImageSpeedLimit.TRACK_POINT_SPEED_LIMIT3)
            {
                // Reached only for speeds above TRACK_POINT_SPEED_LIMIT2 and at most
                // TRACK_POINT_SPEED_LIMIT3; true picks Box_Blue_Orange and false picks Box_Blue.
                if (extEngineCounterActive)
                {
                    return new Image() { Source = bitmapToSpeedLimi3EcActive };
                }
                return new Image() { Source = bitmapToSpeedLimi3 };
            }
            // No else is needed: every earlier branch returns, so only speeds above
            // TRACK_POINT_SPEED_LIMIT3 arrive here. Example: with the engine counter active, such
            // a speed returns an Image over the Box_Red_Orange picture.
            if (extEngineCounterActive)
            {
                return new Image() { Source = bitmapOverSpeedLimi3EcActive };
            }
            // Every path ends in a return of a new Image, so the method never yields null,
            // whatever short value comes in.
            return new Image() { Source = bitmapOverSpeedLimi3 };
        }

        /// <summary>
        /// Returns the ignition-on car picture for true and the ignition-off car picture for false.
        /// The vehicle-specific overloads below follow the same rule, each with its own picture
        /// pair.
        /// </summary>
        public object GetDevicePushpinImageByIgniton(bool extIgnitionOn)
        {
            // The bool alone decides: true returns an Image over the Car_ignition_on picture and
            // false one over Car_ignition_off, and nothing is remembered between calls except the
            // shared bitmaps.
            if (extIgnitionOn)
            {
                return new Image() { Source = bitmapDevicePushpinIgnitonOn };
            }
            return new Image() { Source = bitmapDevicePushpinIgnitonOff };
        }
        /// <summary>
        /// true gives the Motorbike_ignition_on picture and false Motorbike_ignition_off. No method
        /// here takes the vehicle type as an argument, so the caller must call the overload that
        /// matches the vehicle.
        /// </summary>
        public object GetDevicePushpinImageByIgniton_MOTORBIKE(bool extIgnitionOn)
        {
            if (extIgnitionOn)
            {
                return new Image() { Source = bitmapDevicePushpinIgnitonOn_MOTORBIKE };
            }
            return new Image() { Source = bitmapDevicePushpinIgnitonOff_MOTORBIKE };
        }
        /// <summary>
        /// true gives the Truck1trailer_ignition_on picture and false the
        /// Truck1trailer_ignition_off picture; the result is typed object, so callers cast it to
        /// Image or UIElement themselves.
        /// </summary>
        public object GetDevicePushpinImageByIgniton_TRUCK_1_TRAILER(bool extIgnitionOn)
        {
            if (extIgnitionOn)
            {
                return new Image() { Source = bitmapDevicePushpinIgnitonOn_TRUCK_1_TRAILER };
            }
            return new Image() { Source = bitmapDevicePushpinIgnitonOff_TRUCK_1_TRAILER };
        }
        /// <summary>
        /// Backed by the files spelled Truck2trailers with a final s: true gives
        /// Truck2trailers_ignition_on and false Truck2trailers_ignition_off.
        /// </summary>
        public object GetDevicePushpinImageByIgniton_TRUCK_2_TRAILER(bool extIgnitionOn)
        {
            if (extIgnitionOn)
            {
                return new Image() { Source = bitmapDevicePushpinIgnitonOn_TRUCK_2_TRAILER };
            }
            return new Image() { Source = bitmapDevicePushpinIgnitonOff_TRUCK_2_TRAILER };
        }
        /// <summary>
        /// The plain truck shape: true gives Truck_ignition_on and false Truck_ignition_off,
        /// separate from the two trailer variants above.
        /// </summary>
        public object GetDevicePushpinImageByIgniton_TRUCK(bool extIgnitionOn)
        {
            if (extIgnitionOn)
            {
                return new Image() { Source = bitmapDevicePushpinIgnitonOn_TRUCK };
            }
            return new Image() { Source = bitmapDevicePushpinIgnitonOff_TRUCK };
        }
        /// <summary>
        /// true gives Wagon_ignition_on and false Wagon_ignition_off; like its neighbours it builds
        /// a fresh Image on each call.
        /// </summary>
        public object GetDevicePushpinImageByIgniton_WAGON(bool extIgnitionOn)
        {
            if (extIgnitionOn)
            {
                return new Image() { Source = bitmapDevicePushpinIgnitonOn_WAGON };
            }
            return new Image() { Source = bitmapDevicePushpinIgnitonOff_WAGON };
        }
        /// <summary>
        /// true gives Cistern_ignition_on and false Cistern_ignition_off.
        /// </summary>
        public object GetDevicePushpinImageByIgniton_CISTERN(bool extIgnitionOn)
        {
            if (extIgnitionOn)
            {
                return new Image() { Source = bitmapDevicePushpinIgnitonOn_CISTERN };
            }
            return new Image() { Source = bitmapDevicePushpinIgnitonOff_CISTERN };
        }
        /// <summary>
        /// true gives Digger_ignition_on and false Digger_ignition_off.
        /// </summary>
        public object GetDevicePushpinImageByIgniton_DIGGER(bool extIgnitionOn)
        {
            if (extIgnitionOn)
            {
                return new Image() { Source = bitmapDevicePushpinIgnitonOn_DIGGER };
            }
            return new Image() { Source = bitmapDevicePushpinIgnitonOff_DIGGER };
        }
        /// <summary>
        /// true gives BackhoeLoader_ignition_on and false BackhoeLoader_ignition_off; the suffix
        /// here is BACKHOE_LOADER while the file name runs the words together.
        /// </summary>
        public object GetDevicePushpinImageByIgniton_BACKHOE_LOADER(bool extIgnitionOn)
        {
            if (extIgnitionOn)
            {
                return new Image() { Source = bitmapDevicePushpinIgnitonOn_BACKHOE_LOADER };
            }
            return new Image() { Source = bitmapDevicePushpinIgnitonOff_BACKHOE_LOADER };
        }
        /// <summary>
        /// true gives Tractor_ignition_on and false Tractor_ignition_off.
        /// </summary>
        public object GetDevicePushpinImageByIgniton_TRACTOR(bool extIgnitionOn)
        {
            if (extIgnitionOn)
            {
                return new Image() { Source = bitmapDevicePushpinIgnitonOn_TRACTOR };
            }
            return new Image() { Source = bitmapDevicePushpinIgnitonOff_TRACTOR };
        }
        /// <summary>
        /// true gives Airplane_ignition_on and false Airplane_ignition_off.
        /// </summary>
        public object GetDevicePushpinImageByIgniton_AIRPLANE(bool extIgnitionOn)
        {
            if (extIgnitionOn)
            {
                return new Image() { Source = bitmapDevicePushpinIgnitonOn_AIRPLANE };
            }
            return new Image() { Source = bitmapDevicePushpinIgnitonOff_AIRPLANE };
        }
        /// <summary>
        /// true gives Boat_ignition_on and false Boat_ignition_off.
        /// </summary>
        public object GetDevicePushpinImageByIgniton_BOAT(bool extIgnitionOn)
        {
            if (extIgnitionOn)
            {
                return new Image() { Source = bitmapDevicePushpinIgnitonOn_BOAT };
            }
            return new Image() { Source = bitmapDevicePushpinIgnitonOff_BOAT };
        }
        /// <summary>
        /// true gives Arrow_ignition_on and false Arrow_ignition_off; this is the last of the
        /// thirteen ignition getters, one per shape in the field sets.
        /// </summary>
        public object GetDevicePushpinImageByIgniton_ARROW(bool extIgnitionOn)
        {
            if (extIgnitionOn)
            {
                return new Image() { Source = bitmapDevicePushpinIgnitonOn_ARROW };
            }
            return new Image() { Source = bitmapDevicePushpinIgnitonOff_ARROW };
        }

        /// <summary>
        /// The no-position, communication-failure and alarm getters below take no state argument.
        /// Each one returns a new Image over its single shared picture.
        /// </summary>
        public object GetDevicePushpinImageNoPosition()
        {
            // The returned Image carries only its Source; size, placement and any tooltip are left
            // to the caller, as with every Image getter here.
            return new Image() { Source = bitmapDevicePushpinNoPosition };
        }
        /// <summary>
        /// Returns an Image over the Motorbike_no_position picture.
        /// </summary>
        public object GetDevicePushpinImageNoPosition_MOTORBIKE()
        {
            return new Image() { Source = bitmapDevicePushpinNoPosition_MOTORBIKE };
        }
        public object GetDevicePushpinImageNoPosition_TRUCK_1_TRAILER()
        {
            return new Image() { Source = bitmapDevicePushpinNoPosition_TRUCK_1_TRAILER };
        }
        /// <summary>
        /// Backed by Truck2trailer_no_position, the one no-position file spelled without the final
        /// s that the other Truck2trailers sets use.
        /// </summary>
        public object GetDevicePushpinImageNoPosition_TRUCK_2_TRAILER()
        {
            return new Image() { Source = bitmapDevicePushpinNoPosition_TRUCK_2_TRAILER };
        }
        public object GetDevicePushpinImageNoPosition_TRUCK()
        {
            return new Image() { Source = bitmapDevicePushpinNoPosition_TRUCK };
        }
        /// <summary>
        /// Returns an Image over the Wagon_no_position picture; the ARROW to BOAT getters that
        /// follow work the same way.
        /// </summary>
        public object GetDevicePushpinImageNoPosition_WAGON()
        {
            return new Image() { Source = bitmapDevicePushpinNoPosition_WAGON };
        }
        public object GetDevicePushpinImageNoPosition_CISTERN()
        {
            return new Image() { Source = bitmapDevicePushpinNoPosition_CISTERN };
        }
        public object GetDevicePushpinImageNoPosition_DIGGER()
        {
            return new Image() { Source = bitmapDevicePushpinNoPosition_DIGGER };
        }
        public object GetDevicePushpinImageNoPosition_BACKHOE_LOADER()
        {
            return new Image() { Source = bitmapDevicePushpinNoPosition_BACKHOE_LOADER };
        }
        public object GetDevicePushpinImageNoPosition_TRACTOR()
        {
            return new Image() { Source = bitmapDevicePushpinNoPosition_TRACTOR };
        }
        public object GetDevicePushpinImageNoPosition_AIRPLANE()
        {
            return new Image() { Source = bitmapDevicePushpinNoPosition_AIRPLANE };
        }
        public object GetDevicePushpinImageNoPosition_BOAT()
        {
            return new Image() { Source = bitmapDevicePushpinNoPosition_BOAT };
        }
        public object GetDevicePushpinImageNoPosition_ARROW()
        {
            return new Image() { Source = bitmapDevicePushpinNoPosition_ARROW };
        }

        /// <summary>
        /// Returns an Image over the Car_LongTermCommunicationFailure picture, the car member of
        /// this set.
        /// </summary>
        public object GetDevicePushpinImageLongTermCommunicationFailure()
        {
            return new Image() { Source = bitmapDevicePushpinLongTermCommunicationFailure };
        }
        public object GetDevicePushpinImageLongTermCommunicationFailure_MOTORBIKE()
        {
            return new Image() { Source = bitmapDevicePushpinLongTermCommunicationFailure_MOTORBIKE };
        }
        public object GetDevicePushpinImageLongTermCommunicationFailure_TRUCK_1_TRAILER()
        {
            return new Image() { Source = bitmapDevicePushpinLongTermCommunicationFailure_TRUCK_1_TRAILER };
        }
        public object GetDevicePushpinImageLongTermCommunicationFailure_TRUCK_2_TRAILER()
        {
            return new Image() { Source = bitmapDevicePushpinLongTermCommunicationFailure_TRUCK_2_TRAILER };
        }
        public object GetDevicePushpinImageLongTermCommunicationFailure_TRUCK()
        {
            return new Image() { Source = bitmapDevicePushpinLongTermCommunicationFailure_TRUCK };
        }
        public object GetDevicePushpinImageLongTermCommunicationFailure_WAGON()
        {
            return new Image() { Source = bitmapDevicePushpinLongTermCommunicationFailure_WAGON };
        }
        public object GetDevicePushpinImageLongTermCommunicationFailure_CISTERN()
        {
            // The cistern field was loaded before the rest of this set, but by the time any getter
            // can run the static constructor has finished, so the order makes no difference here.
            return new Image() { Source = bitmapDevicePushpinLongTermCommunicationFailure_CISTERN };
        }
        public object GetDevicePushpinImageLongTermCommunicationFailure_DIGGER()
        {
            return new Image() { Source = bitmapDevicePushpinLongTermCommunicationFailure_DIGGER };
        }
        public object GetDevicePushpinImageLongTermCommunicationFailure_BACKHOE_LOADER()
        {
            return new Image() { Source = bitmapDevicePushpinLongTermCommunicationFailure_BACKHOE_LOADER };
        }
        public object GetDevicePushpinImageLongTermCommunicationFailure_TRACTOR()
        {
            return new Image() { Source = bitmapDevicePushpinLongTermCommunicationFailure_TRACTOR };
        }
        public object GetDevicePushpinImageLongTermCommunicationFailure_AIRPLANE()
        {
            return new Image() { Source = bitmapDevicePushpinLongTermCommunicationFailure_AIRPLANE };
        }
        public object GetDevicePushpinImageLongTermCommunicationFailure_BOAT()
        {
            return new Image() { Source = bitmapDevicePushpinLongTermCommunicationFailure_BOAT };
        }
        public object GetDevicePushpinImageLongTermCommunicationFailure_ARROW()
        {
            return new Image() { Source = bitmapDevicePushpinLongTermCommunicationFailure_ARROW };
        }

        /// <summary>
        /// Returns an Image over the Car_Alarm picture; the caller decides when alarm takes
        /// precedence over ignition or position.
        /// </summary>
        public object GetDevicePushpinImageAlarm()
        {
            return new Image() { Source = bitmapDevicePushpinImageAlarm };
        }
        public object GetDevicePushpinImageAlarm_MOTORBIKE()
        {
            return new Image() { Source = bitmapDevicePushpinImageAlarm_MOTORBIKE };
        }
        public object GetDevicePushpinImageAlarm_TRUCK_1_TRAILER()
        {
            return new Image() { Source = bitmapDevicePushpinImageAlarm_TRUCK_1_TRAILER };
        }
        /// <summary>
        /// Backed by the Truck2trailers_Alarm picture.
        /// </summary>
        public object GetDevicePushpinImageAlarm_TRUCK_2_TRAILER()
        {
            return new Image() { Source = bitmapDevicePushpinImageAlarm_TRUCK_2_TRAILER };
        }
        public object GetDevicePushpinImageAlarm_TRUCK()
        {
            return new Image() { Source = bitmapDevicePushpinImageAlarm_TRUCK };
        }
        public object GetDevicePushpinImageAlarm_WAGON()
        {
            return new Image() { Source = bitmapDevicePushpinImageAlarm_WAGON };
        }
        public object GetDevicePushpinImageAlarm_CISTERN()
        {
            return new Image() { Source = bitmapDevicePushpinImageAlarm_CISTERN };
        }
        public object GetDevicePushpinImageAlarm_DIGGER()
        {
            return new Image() { Source = bitmapDevicePushpinImageAlarm_DIGGER };
        }
        public object GetDevicePushpinImageAlarm_BACKHOE_LOADER()
        {
            return new Image() { Source = bitmapDevicePushpinImageAlarm_BACKHOE_LOADER };
        }
        public object GetDevicePushpinImageAlarm_TRACTOR()
        {
            return new Image() { Source = bitmapDevicePushpinImageAlarm_TRACTOR };
        }
        public object GetDevicePushpinImageAlarm_AIRPLANE()
        {
            return new Image() { Source = bitmapDevicePushpinImageAlarm_AIRPLANE };
        }
        public object GetDevicePushpinImageAlarm_BOAT()
        {
            return new Image() { Source = bitmapDevicePushpinImageAlarm_BOAT };
        }
        public object GetDevicePushpinImageAlarm_ARROW()
        {
            return new Image() { Source = bitmapDevicePushpinImageAlarm_ARROW };
        }

        /// <summary>
        /// Returns the white box for ignition on or off, and switches to the engine-counter variant
        /// when extEngineCounterActive is true.
        /// </summary>
        public object GetTrackItemPushpinImageRecorderIgnitionOnOrOff(bool extEngineCounterActive)
        {
            // true selects Box_White_Orange and false Box_White; the method has no input saying
            // whether ignition went on or off, so both events get the same box.
            if (extEngineCounterActive)
            {
                return new Image() { Source = bitmapTrackItemIgnitionOnOrOffEcActive };
            }
            return new Image() { Source = bitmapTrackItemIgnitionOnOrOff };
        }
        /// <summary>
        /// Takes no argument and returns an Image over Box_Purple_Stop, with no engine-counter
        /// variant.
        /// </summary>
        public object GetTrackItemPushpinImageLongStandingWithIgnitionOn_VehicleStop()
        {
            return new Image() { Source = bitmapTrackItemLongStandingWithIgnitionOn_VehicleStop };
        }
        /// <summary>
        /// Returns an Image over Box_Purple_Start; it pairs with the stop getter above, and only
        /// the box picture differs between them.
        /// </summary>
        public object GetTrackItemPushpinImageLongStandingWithIgnitionOn_VehicleStart()
        {
            return new Image() { Source = bitmapTrackItemLongStandingWithIgnitionOn_VehicleStart };
        }

        /// <summary>
        /// These getters return the shared brush instances themselves, not copies.
        /// </summary>
        public object GetTrackItemFlagBackColor_EngineCounterActive()
        {
            // Because the stored brush itself is returned, every flag given this result draws from
            // one object; a caller wanting a different shade must build its own brush rather than
            // edit this one.
            return trackItemFlagBackColor_EngineCounterActive_Brush;
        }
        /// <summary>
        /// Returns the fore brush that goes with the engine-counter back brush above; the two are
        /// separate objects.
        /// </summary>
        public object GetTrackItemFlagForeColor_EngineCounterActive()
        {
            return trackItemFlagForeColor_EngineCounterActive_Brush;
        }
        /// <summary>
        /// The vehicle-start back brush is a separate object from the vehicle-stop back brush even
        /// though both were built from the same colour values.
        /// </summary>
        public object GetTrackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStart()
        {
            return trackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStart_Brush;
        }
        public object GetTrackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStart()
        {
            return trackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStart_Brush;
        }
        /// <summary>
        /// The vehicle-stop brushes are returned the same way; changing one of them leaves the
        /// vehicle-start pair untouched.
        /// </summary>
        public object GetTrackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStop()
        {
            return trackItemFlagBackColor_LongStandingWithIgnitionOn_VehicleStop_Brush;
        }
        public object GetTrackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStop()
        {
            return trackItemFlagForeColor_LongStandingWithIgnitionOn_VehicleStop_Brush;
        }
        /// <summary>
        /// Returns the brush built from Colors.White in the static constructor.
        /// </summary>
        public object GetTrackItemFlagBackColor_RideBeginOrEnd()
        {
            return trackItemFlagBackColor_RideBeginOrEnd_Brush;
        }
        /// <summary>
        /// Returns the ride begin/end fore brush, its own instance apart from the other three fore
        /// brushes.
        /// </summary>
        public object GetTrackItemFlagForeColor_RideBeginOrEnd()
        {
            return trackItemFlagForeColor_RideBeginOrEnd_Brush;
        }

        /// <summary>
        /// Keeps only the elements that are ImageSource instances, in their original order, and
        /// silently drops everything else, including null entries and Image elements such as those
        /// returned by the pushpin getters. A null or empty input gives null. A non-empty input
        /// with no ImageSource elements gives an empty array, not null, so callers must handle both
        /// cases. The result is an ImageSource[] seen as object[], so storing a non-ImageSource
        /// value into it throws ArrayTypeMismatchException.
        /// </summary>
        public object[] MakeImageSourceArray(object[] extBaseImageSources)
        {
            // The null test has to come first, because it guards the Length read; a zero-length
            // array fails the second test and also falls through to the null return.
            if ((extBaseImageSources != null) && (extBaseImageSources.Length > 0))
            {
                // The capacity is set to the input length, the most the list can ever hold, so
                // adding never makes it grow.
                List<ImageSource> imgSourceList = new List<ImageSource>(extBaseImageSources.Length);
                foreach (object img in extBaseImageSources)
                {
                    // The as cast gives null both for null entries and for objects of other types,
                    // so one null test drops both. Example: { bitmapA, someImage, null, bitmapB }
                    // gives { bitmapA, bitmapB }.
                    ImageSource imgSource = img as ImageSource;
                    if (imgSource != null)
                    {
                        imgSourceList.Add(imgSource);
                    }
                }
                // ToArray copies the kept items into a new ImageSource[], so later changes to the
                // input array do not show up in the result.
                return imgSourceList.ToArray();
            }
            return null; ;
        }

        #region ExtendedStateIcons
        /// <summary>
        /// Returns the shared BitmapImage itself. Callers must put it in their own Image (or
        /// another element) before showing it, and they can reuse it as a source any number of
        /// times.
        /// </summary>
        public object GetDeviceExtendedStateIcon_MainAcuError()
        {
            // The BitmapImage is an ImageSource, so this result passes through
            // MakeImageSourceArray, unlike the Image returned by the pushpin getters, which that
            // method drops.
            return bitmapDeviceExtendedStateIcon_MainAcuError;
        }
        /// <summary>
        /// Returns the icon loaded from BackupAcuFailure.png, with the same sharing rule as the
        /// main icon above.
        /// </summary>
        public object GetDeviceExtendedStateIcon_BackUpAcuError()
        {
            return bitmapDeviceExtendedStateIcon_BackupAcuError;
        }
        #endregion
        #endregion
    }
}
