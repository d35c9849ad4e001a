/*
 * Shows one SXM tracked device's configuration and live state in a map detail view, as bindable
 * properties. The constructor checks its services and sets default visibilities. UpdateByDevice
 * copies an SXMWatchedDevice's configuration and state into properties, decides which inputs and
 * outputs to show, and refreshes the route state. UpdateByDeviceExtendedConfig sets the vehicle
 * image and the assigned driver. Both methods rebuild DriverName from the shared loggedInDriverID
 * and assignedDriverID fields, so the name stays current whichever of the two calls arrives last.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable;
using System.Windows;
using Autofac;
using DanielVaughan.Logging;
using DateTime = System.DateTime;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class DeviceDetailInMapViewModelSXM : ViewModelBase, IDeviceDetailInMapViewModel<IDeviceDetailInMapViewSXM>
    {
        private readonly ILog log;
        private readonly IImageTools imageTools;
        private readonly IClientViewModelServices clientServices;
        private readonly ISilViewModelGuiServices clientGuiServices;
        private readonly IDriversConfigProvider driversCfg;
        private readonly IGuardedRoutesDataProvider guardedRoutesDataProvider;
        /// <summary>
        /// Driver reported by the latest device state. It is kept so UpdateByDeviceExtendedConfig
        /// can rebuild DriverName without the device, and it is 0 until UpdateByDevice first runs.
        /// </summary>
        private long loggedInDriverID;
        /// <summary>
        /// Driver assignment from the latest extended config, or null when that config was null or
        /// has not arrived yet. UpdateByDevice reads it, so the assignment carries over into later
        /// state updates.
        /// </summary>
        private long? assignedDriverID;


        /// <summary>
        /// The view and the inactivity services go straight to the base constructor, so that
        /// constructor runs before the null checks below. Each remaining service throws
        /// ArgumentNullException naming its parameter when it is null.
        /// </summary>
        public DeviceDetailInMapViewModelSXM(IDeviceDetailInMapViewSXM extView, 
                                             IUIDispatcher extUIDispatcher,
                                             IUserInactivityDetector extInactivityDetector,
                                             IUserInactivityConfigurationProvider extUserInactivityConfig,
                                             IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,

                                             IClientViewModelServices extClientServices,
                                             ISilViewModelGuiServices extClientGuiServices,
                                             IDriversConfigProvider extDriversCfg,
                                             ILog extLog, 
                                             IImageTools extImageTools,
                                             IGuardedRoutesDataProvider extGuardedRoutesDataProvider) :
                                                 base(extView, 
                                                      extUIDispatcher,  
                                                      extInactivityDetector, 
                                                      extUserInactivityConfig,
                                                      extUserInactivityTOProcessor)
        {
            if (extClientServices == null)
            {
                throw new ArgumentNullException("extClientServices");
            }

            if (extClientGuiServices == null)
            {
                throw new ArgumentNullException("extClientGuiServices");
            }

            if (extDriversCfg == null)
            {
                throw new ArgumentNullException("extDriversCfg");
            }

            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }

            if (extImageTools == null)
            {
                throw new ArgumentNullException("extImageTools");
            }

            if (extGuardedRoutesDataProvider == null)
            {
                throw new ArgumentNullException("extGuardedRoutesDataProvider");
            }

            clientServices = extClientServices;
            clientGuiServices = extClientGuiServices;


            log = extLog;
            driversCfg = extDriversCfg;
            imageTools = extImageTools;
            guardedRoutesDataProvider = extGuardedRoutesDataProvider;

            // Until the first UpdateByDevice, the id is empty and only input 1 is shown, with
            // every other input and all outputs collapsed.
            DeviceId = Guid.Empty;
            Input1Visible = Visibility.Visible;
            Input2Visible = Visibility.Collapsed;
            Input3Visible = Visibility.Collapsed;
            Input4Visible = Visibility.Collapsed;
            Input5Visible = Visibility.Collapsed;
            Input6Visible = Visibility.Collapsed;
            Input7Visible = Visibility.Collapsed;
            Input8Visible = Visibility.Collapsed;
            Output1Visible = Visibility.Collapsed;
            Output2Visible = Visibility.Collapsed;
            Output3Visible = Visibility.Collapsed;
        }


        public Guid DeviceId { get; private set; }

        /// <summary>
        /// Read from the view rather than from the last device passed in, so it reflects whatever
        /// the view holds.
        /// </summary>
        public WatchedDeviceType DeviceType
        {
            get
            {
                return View.DeviceType;
            }
        }

        /// <summary>
        /// Accepts only SXMWatchedDevice. Because "as" turns a null device into null as well, a
        /// null argument also ends in ArgumentException rather than NullReferenceException.
        /// </summary>
        public void UpdateByDevice(WatchedDevice extDevice, SupportedUnits extUnits, bool extShowAlarmStateOnWeb)
        {
            var swd = extDevice as SXMWatchedDevice;

            if (swd == null)
            {
                throw new ArgumentException("extDevice isn`t SXMWatchedDevice");
            }

            // Taken from the base WatchedDevice, so the id matches the device the caller passed
            // in.
            DeviceId = extDevice.ID;
            RegNo = swd.SXMConfig.RegNo;
            Description = swd.SXMConfig.Description;
            LatitudeMs = swd.SXMState.LatitudeMs;
            LongitudeMs = swd.SXMState.LongitudeMs;
            HeightM = swd.SXMState.HeightM;
            SpeedKmPerH = swd.SXMState.SpeedKmPerH;
            PositionFromDevice = swd.SXMState.UnitState_IsPosition;
            GPSAccess = swd.SXMState.UnitState_GSPAccess;
            GPSTime = swd.SXMState.GPSTime;
            LastEventTime = swd.SXMState.OriginationTime;
            In1Active = swd.SXMState.In1Active;
            Input1Description = swd.SXMConfig.Input1Description;
            In2Active = swd.SXMState.In2Active;
            Input2Description = swd.SXMConfig.Input2Description;
            In3Active = swd.SXMState.In3Active;
            Input3Description = swd.SXMConfig.Input3Description;
            In4Active = swd.SXMState.In4Active;
            Input4Description = swd.SXMConfig.Input4Description;
            In5Active = swd.SXMState.In5Active;
            Input5Description = swd.SXMConfig.Input5Description;
            In6Active = swd.SXMState.In6Active;
            Input6Description = swd.SXMConfig.Input6Description;
            In7Active = swd.SXMState.In7Active;
            Input7Description = swd.SXMConfig.Input7Description;
            In8Active = swd.SXMState.In8Active;
            Input8Description = swd.SXMConfig.Input8Description;
            Outputs_Out1On = swd.SXMState.Outputs_Out1On;
            Output1Description = swd.SXMConfig.Output1Description;
            Outputs_Out2On = swd.SXMState.Outputs_Out2On;
            Output2Description = swd.SXMConfig.Output2Description;
            Outputs_Out3On = swd.SXMState.Outputs_Out3On;
            Output3Description = swd.SXMConfig.Output3Description;
            // Saved so a later extended-config update can pair this driver with a new assignment
            // without another state update.
            loggedInDriverID = swd.SXMState.DriverID;
            // Combines the logged-in driver with the assignment from the most recent extended
            // config, which is null if that config has not arrived yet.
            DriverName = driversCfg.GetDriverNameNoWait(loggedInDriverID, assignedDriverID);
            // The last logged-in driver is resolved with no assignment, so only the state's own id
            // matters.
            LastDriverName = driversCfg.GetDriverNameNoWait(swd.SXMState.LastLoggedInDriverID, null);
            PlaceName = swd.SXMState.PlaceName;
            Units = extUnits;

//          ========================
//          VISIBLE/COLLAPSED FIELDS
//          ========================
            Input1Visible = swd.SXMConfig.ShowInput1onWeb && swd.SXMConfig.Input1Description != null && swd.SXMConfig.Input1Description.Length > 0 && swd.SXMConfig.Input1Description != "-" ? Visibility.Visible : Visibility.Collapsed;
            // Each input is shown only when its show flag is set and its description is non-null,
            // non-empty and not exactly "-". For example, ShowInput2onWeb true with description
            // "-" collapses input 2, while " " (one space) passes every check and is shown.
            Input2Visible = swd.SXMConfig.ShowInput2onWeb && swd.SXMConfig.Input2Description != null && swd.SXMConfig.Input2Description.Length > 0 && swd.SXMConfig.Input2Description != "-" ? Visibility.Visible : Visibility.Collapsed;
            Input3Visible = swd.SXMConfig.ShowInput3onWeb && swd.SXMConfig.Input3Description != null && swd.SXMConfig.Input3Description.Length > 0 && swd.SXMConfig.Input3Description != "-" ? Visibility.Visible : Visibility.Collapsed;
            Input4Visible = swd.SXMConfig.ShowInput4onWeb && swd.SXMConfig.Input4Description != null && swd.SXMConfig.Input4Description.Length > 0 && swd.SXMConfig.Input4Description != "-" ? Visibility.Visible : Visibility.Collapsed;
            Input5Visible = swd.SXMConfig.ShowInput5onWeb && swd.SXMConfig.Input5Description != null && swd.SXMConfig.Input5Description.Length > 0 && swd.SXMConfig.Input5Description != "-" ? Visibility.Visible : Visibility.Collapsed;
            Input6Visible = swd.SXMConfig.ShowInput6onWeb && swd.SXMConfig.Input6Description != null && swd.SXMConfig.Input6Description.Length > 0 && swd.SXMConfig.Input6Description != "-" ? Visibility.Visible : Visibility.Collapsed;
            Input7Visible = swd.SXMConfig.ShowInput7onWeb && swd.SXMConfig.Input7Description != null && swd.SXMConfig.Input7Description.Length > 0 && swd.SXMConfig.Input7Description != "-" ? Visibility.Visible : Visibility.Collapsed;
            Input8Visible = swd.SXMConfig.ShowInput8onWeb && swd.SXMConfig.Input8Description != null && swd.SXMConfig.Input8Description.Length > 0 && swd.SXMConfig.Input8Description != "-" ? Visibility.Visible : Visibility.Collapsed;
            // Outputs follow the same rule as inputs: show flag set and a description that is
            // neither null, empty nor "-". Otherwise the output is collapsed.
            Output1Visible = swd.SXMConfig.ShowOutput1onWeb && swd.SXMConfig.Output1Description != null && swd.SXMConfig.Output1Description.Length > 0 && swd.SXMConfig.Output1Description != "-" ? Visibility.Visible : Visibility.Collapsed;
            Output2Visible = swd.SXMConfig.ShowOutput2onWeb && swd.SXMConfig.Output2Description != null && swd.SXMConfig.Output2Description.Length > 0 && swd.SXMConfig.Output2Description != "-" ? Visibility.Visible : Visibility.Collapsed;
            Output3Visible = swd.SXMConfig.ShowOutput3onWeb && swd.SXMConfig.Output3Description != null && swd.SXMConfig.Output3Description.Length > 0 && swd.SXMConfig.Output3Description != "-" ? Visibility.Visible : Visibility.Collapsed;

            //UpdateRoutesStateInfo
            RouteState.UpdateByDevice(extDevice, guardedRoutesDataProvider, clientServices.Server.CurrentUser);
        }

        /// <summary>
        /// A null config clears both the image and the assignment. A non-null config replaces them,
        /// and DriverName is rebuilt in either case.
        /// </summary>
        public void UpdateByDeviceExtendedConfig(WatchedDeviceExtendedConfig extDeviceExtendeConfig)
        {
            if (extDeviceExtendeConfig != null)
            {
                try
                {
                    // A failure to convert the raw image data is logged and only blanks the image.
                    // The driver assignment below sits outside the try, so it is still applied.
                    VehicleImage = imageTools.BitmapImageFromRawData(extDeviceExtendeConfig.VehicleImageData);
                }
                catch (Exception ex)
                {
                    log.Error("UpdateByDeviceExtendedConfig.VehicleImage EXCEPTION", ex);

                    VehicleImage = null;
                }

                // This assignment is kept for later UpdateByDevice calls as well as the name
                // rebuilt below.
                assignedDriverID = extDeviceExtendeConfig.AssignedDriver;

            }
            else
            {
                VehicleImage = null;
                assignedDriverID = null;
            }

            // Uses the logged-in driver stored by the last UpdateByDevice. If none has run yet,
            // the stored id is still its default of 0.
            DriverName = driversCfg.GetDriverNameNoWait(loggedInDriverID, assignedDriverID);
        }

        public event Action OnViewCloseRequested;

        /// <summary>
        /// Hides the base View and casts it to the SXM view type. The constructor passes an
        /// IDeviceDetailInMapViewSXM to the base constructor, and this cast expects that same type
        /// back.
        /// </summary>
        public new IDeviceDetailInMapViewSXM View
        {
            get
            {
                return (IDeviceDetailInMapViewSXM)base.View;
            }
        }

    }
}
