/*
 * A map detail panel view model for a CytedorWatchedDevice. UpdateByDevice copies the device's
 * config and state into bindable properties, decides which input and output rows are shown, and
 * passes the device on to the route section. UpdateByDeviceExtendedConfig is a separate entry
 * point that sets the vehicle picture and the driver name. Every property setter calls
 * CallPropertyChanged only when the new value differs from the stored one, so applying the same
 * device twice raises no notifications for unchanged fields. The close command and the route
 * section are created on first access and then reused.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable;
using DanielVaughan.Logging;
using System;
using System.Windows;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Map detail panel for a tachograph-equipped vehicle; UpdateByDevice accepts only an
    /// CytedorWatchedDevice.
    /// </summary>
    public class DeviceDetailInMapViewModelCytedor : ViewModelBase, IDeviceDetailInMapViewModel<IDeviceDetailInMapViewCytedor>
    {
        /// <summary>
        /// Used only to record a failed vehicle image conversion in UpdateByDeviceExtendedConfig.
        /// </summary>
        private ILog log;
        /// <summary>
        /// Turns the raw vehicle image bytes from the extended config into the object bound as
        /// VehicleImage.
        /// </summary>
        private IImageTools imageTools;
        /// <summary>
        /// Supplies the current user that UpdateByDevice hands to RouteState on each update.
        /// </summary>
        private IClientViewModelServices clientServices;
        private ISilViewModelGuiServices clientGuiServices;
        /// <summary>
        /// Source of the driver name text, queried without waiting.
        /// </summary>
        private IDriversConfigProvider driversCfg;
        /// <summary>
        /// Passed unchanged to RouteState.UpdateByDevice on every device update.
        /// </summary>
        private IGuardedRoutesDataProvider guardedRoutesDataProvider;

        /// <summary>
        /// Guards the lazy creation of the close command so concurrent first reads get the same
        /// instance.
        /// </summary>
        private object syncObj = new object();

        /// <summary>
        /// The view, dispatcher and inactivity services go to the base class. The remaining
        /// dependencies are checked here and kept in fields.
        /// </summary>
        public DeviceDetailInMapViewModelCytedor(IDeviceDetailInMapViewCytedor extView, IUIDispatcher extUIDispatcher, IUserInactivityDetector extInactivityDetector, IUserInactivityConfigurationProvider extUserInactivityConfig, IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            IClientViewModelServices extClientServices, ISilViewModelGuiServices extClientGuiServices,
            IDriversConfigProvider extDriversCfg, ILog extLog, IImageTools extImageTools,
            IGuardedRoutesDataProvider extGuardedRoutesDataProvider)
            : base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // Each dependency is checked before any field is assigned. The first null one throws
            // an ArgumentNullException that names that parameter, and no state is kept.
            if (extClientServices == null)
                throw new ArgumentNullException("extClientServices");
            if (extClientGuiServices == null)
                throw new ArgumentNullException("extClientGuiServices");

            if (extDriversCfg == null)
                throw new ArgumentNullException("extDriversCfg");

            if (extLog == null)
                throw new ArgumentNullException("extLog");

            if (extImageTools == null)
                throw new ArgumentNullException("extImageTools");

            if (extGuardedRoutesDataProvider == null)
                throw new ArgumentNullException("extGuardedRoutesDataProvider");

            // After this point every service field is non-null, so the update methods use them
            // without checks.
            clientServices = extClientServices;
            clientGuiServices = extClientGuiServices;
            log = extLog;
            driversCfg = extDriversCfg;
            imageTools = extImageTools;
            guardedRoutesDataProvider = extGuardedRoutesDataProvider;

            // Empty until the first UpdateByDevice, so a caller can tell no device has been shown
            // yet.
            DeviceId = Guid.Empty;

            // Initial visibility only; the first UpdateByDevice recomputes all four from the
            // device config.
            Input1Visible = Visibility.Visible;
            // Visibility.Visible is the enum's default value. So the Input1 assignment above
            // raises no notification, while these three Collapsed assignments do. The Output1
            // assignment also notifies OutputsVisible.
            Input2Visible = Visibility.Collapsed;
            Input3Visible = Visibility.Collapsed;
            Output1Visible = Visibility.Collapsed;
        }

        /// <summary>
        /// Set only by UpdateByDevice and raises no change notification, unlike the displayed
        /// properties.
        /// </summary>
        public Guid DeviceId { get; private set; }

        /// <summary>
        /// Not stored here; each read asks the Cytedor view, so it always reflects the view's
        /// current value.
        /// </summary>
        public Control.InterfaceSIL.WatchedDeviceType DeviceType
        {
            get
            {
                return View.DeviceType;
            }
        }

        /// <summary>
        /// Can be called repeatedly for the same panel. Each call overwrites every displayed device
        /// field, and only fields whose values differ raise notifications.
        /// </summary>
        public void UpdateByDevice(WatchedDevice extDevice, SupportedUnits extUnits, Boolean extShowAlarmStateOnWeb)
        {
            CytedorWatchedDevice cytedorDevice = extDevice as CytedorWatchedDevice;
            // Any other device type is rejected, because every field below is read from the
            // Cytedor config and state.
            if (cytedorDevice == null)
                throw new ArgumentException("extDevice isn`t CytedorWatchedDevice");

            // Assigned only after the type check, so a rejected device leaves the previously shown
            // id in place.
            DeviceId = extDevice.ID;

            // Each assignment below goes through a change-checking setter. For example,
            // re-applying a device whose speed changed from 50 to 60 notifies SpeedKmPerH and
            // SpeedMpH but not RegNo.
            RegNo = cytedorDevice.CytedorConfig.RegNo;
            Description = cytedorDevice.CytedorConfig.Description;

            LatitudeMs = cytedorDevice.CytedorState.LatitudeMs;
            LongitudeMs = cytedorDevice.CytedorState.LongitudeMs;
            // The state's SpeedKmH feeds SpeedKmPerH; its setter also raises SpeedMpH, so the
            // display in miles follows without a separate assignment.
            SpeedKmPerH = cytedorDevice.CytedorState.SpeedKmH;

            // PositionFromDevice mirrors the state's IsPosition flag, next to the GPS access flag
            // and the GPS fix time.
            PositionFromDevice = cytedorDevice.CytedorState.IsPosition;
            GPSAccess = cytedorDevice.CytedorState.GPSAccess;
            GPSTime = cytedorDevice.CytedorState.GPSTime;

            // Each input's active flag comes from the state and its label from the config. The
            // visibility rules further down reuse the same labels.
            In1Active = cytedorDevice.CytedorState.In1Active;
            Input1Description = cytedorDevice.CytedorConfig.Input1Description;

            In2Active = cytedorDevice.CytedorState.In2Active;
            Input2Description = cytedorDevice.CytedorConfig.Input2Description;

            In3Active = cytedorDevice.CytedorState.In3Active;
            Input3Description = cytedorDevice.CytedorConfig.Input3Description;

            Out1On = cytedorDevice.CytedorState.Out1Active;
            Output1Description = cytedorDevice.CytedorConfig.Output1Description;

            // May receive null. The PlaceName getter then stores and returns an empty string.
            PlaceName = cytedorDevice.CytedorState.PlaceName;

            // Units is only stored here; SpeedMpH does not read it.
            Units = extUnits;

            // An input or output row is shown only when enabled for web and given a real label; a
            // null, empty or "-" description hides it even if enabled.
            Input1Visible = (cytedorDevice.CytedorConfig.ShowInput1onWeb == true && cytedorDevice.CytedorConfig.Input1Description != null && cytedorDevice.CytedorConfig.Input1Description.Length > 0 && cytedorDevice.CytedorConfig.Input1Description != "-") ? Visibility.Visible : Visibility.Collapsed;
            // Same rule as Input1. For example, ShowInput2onWeb true with label "-" gives
            // Collapsed, and with label "Ignition" gives Visible. The && chain short-circuits, so
            // Length is read only when the label is non-null.
            Input2Visible = (cytedorDevice.CytedorConfig.ShowInput2onWeb == true && cytedorDevice.CytedorConfig.Input2Description != null && cytedorDevice.CytedorConfig.Input2Description.Length > 0 && cytedorDevice.CytedorConfig.Input2Description != "-") ? Visibility.Visible : Visibility.Collapsed;
            Input3Visible = (cytedorDevice.CytedorConfig.ShowInput3onWeb == true && cytedorDevice.CytedorConfig.Input3Description != null && cytedorDevice.CytedorConfig.Input3Description.Length > 0 && cytedorDevice.CytedorConfig.Input3Description != "-") ? Visibility.Visible : Visibility.Collapsed;
            // Assigning through the Output1Visible setter also raises OutputsVisible when the
            // value changes.
            Output1Visible = (cytedorDevice.CytedorConfig.ShowOutput1onWeb == true && cytedorDevice.CytedorConfig.Output1Description != null && cytedorDevice.CytedorConfig.Output1Description.Length > 0 && cytedorDevice.CytedorConfig.Output1Description != "-") ? Visibility.Visible : Visibility.Collapsed;

            // The current user is passed so the route section can apply its own permission check
            // on every update.
            RouteState.UpdateByDevice(extDevice, guardedRoutesDataProvider, clientServices.Server.CurrentUser);
        }

        /// <summary>
        /// Vehicle picture and driver come from the extended config, which arrives separately from
        /// the regular device update.
        /// </summary>
        public void UpdateByDeviceExtendedConfig(WatchedDeviceExtendedConfig extDeviceExtendeConfig)
        {
            // A null extended config clears the picture and asks for the no-driver name, rather
            // than keeping the previous vehicle's values.
            if (extDeviceExtendeConfig != null)
            {
                // Bad or missing image data must not break the panel; the error is logged and the
                // picture is cleared instead.
                try
                {
                    // Whatever BitmapImageFromRawData returns, including null, becomes the bound
                    // picture.
                    VehicleImage = imageTools.BitmapImageFromRawData(extDeviceExtendeConfig.VehicleImageData);
                }
                catch (Exception ex)
                {
                    // The exception is logged with its stack through the supplied log and not
                    // rethrown, so the driver name below is still updated.
                    log.Error("UpdateByDeviceExtendedConfig.VehicleImage EXCEPTION", ex);
                    VehicleImage = null;
                }
                // Returns without waiting, so the name shown may be whatever the provider has at
                // this moment.
                DriverName = driversCfg.GetDriverNameNoWait(0, extDeviceExtendeConfig.AssignedDriver);
            }
            else
            {
                // Cleared so a picture from an earlier vehicle is not left on screen.
                VehicleImage = null;
                // With no extended config, the driver lookup is still made with a null driver so
                // the provider decides the text for "no driver".
                DriverName = driversCfg.GetDriverNameNoWait(0, null);
            }
        }
        #region IViewModel Members
        /// <summary>
        /// Subscribers are kept in a private delegate that the close command invokes.
        /// </summary>
        public event Action OnViewCloseRequested
        {
            // Handlers are combined into the private delegate, so the same handler added twice is
            // invoked twice per close request.
            add { viewCloseRequested += value; }
            remove { viewCloseRequested -= value; }
        }

        /// <summary>
        /// Hides the base View with the Cytedor-specific interface; the cast assumes the
        /// constructor was given such a view.
        /// </summary>
        public new IDeviceDetailInMapViewCytedor View
        {
            get
            {
                // The cast runs on every read; a base view of another type throws
                // InvalidCastException here.
                return (IDeviceDetailInMapViewCytedor)base.View;
            }
        }
        #endregion
        #region View Events
        /// <summary>
        /// Закрытие представления
        /// </summary>
        void ViewCloseRequest(Object extParam)
        {
            // Does nothing when no one subscribed to close requests.
            if (viewCloseRequested != null)
                viewCloseRequested();
        }
        /// <summary>
        /// Always true, so the bound close button is never disabled.
        /// </summary>
        bool CanViewCloseRequest(Object extParam)
        {
            return true;
        }
        #endregion
        /// <summary>
        /// Null until the first handler is added, and null again once the last handler is removed,
        /// which is why ViewCloseRequest checks it.
        /// </summary>
        private Action viewCloseRequested;

        /// <summary>
        /// Закрытие представления
        /// </summary>
        public RelayCommand ViewCloseRequestCommand
        {
            get
            {
                // Taking the lock before the null check means two threads reading at the same time
                // cannot each create a separate command.
                lock (syncObj)
                {
                    // Created once on first access and reused afterwards.
                    if (_viewCloseRequestCommand == null)
                        _viewCloseRequestCommand = new RelayCommand(ViewCloseRequest, CanViewCloseRequest);

                    // Every caller gets the same RelayCommand, so bindings and code share one
                    // CanExecute source.
                    return _viewCloseRequestCommand;
                }
            }
        }

        /// <summary>
        /// Written only inside the locked getter.
        /// </summary>
        private RelayCommand _viewCloseRequestCommand;

        /// <summary>
        /// Strings compare by value here, so assigning an equal but distinct string raises no
        /// notification.
        /// </summary>
        public String RegNo
        {
            get { return _regNo; }
            set
            {
                if (value != _regNo)
                {
                    _regNo = value;
                    CallPropertyChanged("RegNo");
                }
            }
        }

        private String _regNo;

        public String Description
        {
            get { return _description; }
            set
            {
                if (value != _description)
                {
                    _description = value;
                    CallPropertyChanged("Description");
                }
            }
        }

        private String _description;

        /// <summary>
        /// Coordinates are whole numbers in milliseconds of arc, null when the device sends no
        /// position.
        /// </summary>
        public Int32? LatitudeMs
        {
            get { return _latitudeMs; }
            set
            {
                // Lifted comparison on Int32?: a change from null to a value, or from a value to
                // null, counts as a change and notifies.
                if (value != _latitudeMs)
                {
                    _latitudeMs = value;
                    CallPropertyChanged("LatitudeMs");
                }
            }
        }

        private Int32? _latitudeMs;

        public Int32? LongitudeMs
        {
            get { return _longitudeMs; }
            set
            {
                if (value != _longitudeMs)
                {
                    _longitudeMs = value;
                    CallPropertyChanged("LongitudeMs");
                }
            }
        }

        private Int32? _longitudeMs;

        public Int16? SpeedKmPerH
        {
            get { return _speedKmPerH; }
            set
            {
                if (value != _speedKmPerH)
                {
                    _speedKmPerH = value;
                    // Reading SpeedMpH after this notification already sees the new km/h value,
                    // because the field is assigned first.
                    CallPropertyChanged("SpeedKmPerH");
                    // SpeedMpH is derived from this value, so it is notified here as well.
                    CallPropertyChanged("SpeedMpH");
                }
            }
        }

        private Int16? _speedKmPerH;

        /// <summary>
        /// Has no setter and no field. It is recomputed from SpeedKmPerH on each read and is null
        /// whenever SpeedKmPerH is null.
        /// </summary>
        public virtual Int16? SpeedMpH
        {
            get
            {
                // The converted value is rounded with Math.Round's default round-half-to-even and
                // then cast to Int16. For example, 62.5 gives 62 and 63.5 gives 64.
                if (SpeedKmPerH != null)
                    return (Int16)Math.Round(Conversion.SpeedKmHToMpH((Int16)SpeedKmPerH));
                else
                    return null;
            }
        }

        public Boolean PositionFromDevice
        {
            get
            {
                return _positionFromDevice;
            }
            set
            {
                if (value != _positionFromDevice)
                {
                    _positionFromDevice = value;
                    CallPropertyChanged("PositionFromDevice");
                }
            }
        }

        private Boolean _positionFromDevice;

        public Boolean GPSAccess
        {
            get
            {
                return _gpsAccess;
            }
            set
            {
                if (value != _gpsAccess)
                {
                    _gpsAccess = value;
                    CallPropertyChanged("GPSAccess");
                }
            }
        }

        private Boolean _gpsAccess;

        /// <summary>
        /// Lifted comparison on DateTime?: two nulls are equal, so a device that keeps sending no
        /// GPS time raises nothing.
        /// </summary>
        public DateTime? GPSTime
        {
            get { return _gpsTime; }
            set
            {
                if (value != _gpsTime)
                {
                    _gpsTime = value;
                    CallPropertyChanged("GPSTime");
                }
            }
        }

        private DateTime? _gpsTime;

        public Boolean In1Active
        {
            get
            {
                return _in1Active;
            }
            set
            {
                if (value != _in1Active)
                {
                    _in1Active = value;
                    CallPropertyChanged("In1Active");
                }
            }
        }

        private Boolean _in1Active;

        public String Input1Description
        {
            get { return _input1Description; }
            set
            {
                if (value != _input1Description)
                {
                    _input1Description = value;
                    CallPropertyChanged("Input1Description");
                }
            }
        }

        private String _input1Description;

        public Boolean In2Active
        {
            get
            {
                return _in2Active;
            }
            set
            {
                if (value != _in2Active)
                {
                    _in2Active = value;
                    CallPropertyChanged("In2Active");
                }
            }
        }

        private Boolean _in2Active;

        public String Input2Description
        {
            get { return _input2Description; }
            set
            {
                if (value != _input2Description)
                {
                    _input2Description = value;
                    CallPropertyChanged("Input2Description");
                }
            }
        }

        private String _input2Description;

        /// <summary>
        /// Virtual, like Input3Description, so a derived panel can replace the third input's value
        /// or label.
        /// </summary>
        public virtual Boolean In3Active
        {
            get
            {
                return _in3Active;
            }
            set
            {
                if (value != _in3Active)
                {
                    _in3Active = value;
                    CallPropertyChanged("In3Active");
                }
            }
        }

        private Boolean _in3Active;

        public virtual String Input3Description
        {
            get { return _input3Description; }
            set
            {
                if (value != _input3Description)
                {
                    _input3Description = value;
                    CallPropertyChanged("Input3Description");
                }
            }
        }

        private String _input3Description;

        public Boolean Out1On
        {
            get
            {
                return _out1On;
            }
            set
            {
                if (value != _out1On)
                {
                    _out1On = value;
                    CallPropertyChanged("Out1On");
                }
            }
        }

        private Boolean _out1On;

        public String Output1Description
        {
            get { return _output1Description; }
            set
            {
                if (value != _output1Description)
                {
                    _output1Description = value;
                    CallPropertyChanged("Output1Description");
                }
            }
        }

        private String _output1Description;

        public String DriverName
        {
            get { return _driverName; }
            set
            {
                if (value != _driverName)
                {
                    _driverName = value;
                    CallPropertyChanged("DriverName");
                }
            }
        }

        private String _driverName;

        /// <summary>
        /// Compared by reference, so a freshly converted bitmap notifies even when it was built
        /// from identical bytes.
        /// </summary>
        public Object VehicleImage
        {
            get { return _vehicleImage; }
            private set
            {
                if (value != _vehicleImage)
                {
                    _vehicleImage = value;
                    CallPropertyChanged("VehicleImage");
                }
            }
        }

        private Object _vehicleImage;

        /// <summary>
        /// Never returns null, so bindings receive an empty string when the device sends no place
        /// name.
        /// </summary>
        public String PlaceName
        {
            // The null-to-empty replacement writes the field on read without notifying. Bindings
            // see an empty string while the stored value becomes "".
            get
            {
                if (_placeName == null)
                    _placeName = String.Empty;
                return _placeName;
            }
            // After a read has turned null into "", a later null from the device counts as a
            // change, notifies, and reads back as "".
            private set
            {
                if (value != _placeName)
                {
                    _placeName = value;
                    CallPropertyChanged("PlaceName");
                }
            }
        }

        private String _placeName;

        public virtual SupportedUnits Units
        {
            get { return _units; }
            private set
            {
                // Compared with !=, so re-sending the same units raises nothing.
                if (value != _units)
                {
                    _units = value;
                    CallPropertyChanged("Units");
                }
            }
        }

        private SupportedUnits _units;

        /// <summary>
        /// Private setter: only the constructor and UpdateByDevice decide whether the first input
        /// row is shown.
        /// </summary>
        public virtual Visibility Input1Visible
        {
            get
            {
                return _input1Visible;
            }
            private set
            {
                if (value != _input1Visible)
                {
                    _input1Visible = value;
                    CallPropertyChanged("Input1Visible");
                }
            }
        }

        private Visibility _input1Visible;

        public virtual Visibility Input2Visible
        {
            get
            {
                return _input2Visible;
            }
            private set
            {
                if (value != _input2Visible)
                {
                    _input2Visible = value;
                    CallPropertyChanged("Input2Visible");
                }
            }
        }

        private Visibility _input2Visible;

        public virtual Visibility Input3Visible
        {
            get
            {
                return _input3Visible;
            }
            private set
            {
                if (value != _input3Visible)
                {
                    _input3Visible = value;
                    CallPropertyChanged("Input3Visible");
                }
            }
        }

        private Visibility _input3Visible;

        /// <summary>
        /// Group visibility for the outputs block; with one output it simply follows
        /// Output1Visible.
        /// </summary>
        public virtual Visibility OutputsVisible
        {
            get
            {
                // Only Visible maps to Visible; any other Output1Visible value, including Hidden,
                // yields Collapsed.
                return (this.Output1Visible == Visibility.Visible) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Unlike the input visibilities, the setter is public, so outside code can hide or show
        /// the output row. OutputsVisible follows it through the notification below.
        /// </summary>
        public virtual Visibility Output1Visible
        {
            get
            {
                return _output1Visible;
            }
            set
            {
                if (value != _output1Visible)
                {
                    _output1Visible = value;
                    CallPropertyChanged("Output1Visible");

                    // OutputsVisible is derived from this value and has no setter, so it is
                    // notified here.
                    CallPropertyChanged("OutputsVisible");
                }
            }
        }

        private Visibility _output1Visible;

        #region Роуты
        /// <summary>
        /// Created on first access with the same UI dispatcher and reused for every later device
        /// update.
        /// </summary>
        public virtual DeviceDetailInMapRoutesState RouteState
        {
            // The first UpdateByDevice creates the route section if nothing has read this property
            // before. The same instance then receives every later device, user and provider.
            get
            {
                if (_routeState == null)
                    _routeState = new DeviceDetailInMapRoutesState(this.UIDispatcher);
                return _routeState;
            }
        }
        /// <summary>
        /// Set once by the RouteState getter and never replaced.
        /// </summary>
        private DeviceDetailInMapRoutesState _routeState;
        #endregion
    }
}
