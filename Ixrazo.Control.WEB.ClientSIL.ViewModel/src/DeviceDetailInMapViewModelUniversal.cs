/*
 * Holds the map's detail panel for one tracked device as change-notifying properties that a view
 * binds to. UpdateByDevice reads a UniversalWatchedDevice snapshot and copies its state and config
 * into the properties. Along the way it converts raw units such as millivolts, metres and
 * millilitres, and decides which input, output, analog, temperature and CAN rows are visible.
 * UpdateByDeviceExtendedConfig supplies the vehicle picture and the assigned driver. Both methods
 * share loggedInDriverID, assignedDriverID and assignedDriverValidFrom, so the driver name and
 * time shown depend on which of them ran last. Derived values, such as imperial units, section
 * visibilities and the shared CAN timestamp, are computed on read and announced by the setters of
 * the values they depend on.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel 
{
    using Ixrazo.Control.Interface.MILAVIK;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
    using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
    using Ixrazo.Control.InterfaceSIL;
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.Silverlight.Interface;
    using Ixrazo.Utils.SysSIL.Portable;
    using DanielVaughan.Logging;
    using System;
    using System.Threading;
    using System.Windows;



	/// <summary>
	/// Bindable detail panel for one device on the map. UpdateByDevice fills it from device state
	/// and config, UpdateByDeviceExtendedConfig adds the picture and the assigned driver, and
	/// OnViewCloseRequested signals the host to close it.
	/// </summary>
	public class DeviceDetailInMapViewModelUniversal: ViewModelBase, IDeviceDetailInMapViewModel<IDeviceDetailInMapViewUniversal>
    {
		/// <summary>
		/// Written to in one place only, when the vehicle image cannot be converted in
		/// UpdateByDeviceExtendedConfig. The exception is passed along with the message.
		/// </summary>
		private readonly ILog log;
		/// <summary>
		/// Converts the raw vehicle image bytes from the extended config into the object stored in
		/// VehicleImage. A throw from it is caught, and the picture is cleared.
		/// </summary>
		private readonly IImageTools imageTools;
        /// <summary>
        /// Read in one place only, at the end of UpdateByDevice, for Server.CurrentUser, which is
        /// handed to RouteState together with the device.
        /// </summary>
        private readonly IClientViewModelServices clientServices;
		private readonly ISilViewModelGuiServices clientGuiServices;
        /// <summary>
        /// Resolves driver IDs to display names through GetDriverNameNoWait. It serves both
        /// DriverName, which passes the logged-in and the assigned ID, and LastDriverName, which
        /// passes the last ID and null.
        /// </summary>
        private readonly IDriversConfigProvider driversCfg;
		/// <summary>
		/// Passed unchanged to RouteState.UpdateByDevice on every device update. This class does
		/// not query it directly.
		/// </summary>
		private readonly IGuardedRoutesDataProvider guardedRoutesDataProvider;

		/// <summary>
		/// Set by UpdateByDevice from the snapshot's driver reading and read back by
		/// UpdateByDeviceExtendedConfig. An extended config applied before any device update
		/// therefore sees the default value of a long here, not a value taken from a device.
		/// </summary>
		private long loggedInDriverID;
		/// <summary>
		/// Null means no assignment, or one that has expired. It is written only by
		/// UpdateByDeviceExtendedConfig and is read by both update methods, so UpdateByDevice uses
		/// whatever assignment was applied last.
		/// </summary>
		private long? assignedDriverID;
		/// <summary>
		/// Kept in step with assignedDriverID: both are set together and cleared together. It
		/// becomes DriverNameTime when no driver is logged in and a non-zero driver is assigned.
		/// </summary>
		private DateTime? assignedDriverValidFrom;

		/// <summary>
		/// The view, dispatcher and the three inactivity services go straight to ViewModelBase and
		/// are not checked here. Only the services this class keeps for itself are checked for null
		/// below.
		/// </summary>
		public DeviceDetailInMapViewModelUniversal(IDeviceDetailInMapViewUniversal extView, 
			IUIDispatcher extUIDispatcher, 
			IUserInactivityDetector extInactivityDetector, 
			IUserInactivityConfigurationProvider extUserInactivityConfig, 
			IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
			IClientViewModelServices extClientServices,
			ISilViewModelGuiServices extClientGuiServices,
            IDriversConfigProvider extDriversCfg,
			ILog extLog, 
			IImageTools extImageTools,
			IGuardedRoutesDataProvider extGuardedRoutesDataProvider) 
			: base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
		{
			// Every service is required, and a null argument fails at construction, not on first
			// use.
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

			// These assignments run only after every null check has passed. The base constructor
			// has already run by this point, so a throw above still leaves a base object that was
			// built but is never returned to the caller.
			clientServices = extClientServices;
			clientGuiServices = extClientGuiServices;
			log = extLog;
            driversCfg = extDriversCfg;
			imageTools = extImageTools;
			guardedRoutesDataProvider = extGuardedRoutesDataProvider;

			// Until the first UpdateByDevice, the panel holds no device, only input 1 is visible,
			// and every output, analog and CAN row is collapsed.
			DeviceId = Guid.Empty;

			// The Visibility backing fields start at the enum default, which is Visible. So this
			// assignment changes nothing and raises no notification, while the Collapsed
			// assignments below do change their fields and notify.
			In1Visible = Visibility.Visible;
			In2Visible = Visibility.Collapsed;
			In3Visible = Visibility.Collapsed;
			In4Visible = Visibility.Collapsed;
			In5Visible = Visibility.Collapsed;
			In6Visible = Visibility.Collapsed;
			In7Visible = Visibility.Collapsed;
			In8Visible = Visibility.Collapsed;
			In9Visible = Visibility.Collapsed;
			In10Visible = Visibility.Collapsed;

			// Each of these setters also raises OutputsVisible. Once all ten rows are collapsed,
			// that derived property reads Collapsed as well.
			Out1Visible = Visibility.Collapsed;
			Out2Visible = Visibility.Collapsed;
			Out3Visible = Visibility.Collapsed;
			Out4Visible = Visibility.Collapsed;
			Out5Visible = Visibility.Collapsed;
			Out6Visible = Visibility.Collapsed;
			Out7Visible = Visibility.Collapsed;
			Out8Visible = Visibility.Collapsed;
			Out9Visible = Visibility.Collapsed;
			Out10Visible = Visibility.Collapsed;

			// As with the outputs, each analog setter raises AnalogsVisible. The whole analog
			// block therefore reads as collapsed until a snapshot makes a row visible.
			AnalogIn1Visible = Visibility.Collapsed;
			AnalogIn2Visible = Visibility.Collapsed;
			AnalogIn3Visible = Visibility.Collapsed;
			AnalogIn4Visible = Visibility.Collapsed;
			AnalogIn5Visible = Visibility.Collapsed;
			AnalogIn6Visible = Visibility.Collapsed;
			AnalogIn7Visible = Visibility.Collapsed;
			AnalogIn8Visible = Visibility.Collapsed;
			AnalogIn9Visible = Visibility.Collapsed;
			AnalogIn10Visible = Visibility.Collapsed;

			// The CAN section stays hidden until UpdateByDevice finds CAN enabled and at least one
			// CAN value to show.
			CAN_Visible = Visibility.Collapsed;

			// Both tank rows start hidden. UpdateByDevice later makes at most one of them visible,
			// depending on the configured unit.
			CAN_FuelTankLevelLVisible = Visibility.Collapsed;
			CAN_FuelTankLevelPercentVisible = Visibility.Collapsed;
		}

		/// <summary>
		/// Guid.Empty marks a panel that has not yet received a device. The setter is a plain
		/// auto-property and raises no change notification, so a binding to DeviceId does not
		/// refresh on its own.
		/// </summary>
		public Guid DeviceId { get; private set; }

		/// <summary>
		/// Read and written under syncObj, because it may be accessed off the UI thread.
		/// </summary>
		public virtual WatchedDeviceType DeviceType 
		{ 
			// The read happens under syncObj, the same lock the setter takes, so a reader on
			// another thread sees a complete assignment.
			get
			{
				lock(syncObj)
				{
					return _deviceType;
				}
			}
			// Unlike most properties in this class, this setter raises no change notification. It
			// only stores the value under the lock.
			private set
			{
				lock(syncObj)
				{
					_deviceType = value;
				}
			}
		}
        /// <summary>
        /// Only the DeviceType accessors touch this field, and both of them take syncObj first.
        /// </summary>
        private WatchedDeviceType _deviceType;
		
		/// <summary>
		/// Copies one device snapshot into the bindable properties. Only a UniversalWatchedDevice
		/// is accepted, and any other type throws ArgumentException before anything is changed.
		/// </summary>
		public void UpdateByDevice(WatchedDevice extDevice, SupportedUnits extUnits, bool extShowAlarmStateOnWeb)
		{
			// The as-cast yields null both for a device of another type and for a null argument.
			// In both cases the method throws ArgumentException rather than ArgumentNullException,
			// and no property has been changed yet.
			UniversalWatchedDevice lDevice = extDevice as UniversalWatchedDevice;
			if (lDevice == null)
                throw new ArgumentException("extDevice isn`t UniversalWatchedDevice");
                
            // DeviceType and ID are read through the base reference, which is the same object as
            // lDevice. Both are set before any other property.
            DeviceType = extDevice.DeviceType;
            DeviceId = extDevice.ID;

			// MessageTime is the reference time. The PositionTimeVisible, IOTimeVisible,
			// AnalogsTimeVisible and TemperatureStCTimeVisible getters compare their own times
			// against it when they are read.
			MessageTime = lDevice.UniversalState.MessageTime;

            // Both values are copied as they are, with null kept as null. The string setters raise
            // a notification only when the text actually differs.
            RegNo = lDevice.UniversalConfig.RegNo;
            Description = lDevice.UniversalConfig.Description;

            // All six position values come from the same Position record. Latitude and longitude
            // are copied without any conversion.
            PositionTime = lDevice.UniversalState.Position.ValueTime;
			LatitudeMs = lDevice.UniversalState.Position.LatitudeMs;
			LongitudeMs = lDevice.UniversalState.Position.LongitudeMs;
			HeightM = lDevice.UniversalState.Position.HeightM;
			PlaceName = lDevice.UniversalState.Position.PlaceName;
			GPSAccess = lDevice.UniversalState.Position.GPSAccess;

			// Setting the km/h value also raises SpeedMpH, so the imperial speed stays current
			// without being stored in a field of its own.
			SpeedKmH = lDevice.UniversalState.SpeedKmH.Value;
			SpeedTime = lDevice.UniversalState.SpeedKmH.ValueTime;

			// A single I/O time covers ignition, all ten inputs and all ten outputs. IOTimeVisible
			// shows it separately only when it differs from MessageTime.
			IOTime = lDevice.UniversalState.IO.ValueTime;

			// A null means the snapshot carried no ignition state. Unlike the numbered inputs, the
			// ignition row gets no visibility rule here.
			IgnitionActive = lDevice.UniversalState.IO.IgnitionActive;
            // A null or empty configured label falls back to the localized default ignition text,
            // so the ignition row always has a label.
            if (lDevice.UniversalConfig.IgnitionDescription != null && lDevice.UniversalConfig.IgnitionDescription.Length > 0)
            {
                IgnitionDescription = lDevice.UniversalConfig.IgnitionDescription;
            }
            else
            {
                IgnitionDescription = Catalog.DeviceInMapDetail_Ignition;
            }
			
			// A null state means the device did not report this input. That hides the row even
			// when the config enables it for the web.
			In1Active = lDevice.UniversalState.IO.In1Active;
            // The description is stored before the visibility is computed, because the rule on the
            // next line reads In1Description back from the property just set. Example: state true,
            // web flag set, description "Door" gives Visible; the same with description "-" gives
            // Collapsed.
            In1Description = lDevice.UniversalConfig.Input1Description;
            // An input row is shown only when the device reported a state, the config enables it
            // for the web, and its description is non-empty and not "-". The same rule is used for
            // every input, output and analog row below.
            In1Visible = (In1Active.HasValue && lDevice.UniversalConfig.ShowInput1onWeb && (In1Description != null) && (In1Description.Length > 0) && (In1Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			// Inputs 2 to 10 repeat the same three steps, each with its own state, description and
			// ShowInputNonWeb flag. A change to the visibility rule has to be made in all ten
			// blocks.
			In2Active = lDevice.UniversalState.IO.In2Active;
            In2Description = lDevice.UniversalConfig.Input2Description;
			In2Visible = (In2Active.HasValue && lDevice.UniversalConfig.ShowInput2onWeb && (In2Description != null) && (In2Description.Length > 0) && (In2Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			In3Active = lDevice.UniversalState.IO.In3Active;
            In3Description = lDevice.UniversalConfig.Input3Description;
			In3Visible = (In3Active.HasValue && lDevice.UniversalConfig.ShowInput3onWeb && (In3Description != null) && (In3Description.Length > 0) && (In3Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			In4Active = lDevice.UniversalState.IO.In4Active;
            In4Description = lDevice.UniversalConfig.Input4Description;
			In4Visible = (In4Active.HasValue && lDevice.UniversalConfig.ShowInput4onWeb && (In4Description != null) && (In4Description.Length > 0) && (In4Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			In5Active = lDevice.UniversalState.IO.In5Active;
            In5Description = lDevice.UniversalConfig.Input5Description;
			In5Visible = (In5Active.HasValue && lDevice.UniversalConfig.ShowInput5onWeb && (In5Description != null) && (In5Description.Length > 0) && (In5Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			In6Active = lDevice.UniversalState.IO.In6Active;
            In6Description = lDevice.UniversalConfig.Input6Description;
			In6Visible = (In6Active.HasValue && lDevice.UniversalConfig.ShowInput6onWeb && (In6Description != null) && (In6Description.Length > 0) && (In6Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			In7Active = lDevice.UniversalState.IO.In7Active;
            In7Description = lDevice.UniversalConfig.Input7Description;
			In7Visible = (In7Active.HasValue && lDevice.UniversalConfig.ShowInput7onWeb && (In7Description != null) && (In7Description.Length > 0) && (In7Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			In8Active = lDevice.UniversalState.IO.In8Active;
            In8Description = lDevice.UniversalConfig.Input8Description;
			In8Visible = (In8Active.HasValue && lDevice.UniversalConfig.ShowInput8onWeb && (In8Description != null) && (In8Description.Length > 0) && (In8Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			In9Active = lDevice.UniversalState.IO.In9Active;
            In9Description = lDevice.UniversalConfig.Input9Description;
			In9Visible = (In9Active.HasValue && lDevice.UniversalConfig.ShowInput9onWeb && (In9Description != null) && (In9Description.Length > 0) && (In9Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			In10Active = lDevice.UniversalState.IO.In10Active;
            In10Description = lDevice.UniversalConfig.Input10Description;
			In10Visible = (In10Active.HasValue && lDevice.UniversalConfig.ShowInput10onWeb && (In10Description != null) && (In10Description.Length > 0) && (In10Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			// For outputs, the state's OutNActive value is stored in OutNOn. The visibility rule
			// is otherwise the same as for inputs, and each change in visibility also raises
			// OutputsVisible.
			Out1On = lDevice.UniversalState.IO.Out1Active;
            Out1Description = lDevice.UniversalConfig.Output1Description;
            Out1Visible = (Out1On.HasValue && lDevice.UniversalConfig.ShowOutput1onWeb && (Out1Description != null) && (Out1Description.Length > 0) && (Out1Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			Out2On = lDevice.UniversalState.IO.Out2Active;
            Out2Description = lDevice.UniversalConfig.Output2Description;
            Out2Visible = (Out2On.HasValue && lDevice.UniversalConfig.ShowOutput2onWeb && (Out2Description != null) && (Out2Description.Length > 0) && (Out2Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			Out3On = lDevice.UniversalState.IO.Out3Active;
            Out3Description = lDevice.UniversalConfig.Output3Description;
            Out3Visible = (Out3On.HasValue && lDevice.UniversalConfig.ShowOutput3onWeb && (Out3Description != null) && (Out3Description.Length > 0) && (Out3Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			Out4On = lDevice.UniversalState.IO.Out4Active;
            Out4Description = lDevice.UniversalConfig.Output4Description;
            Out4Visible = (Out4On.HasValue && lDevice.UniversalConfig.ShowOutput4onWeb && (Out4Description != null) && (Out4Description.Length > 0) && (Out4Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			Out5On = lDevice.UniversalState.IO.Out5Active;
            Out5Description = lDevice.UniversalConfig.Output5Description;
            Out5Visible = (Out5On.HasValue && lDevice.UniversalConfig.ShowOutput5onWeb && (Out5Description != null) && (Out5Description.Length > 0) && (Out5Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			Out6On = lDevice.UniversalState.IO.Out6Active;
            Out6Description = lDevice.UniversalConfig.Output6Description;
            Out6Visible = (Out6On.HasValue && lDevice.UniversalConfig.ShowOutput6onWeb && (Out6Description != null) && (Out6Description.Length > 0) && (Out6Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			Out7On = lDevice.UniversalState.IO.Out7Active;
            Out7Description = lDevice.UniversalConfig.Output7Description;
            Out7Visible = (Out7On.HasValue && lDevice.UniversalConfig.ShowOutput7onWeb && (Out7Description != null) && (Out7Description.Length > 0) && (Out7Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			Out8On = lDevice.UniversalState.IO.Out8Active;
            Out8Description = lDevice.UniversalConfig.Output8Description;
            Out8Visible = (Out8On.HasValue && lDevice.UniversalConfig.ShowOutput8onWeb && (Out8Description != null) && (Out8Description.Length > 0) && (Out8Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			Out9On = lDevice.UniversalState.IO.Out9Active;
            Out9Description = lDevice.UniversalConfig.Output9Description;
            Out9Visible = (Out9On.HasValue && lDevice.UniversalConfig.ShowOutput9onWeb && (Out9Description != null) && (Out9Description.Length > 0) && (Out9Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			Out10On = lDevice.UniversalState.IO.Out10Active;
            Out10Description = lDevice.UniversalConfig.Output10Description;
            Out10Visible = (Out10On.HasValue && lDevice.UniversalConfig.ShowOutput10onWeb && (Out10Description != null) && (Out10Description.Length > 0) && (Out10Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

			// One timestamp covers all ten analog inputs. AnalogsTimeVisible shows it on its own
			// only when it differs from MessageTime.
			AnalogsTime = lDevice.UniversalState.AnalogInputs.ValueTime;
			// Millivolts become volts. For example, 12450 mV gives 12.45 V. A missing reading
			// stays null, which also hides the row.
			AnalogIn1VoltageV = (lDevice.UniversalState.AnalogInputs.In1VoltageMV.HasValue) ? (lDevice.UniversalState.AnalogInputs.In1VoltageMV.Value / 1000d) : (double?)null;
            // The voltage and the description are both set before the visibility line reads them.
            // Example: 0 mV still gives 0.0 V, which has a value, so the row can show a zero
            // reading.
            AnalogIn1Description = lDevice.UniversalConfig.AnalogIn1Description;
            AnalogIn1Visible = (AnalogIn1VoltageV.HasValue && lDevice.UniversalConfig.ShowAnalogIn1onWeb && (AnalogIn1Description != null) && (AnalogIn1Description.Length > 0) && (AnalogIn1Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

            // Analogs 2 to 10 repeat the conversion and the rule of analog 1, each with its own
            // ShowAnalogInNonWeb flag.
            AnalogIn2VoltageV = (lDevice.UniversalState.AnalogInputs.In2VoltageMV.HasValue) ? (lDevice.UniversalState.AnalogInputs.In2VoltageMV.Value / 1000d) : (double?)null;
            AnalogIn2Description = lDevice.UniversalConfig.AnalogIn2Description;
            AnalogIn2Visible = (AnalogIn2VoltageV.HasValue && lDevice.UniversalConfig.ShowAnalogIn2onWeb && (AnalogIn2Description != null) && (AnalogIn2Description.Length > 0) && (AnalogIn2Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

            AnalogIn3VoltageV = (lDevice.UniversalState.AnalogInputs.In3VoltageMV.HasValue) ? (lDevice.UniversalState.AnalogInputs.In3VoltageMV.Value / 1000d) : (double?)null;
            AnalogIn3Description = lDevice.UniversalConfig.AnalogIn3Description;
            AnalogIn3Visible = (AnalogIn3VoltageV.HasValue && lDevice.UniversalConfig.ShowAnalogIn3onWeb && (AnalogIn3Description != null) && (AnalogIn3Description.Length > 0) && (AnalogIn3Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

            AnalogIn4VoltageV = (lDevice.UniversalState.AnalogInputs.In4VoltageMV.HasValue) ? (lDevice.UniversalState.AnalogInputs.In4VoltageMV.Value / 1000d) : (double?)null;
            AnalogIn4Description = lDevice.UniversalConfig.AnalogIn4Description;
            AnalogIn4Visible = (AnalogIn4VoltageV.HasValue && lDevice.UniversalConfig.ShowAnalogIn4onWeb && (AnalogIn4Description != null) && (AnalogIn4Description.Length > 0) && (AnalogIn4Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

            AnalogIn5VoltageV = (lDevice.UniversalState.AnalogInputs.In5VoltageMV.HasValue) ? (lDevice.UniversalState.AnalogInputs.In5VoltageMV.Value / 1000d) : (double?)null;
            AnalogIn5Description = lDevice.UniversalConfig.AnalogIn5Description;
            AnalogIn5Visible = (AnalogIn5VoltageV.HasValue && lDevice.UniversalConfig.ShowAnalogIn5onWeb && (AnalogIn5Description != null) && (AnalogIn5Description.Length > 0) && (AnalogIn5Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

            AnalogIn6VoltageV = (lDevice.UniversalState.AnalogInputs.In6VoltageMV.HasValue) ? (lDevice.UniversalState.AnalogInputs.In6VoltageMV.Value / 1000d) : (double?)null;
            AnalogIn6Description = lDevice.UniversalConfig.AnalogIn6Description;
            AnalogIn6Visible = (AnalogIn6VoltageV.HasValue && lDevice.UniversalConfig.ShowAnalogIn6onWeb && (AnalogIn6Description != null) && (AnalogIn6Description.Length > 0) && (AnalogIn6Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

            AnalogIn7VoltageV = (lDevice.UniversalState.AnalogInputs.In7VoltageMV.HasValue) ? (lDevice.UniversalState.AnalogInputs.In7VoltageMV.Value / 1000d) : (double?)null;
            AnalogIn7Description = lDevice.UniversalConfig.AnalogIn7Description;
            AnalogIn7Visible = (AnalogIn7VoltageV.HasValue && lDevice.UniversalConfig.ShowAnalogIn7onWeb && (AnalogIn7Description != null) && (AnalogIn7Description.Length > 0) && (AnalogIn7Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

            AnalogIn8VoltageV = (lDevice.UniversalState.AnalogInputs.In8VoltageMV.HasValue) ? (lDevice.UniversalState.AnalogInputs.In8VoltageMV.Value / 1000d) : (double?)null;
            AnalogIn8Description = lDevice.UniversalConfig.AnalogIn8Description;
            AnalogIn8Visible = (AnalogIn8VoltageV.HasValue && lDevice.UniversalConfig.ShowAnalogIn8onWeb && (AnalogIn8Description != null) && (AnalogIn8Description.Length > 0) && (AnalogIn8Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

            AnalogIn9VoltageV = (lDevice.UniversalState.AnalogInputs.In9VoltageMV.HasValue) ? (lDevice.UniversalState.AnalogInputs.In9VoltageMV.Value / 1000d) : (double?)null;
            AnalogIn9Description = lDevice.UniversalConfig.AnalogIn9Description;
            AnalogIn9Visible = (AnalogIn9VoltageV.HasValue && lDevice.UniversalConfig.ShowAnalogIn9onWeb && (AnalogIn9Description != null) && (AnalogIn9Description.Length > 0) && (AnalogIn9Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

            AnalogIn10VoltageV = (lDevice.UniversalState.AnalogInputs.In10VoltageMV.HasValue) ? (lDevice.UniversalState.AnalogInputs.In10VoltageMV.Value / 1000d) : (double?)null;
            AnalogIn10Description = lDevice.UniversalConfig.AnalogIn10Description;
            AnalogIn10Visible = (AnalogIn10VoltageV.HasValue && lDevice.UniversalConfig.ShowAnalogIn10onWeb && (AnalogIn10Description != null) && (AnalogIn10Description.Length > 0) && (AnalogIn10Description != "-")) ? Visibility.Visible : Visibility.Collapsed;

            // A missing driver ID becomes 0, and 0 is treated below as "no logged-in driver". The
            // name lookup also uses assignedDriverID, which keeps whatever the last
            // UpdateByDeviceExtendedConfig call left.
            loggedInDriverID = (lDevice.UniversalState.DriverID.Value.HasValue) ? lDevice.UniversalState.DriverID.Value.Value : CommonConsts.DRIVER_CARD_NOT_LOGGED_IN;
            // Both IDs are passed on every device update, so the name can reflect an assignment
            // applied earlier by UpdateByDeviceExtendedConfig. How the provider weighs the two IDs
            // is decided inside driversCfg.
            DriverName = driversCfg.GetDriverNameNoWait(loggedInDriverID, assignedDriverID);
			// With no logged-in driver, the time shown is when the assigned driver became valid,
			// or nothing if there is no assigned driver. With a logged-in driver, it is the time
			// of the driver reading.
			if (loggedInDriverID == CommonConsts.DRIVER_CARD_NOT_LOGGED_IN)
			{
				// The assigned time is used only when an assigned ID exists and is non-zero.
				// Example: assigned 42 gives DriverNameTime equal to assignedDriverValidFrom;
				// assigned 0 or none gives null.
				if ((assignedDriverID.HasValue) &&
                    ((assignedDriverID.Value != 0) || (!assignedDriverID.HasValue)))
				{
					DriverNameTime = assignedDriverValidFrom;
				}
				else
				{
					DriverNameTime = null;
				}
			}
			else
			{
				// This is the time of the driver reading itself, which can differ from
				// MessageTime.
				DriverNameTime = lDevice.UniversalState.DriverID.ValueTime;
			}
			// For this device type the last-driver fields are always cleared. For the other types,
			// a missing ID is looked up as 0 with no assigned driver.
			if (extDevice.DeviceType == WatchedDeviceType.SilOBDon)
			{
				// For this device type, both last-driver properties are set to null, whatever the
				// snapshot holds.
				LastDriverName = null;
				LastDriverNameTime = null;
			}
			else
			{
                // A missing last-driver ID is looked up as 0. Null is passed as the assigned ID,
                // so the assignment state of this panel does not affect the last-driver name.
                long lastDriverId = (lDevice.UniversalState.LastDriverID.Value.HasValue) ? lDevice.UniversalState.LastDriverID.Value.Value : 0;
				LastDriverName = driversCfg.GetDriverNameNoWait(lastDriverId, null);
				// The reading time is copied even when the ID was missing and replaced by 0.
				LastDriverNameTime = lDevice.UniversalState.LastDriverID.ValueTime;
			}

			// The temperature is copied without any conversion. Its setter and the
			// TemperatureDescription setter both raise TemperatureVisible.
			TemperatureStC = lDevice.UniversalState.TemperatureStC.Value;
			TemperatureStCTime = lDevice.UniversalState.TemperatureStC.ValueTime;
			// The description is set after the value. Either order gives the same final
			// TemperatureVisible, because the getter reads both values each time it is called.
			TemperatureDescription = lDevice.UniversalConfig.TemperatureDescription;

			// Millivolts become volts. For example, 13800 mV gives 13.8 V. If there is no value,
			// the voltage stays null while its time is still copied.
			ExternalPowerVoltageV = (lDevice.UniversalState.ExternalPowerVoltageMV.Value.HasValue) ? (lDevice.UniversalState.ExternalPowerVoltageMV.Value.Value / 1000d) : (double?)null;
			// Each power time is copied even when its voltage is null, so a time can be shown next
			// to an empty value.
			ExternalPowerVoltageTime = lDevice.UniversalState.ExternalPowerVoltageMV.ValueTime;

			// Uses the same millivolt-to-volt step as external power. For example, 4100 mV gives
			// 4.1 V.
			BackupPowerVoltageV = (lDevice.UniversalState.BackupPowerVoltageMV.Value.HasValue) ? (lDevice.UniversalState.BackupPowerVoltageMV.Value.Value / 1000d) : (double?)null;
			BackupPowerVoltageTime = lDevice.UniversalState.BackupPowerVoltageMV.ValueTime;

			// Metres become kilometres. For example, 123456 m gives 123.456 km.
			CAN_TachoKm = (lDevice.UniversalState.CAN_TachoM.Value.HasValue) ? (lDevice.UniversalState.CAN_TachoM.Value.Value / 1000d) : (double?)null;
			// Every CAN time setter raises both CAN_GlobalTime and CAN_GlobalTimeVisible, so each
			// of these seven time assignments can change which time stamp the view shows.
			CAN_TachoTime = lDevice.UniversalState.CAN_TachoM.ValueTime;

			// Millilitres become litres. For example, 2500 ml gives 2.5 l.
			CAN_FuelConsumptionTotalL = (lDevice.UniversalState.CAN_FuelConsumptionTotalMl.Value.HasValue) ? (lDevice.UniversalState.CAN_FuelConsumptionTotalMl.Value.Value / 1000d) : (double?)null;
			CAN_FuelConsumptionTotalTime = lDevice.UniversalState.CAN_FuelConsumptionTotalMl.ValueTime;

			// The litre level is already in whole litres and is copied as int? without conversion.
			// Its setter also raises CAN_FuelTankLevelGal.
			CAN_FuelTankLevelL = lDevice.UniversalState.CAN_FuelTankLevelL.Value;
			CAN_FuelTankLevelLTime = lDevice.UniversalState.CAN_FuelTankLevelL.ValueTime;
			// The tank level is shown either in litres or in percent, never both. The config flag
			// decides which, and the row also needs a value in that unit.
			CAN_FuelTankLevelLVisible = ((CAN_FuelTankLevelL.HasValue) && (!lDevice.UniversalConfig.CAN_FuelTankLevelUnitsPercent)) ? Visibility.Visible : Visibility.Collapsed;

			// A narrowing cast to byte. Percent values are expected to fit in 0 to 255.
			CAN_FuelTankLevelPercent = (lDevice.UniversalState.CAN_FuelTankLevelPercent.Value.HasValue) ? (byte)lDevice.UniversalState.CAN_FuelTankLevelPercent.Value.Value : (byte?)null;
			// The percent time is copied whatever the configured unit is. It therefore still takes
			// part in the shared CAN time comparison even when the percent row is hidden.
			CAN_FuelTankLevelPercentTime = lDevice.UniversalState.CAN_FuelTankLevelPercent.ValueTime;
			// Example: with the percent flag set, a level of 40 l and no percent value gives
			// Collapsed for both tank rows.
			CAN_FuelTankLevelPercentVisible = ((CAN_FuelTankLevelPercent.HasValue) && (lDevice.UniversalConfig.CAN_FuelTankLevelUnitsPercent)) ? Visibility.Visible : Visibility.Collapsed;

			// A narrowing cast to short. Values are expected to fit in the short range.
			CAN_EngineRPM = (lDevice.UniversalState.CAN_EngineRPM.Value.HasValue) ? (short)lDevice.UniversalState.CAN_EngineRPM.Value.Value : (short?)null;
			CAN_EngineRPMTime = lDevice.UniversalState.CAN_EngineRPM.ValueTime;

			// Uses the same narrowing cast to short as RPM. CAN_SpeedMpH is derived from this
			// value and raised by its setter.
			CAN_SpeedKmH = (lDevice.UniversalState.CAN_SpeedKmH.Value.HasValue) ? (short)lDevice.UniversalState.CAN_SpeedKmH.Value.Value : (short?)null;
			CAN_SpeedTime = lDevice.UniversalState.CAN_SpeedKmH.ValueTime;

			// Uses the same narrowing cast to byte as the tank percent, with null kept as null.
			CAN_AcceleratorPedalPositionPercent = (lDevice.UniversalState.CAN_AcceleratorPedalPostionPercent.Value.HasValue) ? (byte)lDevice.UniversalState.CAN_AcceleratorPedalPostionPercent.Value.Value : (byte?)null;
			CAN_AcceleratorPedalPositionTime = lDevice.UniversalState.CAN_AcceleratorPedalPostionPercent.ValueTime;

			// The whole CAN section appears only when CAN is enabled in the config and at least
			// one CAN value would show. The tank values count through their visibility, so a level
			// reported only in the unit that is not configured does not open the section.
			if ((lDevice.UniversalConfig.CAN_Enabled)
				&&
				((CAN_TachoKm.HasValue) 
				||
				(CAN_FuelConsumptionTotalL.HasValue)
				||
				(CAN_FuelTankLevelLVisible == Visibility.Visible)
				||
				(CAN_FuelTankLevelPercentVisible == Visibility.Visible)
				||
				(CAN_EngineRPM.HasValue)
				||
				(CAN_SpeedKmH.HasValue)
				||
				(CAN_AcceleratorPedalPositionPercent.HasValue)))
			{
				// Example: CAN is enabled, the only value is a tank level of 55 l, and the percent
				// flag is set. The litre row is then Collapsed and the percent value is null, so
				// this branch is not reached and the section stays Collapsed.
				CAN_Visible = Visibility.Visible;
			}
			else
			{
				// Also reached whenever CAN is disabled in the config, even if the device reported
				// CAN values. Those values stay stored, but the section is hidden.
				CAN_Visible = Visibility.Collapsed;
			}

			// Units
			Units = extUnits;

			// The route state is refreshed last, with the current user from the server services.
			RouteState.UpdateByDevice(extDevice, guardedRoutesDataProvider, clientServices.Server.CurrentUser);
		}

		/// <summary>
		/// Applies the vehicle picture and the assigned driver, then looks up DriverName again so a
		/// new or expired assignment shows without waiting for the next device update. A null
		/// config clears the picture and the assignment.
		/// </summary>
		public void UpdateByDeviceExtendedConfig(WatchedDeviceExtendedConfig extDeviceExtendeConfig)
		{
			// With a config present, the picture and the assignment are updated independently. A
			// failure in the picture does not skip the assignment step.
			if (extDeviceExtendeConfig != null)
			{
				// image
				try
				{
					// If the image data cannot be turned into a bitmap, the failure is logged and
					// the picture is cleared. The rest of the update, including the assigned
					// driver, still runs.
					VehicleImage = imageTools.BitmapImageFromRawData(extDeviceExtendeConfig.VehicleImageData);
				}
				catch (Exception lException)
				{
					// Only the picture step is guarded. A throw from anything after this try block
					// would leave the method partway through.
					log.Error("UpdateByDeviceExtendedConfig.VehicleImage EXCEPTION", lException);
					// A failed conversion clears the picture rather than keeping the previous
					// vehicle's image.
					VehicleImage = null;
				}
				// assigned driver
                if ((extDeviceExtendeConfig.AssignedDriverValidTo == null) || (extDeviceExtendeConfig.AssignedDriverValidTo >= DateTime.Now))
				{
					// Reached when the assignment has no end or ends at or after DateTime.Now,
					// which is local time. Example: an end time one minute ahead keeps the
					// assignment, and an end time one minute in the past falls to the else branch.
					assignedDriverValidFrom = extDeviceExtendeConfig.AssignedDriverValidFrom;
					assignedDriverID = extDeviceExtendeConfig.AssignedDriver;
				}
				else
				{
					// An expired assignment is treated like no assignment. Both fields are cleared
					// together.
					assignedDriverValidFrom = null;
                    assignedDriverID = null;
				}
				// This only overrides the driver time when no driver is logged in, because a
				// logged-in driver's reading time takes precedence, as in UpdateByDevice.
				if ((assignedDriverID.HasValue) &&
				    ((assignedDriverID.Value != 0) || (!assignedDriverID.HasValue)) &&
				    (loggedInDriverID == CommonConsts.DRIVER_CARD_NOT_LOGGED_IN))
				{
					// When the assignment is cleared or expired here, DriverNameTime is not
					// touched. It keeps its previous value until the next UpdateByDevice works it
					// out again.
					DriverNameTime = assignedDriverValidFrom;
				}
			}
			else
			{
				// A null config clears the picture and the assignment. DriverName is still looked
				// up again below, now without an assigned driver.
				VehicleImage = null;
				assignedDriverValidFrom = null;
                assignedDriverID = null;
			}
			// Runs in both branches and uses the loggedInDriverID left by the last UpdateByDevice.
			// This keeps the displayed name in line with the new assignment.
			DriverName = driversCfg.GetDriverNameNoWait(loggedInDriverID, assignedDriverID);
		}


		#region Interface IDeviceDetailInMapViewModel<IDeviceDetailInMapViewUniversal>

        /// <summary>
        /// A lock-free add. It reads the field, builds the combined delegate and swaps it in only if the field is
        /// still the value read. Otherwise it retries, so two concurrent subscriptions cannot
        /// overwrite each other.
        /// </summary>
        public event Action OnViewCloseRequested
        {
            // The add accessor is written out explicitly so that subscription uses the
            // compare-and-swap loop described above, not a lock.
            add
            {
                // This is the starting snapshot of the list. Each pass of the loop combines
                // against the snapshot, not against a fresh read of the field.
                Action lHandler = viewCloseRequested;
                Action lHandler2;

                do
                {
                    lHandler2 = lHandler;
                    // Combining with a null list yields just the new handler. The first
                    // subscription therefore works on an empty field.
                    Action lHandler3 = (Action)Delegate.Combine(lHandler2, value);
                    // CompareExchange returns the value it found. If that equals lHandler2, the
                    // swap took place and the loop ends. Example: another thread subscribes
                    // between the read and the swap, so the returned list differs and the loop
                    // combines again onto that newer list.
                    lHandler = Interlocked.CompareExchange(ref viewCloseRequested, lHandler3, lHandler2);
                }
                while (lHandler != lHandler2);
            }
            // The same compare-and-swap retry as add, but removing the handler.
            remove
            {
                // The same snapshot-and-retry pattern as add, applied to removal.
                Action lHandler = viewCloseRequested;
                Action lHandler2;
                do
                {
                    lHandler2 = lHandler;
                    // Removing a handler that is not in the list returns the list unchanged.
                    // Removing the only handler returns null, which empties the event.
                    Action lHandler3 = (Action)Delegate.Remove(lHandler2, value);
                    lHandler = Interlocked.CompareExchange(ref viewCloseRequested, lHandler3, lHandler2);
                }
                while (lHandler != lHandler2);
            }
        }
        
        /// <summary>
        /// The delegate list behind OnViewCloseRequested. It is written only through the
        /// CompareExchange calls in add and remove.
        /// </summary>
        private Action viewCloseRequested;

		// IViewModel --------
		/// <summary>
        /// View is closed for a reason
        /// </summary>
        private void ViewCloseRequest(object extParam)
        {
            // The handler is read once into a local before the null check, so a concurrent
            // unsubscribe between the check and the read does not leave a null to compare.
            Action handler = viewCloseRequested;
            if (handler != null)
            {
                viewCloseRequested();
            }
        }
        
        /// <summary>
        /// The command is always enabled, and the parameter is ignored.
        /// </summary>
        private bool CanViewCloseRequest(object extParam)
        {
            return (true);
        }
		
		/// <summary>
		/// Hides the base View with the universal view type by casting base.View. The constructor
		/// passed in an instance of that interface.
		/// </summary>
		public new IDeviceDetailInMapViewUniversal View 
		{ 
			get 
			{
				return (IDeviceDetailInMapViewUniversal)base.View;
			} 
		}
		
        /// <summary>
        /// Created lazily under syncObj, so concurrent first reads get the same command instance.
        /// </summary>
        public RelayCommand ViewCloseRequestCommand
        {
            // The whole check-and-create step runs inside syncObj, the same lock that guards
            // DeviceType and the locked state properties.
            get
            {
                lock(syncObj)
                {
                    if (_viewCloseRequestCommand == null)
                        _viewCloseRequestCommand = new RelayCommand(ViewCloseRequest, CanViewCloseRequest);
                    // The same instance is returned on every later read, so a binding keeps one
                    // command object.
                    return (_viewCloseRequestCommand);
                }
            }
        }
        /// <summary>
        /// Stays null until ViewCloseRequestCommand is first read.
        /// </summary>
        private RelayCommand _viewCloseRequestCommand;
        // ViewModelBase --------
		private object syncObj = new object();
		#endregion Interface IDeviceDetailInMapViewModel<IDeviceDetailInMapViewUniversal> members

		#region Properties

		/// <summary>
		/// Like most properties here, this one has a private setter that raises CallPropertyChanged
		/// only when the value differs. Only this class's own update methods change it.
		/// </summary>
		public string RegNo
		{
			get 
			{ 
				return _regNo; 
			}
			private set 
			{
				// String != compares text, not references, so an equal string from a new snapshot
				// raises no notification.
				if (value != _regNo)
				{
					_regNo = value; 
					CallPropertyChanged("RegNo");
				}
			}
		}
		private string _regNo;
        
        public string Description
		{
			get 
			{ 
				return _description; 
			}
			private set 
			{
				if (value != _description)
				{
					_description = value; 
					CallPropertyChanged("Description");
				}
			}
		}
		private string _description;

		/// <summary>
		/// This is one of the few state properties read and written under syncObj.
		/// CallPropertyChanged is called while that lock is held.
		/// </summary>
		public virtual DateTime MessageTime
		{
			get
			{
				lock(syncObj)
				{
					return _messageTime;
				}
			}
			private set 
			{
				lock(syncObj)
				{
					// DateTime != compares the full tick value, so even a sub-second difference
					// counts as a change.
					if (value != _messageTime)
					{
						_messageTime = value;
						CallPropertyChanged("MessageTime");
					}
				}
			}
		}
		private DateTime _messageTime;

		/// <summary>
		/// Locked like MessageTime. The comparison uses the lifted != operator for DateTime?, so
		/// null and a value count as different.
		/// </summary>
		public virtual DateTime? PositionTime
		{ 
			get
			{
				lock(syncObj)
				{
					return _positionTime;
				}
			}
			private set 
			{
				lock(syncObj)
				{
					if (value != _positionTime)
					{
						_positionTime = value;
						CallPropertyChanged("PositionTime");
					}
				}
			}
		}
		private DateTime? _positionTime;

		/// <summary>
		/// A separate position time is shown only when it differs from the message time. Otherwise
		/// the message time already covers it.
		/// </summary>
		public virtual Visibility PositionTimeVisible
		{
			// The value is computed on every read and has no backing field. Example: PositionTime
			// 10:00:05 against MessageTime 10:00:00 gives Visible, and a null PositionTime gives
			// Collapsed.
			get
			{
				if ((PositionTime.HasValue) && 
				    (PositionTime.Value != MessageTime))
				{
					return (Visibility.Visible);
				}
				return (Visibility.Collapsed);

			}
		}
		
		/// <summary>
		/// A null value means the snapshot carried no GPS state. The view can tell that apart from
		/// false.
		/// </summary>
		public bool? GPSAccess
		{
			get
			{
				return (_gpsAccess);
			}
			private set
			{
				// The lifted != on bool? treats null, false and true as three distinct values. A
				// change from null to false therefore raises a notification.
				if (value != _gpsAccess)
				{
					_gpsAccess = value;
                    CallPropertyChanged("GPSAccess");
				}
			}
		}
        private bool? _gpsAccess;
        
        /// <summary>
        /// Copied from the position unchanged and held as int?. No scaling is applied in this
        /// class.
        /// </summary>
        public int? LatitudeMs
		{
			get
			{
				return (_latitudeMs);
			}
			private set
			{
				if (value != _latitudeMs)
				{
					_latitudeMs = value;
                    CallPropertyChanged("LatitudeMs");
				}
			}
		}
		private int? _latitudeMs;

        public int? LongitudeMs
		{
			get
			{
				return (_longitudeMs);
			}
			private set
			{
				if (value != _longitudeMs)
				{
					_longitudeMs = value;
                    CallPropertyChanged("LongitudeMs");
				}
			}
		}
		private int? _longitudeMs;
		
        /// <summary>
        /// Stored in whole units as int?. HeightFt is not stored but derived from this value on
        /// each read.
        /// </summary>
        public int? HeightM
		{
			get
			{
				return (_heightM);
			}
			private set
			{
				if (value != _heightM)
				{
					_heightM = value;
                    // HeightFt is derived from HeightM, so it must be notified together with it.
                    CallPropertyChanged("HeightM");
					CallPropertyChanged("HeightFt");
				}
			}
		}
		private int? _heightM;

        /// <summary>
        /// Returns null when HeightM is null. The value is worked out on each read from HeightM.
        /// </summary>
        public virtual int? HeightFt
        {
			get
			{
				if (HeightM.HasValue)
				{
					// Rounded to whole feet. For example, 100 m gives 328 ft.
					return ((int)Math.Round(Conversion.MetersToFeets(HeightM.Value)));
				}
				return (null);
			}
        }

		/// <summary>
		/// Copied from the position unchanged. A null place name stays null.
		/// </summary>
		public string PlaceName
		{
			get 
			{ 
				return _placeName; 
			}
			private set 
			{
				if (value != _placeName)
				{
					_placeName = value; 
					CallPropertyChanged("PlaceName");
				}
			}
		}
		private string _placeName;
		
        /// <summary>
        /// Stores the snapshot's speed value. The imperial speed is worked out from it on each
        /// read.
        /// </summary>
        public int? SpeedKmH
		{
			get
			{
				return (_speedKmH);
			}
			private set
			{
				if (value != _speedKmH)
				{
					_speedKmH = value;
                    CallPropertyChanged("SpeedKmH");
                    // SpeedMpH is derived, so it is notified with the km/h value.
                    CallPropertyChanged("SpeedMpH");
				}
			}
		}
		private int? _speedKmH;

        /// <summary>
        /// Returns null when SpeedKmH is null. Otherwise it returns the km/h value converted and
        /// rounded with Math.Round.
        /// </summary>
        public int? SpeedMpH
        {
			get
			{
				if (SpeedKmH.HasValue)
				{
					// Rounded to whole mph. For example, 100 km/h gives 62 mph.
					return ((int)Math.Round(Conversion.SpeedKmHToMpH(SpeedKmH.Value)));
				}
				return (null);
			}
        }
        
		/// <summary>
		/// Unlike PositionTime, this time is not locked. Its setter raises only its own name and no
		/// visibility property.
		/// </summary>
		public virtual DateTime? SpeedTime
		{ 
			get
			{
				return _speedTime;
			}
			private set 
			{
				// A change is raised only when the value differs, with null compared by the lifted
				// != operator.
				if ((value != _speedTime) || 
					((value.HasValue) && (value.Value != _speedTime.Value)))
				{
					_speedTime = value;
                    CallPropertyChanged("SpeedTime");
				}
			}
		}
		private DateTime? _speedTime;
		
		/// <summary>
		/// This single time covers all inputs and outputs. IOTimeVisible compares it with
		/// MessageTime.
		/// </summary>
		public virtual DateTime? IOTime
		{ 
			get
			{
				return _ioTime;
			}
			private set 
			{
				if ((value != _ioTime) || 
					((value.HasValue) && (value.Value != _ioTime.Value)))
				{
					_ioTime = value;
                    CallPropertyChanged("IOTime");
				}
			}
		}
		private DateTime? _ioTime;

		/// <summary>
		/// Shows the I/O time only when it differs from the message time.
		/// </summary>
		public virtual Visibility IOTimeVisible
		{
			get
			{
				// Example: IOTime equal to MessageTime gives Collapsed, so the view relies on the
				// message time. One second later gives Visible.
				if ((IOTime.HasValue) && 
				    (IOTime.Value != MessageTime))
				{
					return (Visibility.Visible);
				}
				return (Visibility.Collapsed);

			}
		}
		
		/// <summary>
		/// Holds the ignition state from the snapshot. A null value means no ignition state was
		/// reported.
		/// </summary>
		public bool? IgnitionActive
		{
			get
			{
				return (_ignitionActive);
			}
			private set
			{
				if (value != _ignitionActive)
				{
					_ignitionActive = value;
                    CallPropertyChanged("IgnitionActive");
				}
			}
		}
		private bool? _ignitionActive;

        /// <summary>
        /// Unlike most properties here, its setter is public, so outside code can replace the
        /// label. The next UpdateByDevice sets it again from the config or from the localized
        /// default.
        /// </summary>
        public virtual string IgnitionDescription
        {
			get 
			{ 
				return _ignitionDescription; 
			}
			set 
			{
				if (value != _ignitionDescription)
				{
					_ignitionDescription = value; 
					CallPropertyChanged("IgnitionDescription");
				}
			}
        }
        private string _ignitionDescription;
        
		/// <summary>
		/// A null value means no state for input 1. This is one of the conditions UpdateByDevice
		/// uses to hide the row.
		/// </summary>
		public bool? In1Active
		{
			get
			{
				return (_in1Active);
			}
			private set
			{
				if (value != _in1Active)
				{
					_in1Active = value;
                    CallPropertyChanged("In1Active");
				}
			}
		}
		private bool? _in1Active;

        /// <summary>
        /// The configured label for input 1. UpdateByDevice treats null, empty and "-" alike as
        /// having no label.
        /// </summary>
        public string In1Description
        {
			get 
			{ 
				return _in1Description; 
			}
			private set 
			{
				if (value != _in1Description)
				{
					_in1Description = value; 
					CallPropertyChanged("In1Description");
				}
			}
        }
        private string _in1Description;

        /// <summary>
        /// Stored rather than computed, so it changes only when UpdateByDevice or the constructor
        /// assigns it.
        /// </summary>
        public virtual Visibility In1Visible
        {
			get 
			{ 
				return _in1Visible; 
			}
			private set 
			{
				if (value != _in1Visible)
				{
					_in1Visible = value; 
					CallPropertyChanged("In1Visible");
				}
			}        
        }
        private Visibility _in1Visible;
		
		/// <summary>
		/// Inputs 2 to 10 use the same three properties as input 1: the nullable state, the label
		/// and the stored visibility. Each raises only its own name.
		/// </summary>
		public bool? In2Active
		{
			get
			{
				return (_in2Active);
			}
			private set
			{
				if (value != _in2Active)
				{
					_in2Active = value;
                    CallPropertyChanged("In2Active");
				}
			}
		}
		private bool? _in2Active;

        public string In2Description
        {
			get 
			{ 
				return _in2Description; 
			}
			private set 
			{
				if (value != _in2Description)
				{
					_in2Description = value; 
					CallPropertyChanged("In2Description");
				}
			}
        }
        private string _in2Description;

        /// <summary>
        /// As with input 1, this visibility changes only in UpdateByDevice and the constructor,
        /// which sets it to Collapsed.
        /// </summary>
        public virtual Visibility In2Visible
        {
			get 
			{ 
				return _in2Visible; 
			}
			private set 
			{
				if (value != _in2Visible)
				{
					_in2Visible = value; 
					CallPropertyChanged("In2Visible");
				}
			}        
        }
        private Visibility _in2Visible;

		public bool? In3Active
		{
			get
			{
				return (_in3Active);
			}
			private set
			{
				if (value != _in3Active)
				{
					_in3Active = value;
                    CallPropertyChanged("In3Active");
				}
			}
		}
		private bool? _in3Active;

        public string In3Description
        {
			get 
			{ 
				return _in3Description; 
			}
			private set 
			{
				if (value != _in3Description)
				{
					_in3Description = value; 
					CallPropertyChanged("In3Description");
				}
			}
        }
        private string _in3Description;

        public virtual Visibility In3Visible
        {
			get 
			{ 
				return _in3Visible; 
			}
			private set 
			{
				if (value != _in3Visible)
				{
					_in3Visible = value; 
					CallPropertyChanged("In3Visible");
				}
			}        
        }
        private Visibility _in3Visible;
		
		public bool? In4Active
		{
			get
			{
				return (_in4Active);
			}
			private set
			{
				if (value != _in4Active)
				{
					_in4Active = value;
                    CallPropertyChanged("In4Active");
				}
			}
		}
		private bool? _in4Active;

        public string In4Description
        {
			get 
			{ 
				return _in4Description; 
			}
			private set 
			{
				if (value != _in4Description)
				{
					_in4Description = value; 
					CallPropertyChanged("In4Description");
				}
			}
        }
        private string _in4Description;

        public virtual Visibility In4Visible
        {
			get 
			{ 
				return _in4Visible; 
			}
			private set 
			{
				if (value != _in4Visible)
				{
					_in4Visible = value; 
					CallPropertyChanged("In4Visible");
				}
			}        
        }
        private Visibility _in4Visible;

		public bool? In5Active
		{
			get
			{
				return (_in5Active);
			}
			private set
			{
				if (value != _in5Active)
				{
					_in5Active = value;
                    CallPropertyChanged("In5Active");
				}
			}
		}
		private bool? _in5Active;

        public string In5Description
        {
			get 
			{ 
				return _in5Description; 
			}
			private set 
			{
				if (value != _in5Description)
				{
					_in5Description = value; 
					CallPropertyChanged("In5Description");
				}
			}
        }
        private string _in5Description;

        public virtual Visibility In5Visible
        {
			get 
			{ 
				return _in5Visible; 
			}
			private set 
			{
				if (value != _in5Visible)
				{
					_in5Visible = value; 
					CallPropertyChanged("In5Visible");
				}
			}        
        }
        private Visibility _in5Visible;

		public bool? In6Active
		{
			get
			{
				return (_in6Active);
			}
			private set
			{
				if (value != _in6Active)
				{
					_in6Active = value;
                    CallPropertyChanged("In6Active");
				}
			}
		}
		private bool? _in6Active;

        public string In6Description
        {
			get 
			{ 
				return _in6Description; 
			}
			private set 
			{
				if (value != _in6Description)
				{
					_in6Description = value; 
					CallPropertyChanged("In6Description");
				}
			}
        }
        private string _in6Description;

        public virtual Visibility In6Visible
        {
			get 
			{ 
				return _in6Visible; 
			}
			private set 
			{
				if (value != _in6Visible)
				{
					_in6Visible = value; 
					CallPropertyChanged("In6Visible");
				}
			}        
        }
        private Visibility _in6Visible;		

		public bool? In7Active
		{
			get
			{
				return (_in7Active);
			}
			private set
			{
				if (value != _in7Active)
				{
					_in7Active = value;
                    CallPropertyChanged("In7Active");
				}
			}
		}
		private bool? _in7Active;

        public string In7Description
        {
			get 
			{ 
				return _in7Description; 
			}
			private set 
			{
				if (value != _in7Description)
				{
					_in7Description = value; 
					CallPropertyChanged("In7Description");
				}
			}
        }
        private string _in7Description;

        public virtual Visibility In7Visible
        {
			get 
			{ 
				return _in7Visible; 
			}
			private set 
			{
				if (value != _in7Visible)
				{
					_in7Visible = value; 
					CallPropertyChanged("In7Visible");
				}
			}        
        }
        private Visibility _in7Visible;

		public bool? In8Active
		{
			get
			{
				return (_in8Active);
			}
			private set
			{
				if (value != _in8Active)
				{
					_in8Active = value;
                    CallPropertyChanged("In8Active");
				}
			}
		}
		private bool? _in8Active;

        public string In8Description
        {
			get 
			{ 
				return _in8Description; 
			}
			private set 
			{
				if (value != _in8Description)
				{
					_in8Description = value; 
					CallPropertyChanged("In8Description");
				}
			}
        }
        private string _in8Description;

        public virtual Visibility In8Visible
        {
			get 
			{ 
				return _in8Visible; 
			}
			private set 
			{
				if (value != _in8Visible)
				{
					_in8Visible = value; 
					CallPropertyChanged("In8Visible");
				}
			}        
        }
        private Visibility _in8Visible;

		public bool? In9Active
		{
			get
			{
				return (_in9Active);
			}
			private set
			{
				if (value != _in9Active)
				{
					_in9Active = value;
                    CallPropertyChanged("In9Active");
				}
			}
		}
		private bool? _in9Active;

        public string In9Description
        {
			get 
			{ 
				return _in9Description; 
			}
			private set 
			{
				if (value != _in9Description)
				{
					_in9Description = value; 
					CallPropertyChanged("In9Description");
				}
			}
        }
        private string _in9Description;

        public virtual Visibility In9Visible
        {
			get 
			{ 
				return _in9Visible; 
			}
			private set 
			{
				if (value != _in9Visible)
				{
					_in9Visible = value; 
					CallPropertyChanged("In9Visible");
				}
			}        
        }
        private Visibility _in9Visible;
		
		public bool? In10Active
		{
			get
			{
				return (_in10Active);
			}
			private set
			{
				if (value != _in10Active)
				{
					_in10Active = value;
                    CallPropertyChanged("In10Active");
				}
			}
		}
		private bool? _in10Active;

        public string In10Description
        {
			get 
			{ 
				return _in10Description; 
			}
			private set 
			{
				if (value != _in10Description)
				{
					_in10Description = value; 
					CallPropertyChanged("In10Description");
				}
			}
        }
        private string _in10Description;

        public virtual Visibility In10Visible
        {
			get 
			{ 
				return _in10Visible; 
			}
			private set 
			{
				if (value != _in10Visible)
				{
					_in10Visible = value; 
					CallPropertyChanged("In10Visible");
				}
			}        
        }
        private Visibility _in10Visible;

		/// <summary>
		/// Holds the output state taken from OutNActive in the snapshot. A null value hides the
		/// row.
		/// </summary>
		public bool? Out1On
		{
			get
			{
				return (_out1On);
			}
			private set
			{
				if (value != _out1On)
				{
					_out1On = value;
                    CallPropertyChanged("Out1On");
				}
			}
		}
		private bool? _out1On;

        public string Out1Description
        {
			get 
			{ 
				return _out1Description; 
			}
			private set 
			{
				if (value != _out1Description)
				{
					_out1Description = value; 
					CallPropertyChanged("Out1Description");
				}
			}
        }
        private string _out1Description;

        /// <summary>
        /// Out1Visible to Out10Visible all raise OutputsVisible, and each raises it only when its
        /// own value changes.
        /// </summary>
        public virtual Visibility Out1Visible
        {
			get 
			{ 
				return _out1Visible; 
			}
			private set 
			{
				if (value != _out1Visible)
				{
					_out1Visible = value; 
					CallPropertyChanged("Out1Visible");
                    // OutputsVisible is derived from all ten output rows, so every output
                    // visibility setter raises it.
                    CallPropertyChanged("OutputsVisible");
				}
			}        
        }
        private Visibility _out1Visible;

        /// <summary>
        /// Outputs 2 to 10 repeat the pattern of output 1, with the same OutputsVisible
        /// notification on each visibility change.
        /// </summary>
        public bool? Out2On
        {
            get
            {
                return (_out2On);
            }
            private set
            {
                if (value != _out2On)
                {
                    _out2On = value;
                    CallPropertyChanged("Out2On");
                }
            }
        }
        private bool? _out2On;

        public string Out2Description
        {
            get
            {
                return _out2Description;
            }
            private set
            {
                if (value != _out2Description)
                {
                    _out2Description = value;
                    CallPropertyChanged("Out2Description");
                }
            }
        }
        private string _out2Description;

        public virtual Visibility Out2Visible
        {
            get
            {
                return _out2Visible;
            }
            private set
            {
                if (value != _out2Visible)
                {
                    _out2Visible = value;
                    CallPropertyChanged("Out2Visible");
                    CallPropertyChanged("OutputsVisible");
                }
            }
        }
        private Visibility _out2Visible;

        public bool? Out3On
        {
            get
            {
                return (_out3On);
            }
            private set
            {
                if (value != _out3On)
                {
                    _out3On = value;
                    CallPropertyChanged("Out3On");
                }
            }
        }
        private bool? _out3On;

        public string Out3Description
        {
            get
            {
                return _out3Description;
            }
            private set
            {
                if (value != _out3Description)
                {
                    _out3Description = value;
                    CallPropertyChanged("Out3Description");
                }
            }
        }
        private string _out3Description;

        public virtual Visibility Out3Visible
        {
            get
            {
                return _out3Visible;
            }
            private set
            {
                if (value != _out3Visible)
                {
                    _out3Visible = value;
                    CallPropertyChanged("Out3Visible");
                    CallPropertyChanged("OutputsVisible");
                }
            }
        }
        private Visibility _out3Visible;
		
		public bool? Out4On
		{
			get
			{
				return (_out4On);
			}
			private set
			{
				if (value != _out4On)
				{
					_out4On = value;
                    CallPropertyChanged("Out4On");
				}
			}
		}
		private bool? _out4On;

        public string Out4Description
        {
			get 
			{ 
				return _out4Description; 
			}
			private set 
			{
				if (value != _out4Description)
				{
					_out4Description = value; 
					CallPropertyChanged("Out4Description");
				}
			}
        }
        private string _out4Description;

        public virtual Visibility Out4Visible
        {
			get 
			{ 
				return _out4Visible; 
			}
			private set 
			{
				if (value != _out4Visible)
				{
					_out4Visible = value; 
					CallPropertyChanged("Out4Visible");
                    CallPropertyChanged("OutputsVisible");
				}
			}        
        }
        private Visibility _out4Visible;

		public bool? Out5On
		{
			get
			{
				return (_out5On);
			}
			private set
			{
				if (value != _out5On)
				{
					_out5On = value;
                    CallPropertyChanged("Out5On");
				}
			}
		}
		private bool? _out5On;

        public string Out5Description
        {
			get 
			{ 
				return _out5Description; 
			}
			private set 
			{
				if (value != _out5Description)
				{
					_out5Description = value; 
					CallPropertyChanged("Out5Description");
				}
			}
        }
        private string _out5Description;

        public virtual Visibility Out5Visible
        {
			get 
			{ 
				return _out5Visible; 
			}
			private set 
			{
				if (value != _out5Visible)
				{
					_out5Visible = value; 
					CallPropertyChanged("Out5Visible");
                    CallPropertyChanged("OutputsVisible");
				}
			}        
        }
        private Visibility _out5Visible;

		public bool? Out6On
		{
			get
			{
				return (_out6On);
			}
			private set
			{
				if (value != _out6On)
				{
					_out6On = value;
                    CallPropertyChanged("Out6On");
				}
			}
		}
		private bool? _out6On;

        public string Out6Description
        {
			get 
			{ 
				return _out6Description; 
			}
			private set 
			{
				if (value != _out6Description)
				{
					_out6Description = value; 
					CallPropertyChanged("Out6Description");
				}
			}
        }
        private string _out6Description;

        public virtual Visibility Out6Visible
        {
			get 
			{ 
				return _out6Visible; 
			}
			private set 
			{
				if (value != _out6Visible)
				{
					_out6Visible = value; 
					CallPropertyChanged("Out6Visible");
                    CallPropertyChanged("OutputsVisible");
				}
			}        
        }
        private Visibility _out6Visible;

		public bool? Out7On
		{
			get
			{
				return (_out7On);
			}
			private set
			{
				if (value != _out7On)
				{
					_out7On = value;
                    CallPropertyChanged("Out7On");
				}
			}
		}
		private bool? _out7On;

        public string Out7Description
        {
			get 
			{ 
				return _out7Description; 
			}
			private set 
			{
				if (value != _out7Description)
				{
					_out7Description = value; 
					CallPropertyChanged("Out7Description");
				}
			}
        }
        private string _out7Description;

        public virtual Visibility Out7Visible
        {
			get 
			{ 
				return _out7Visible; 
			}
			private set 
			{
				if (value != _out7Visible)
				{
					_out7Visible = value; 
					CallPropertyChanged("Out7Visible");
                    CallPropertyChanged("OutputsVisible");
				}
			}        
        }
        private Visibility _out7Visible;

		public bool? Out8On
		{
			get
			{
				return (_out8On);
			}
			private set
			{
				if (value != _out8On)
				{
					_out8On = value;
                    CallPropertyChanged("Out8On");
				}
			}
		}
		private bool? _out8On;

        public string Out8Description
        {
			get 
			{ 
				return _out8Description; 
			}
			private set 
			{
				if (value != _out8Description)
				{
					_out8Description = value; 
					CallPropertyChanged("Out8Description");
				}
			}
        }
        private string _out8Description;

        public virtual Visibility Out8Visible
        {
			get 
			{ 
				return _out8Visible; 
			}
			private set 
			{
				if (value != _out8Visible)
				{
					_out8Visible = value; 
					CallPropertyChanged("Out8Visible");
                    CallPropertyChanged("OutputsVisible");
				}
			}        
        }
        private Visibility _out8Visible;

		public bool? Out9On
		{
			get
			{
				return (_out9On);
			}
			private set
			{
				if (value != _out9On)
				{
					_out9On = value;
                    CallPropertyChanged("Out9On");
				}
			}
		}
		private bool? _out9On;

        public string Out9Description
        {
			get 
			{ 
				return _out9Description; 
			}
			private set 
			{
				if (value != _out9Description)
				{
					_out9Description = value; 
					CallPropertyChanged("Out9Description");
				}
			}
        }
        private string _out9Description;

        public virtual Visibility Out9Visible
        {
			get 
			{ 
				return _out9Visible; 
			}
			private set 
			{
				if (value != _out9Visible)
				{
					_out9Visible = value; 
					CallPropertyChanged("Out9Visible");
                    CallPropertyChanged("OutputsVisible");
				}
			}        
        }
        private Visibility _out9Visible;

		public bool? Out10On
		{
			get
			{
				return (_out10On);
			}
			private set
			{
				if (value != _out10On)
				{
					_out10On = value;
                    CallPropertyChanged("Out10On");
				}
			}
		}
		private bool? _out10On;

        public string Out10Description
        {
			get 
			{ 
				return _out10Description; 
			}
			private set 
			{
				if (value != _out10Description)
				{
					_out10Description = value; 
					CallPropertyChanged("Out10Description");
				}
			}
        }
        private string _out10Description;

        public virtual Visibility Out10Visible
        {
			get 
			{ 
				return _out10Visible; 
			}
			private set 
			{
				if (value != _out10Visible)
				{
					_out10Visible = value; 
					CallPropertyChanged("Out10Visible");
                    CallPropertyChanged("OutputsVisible");
				}
			}        
        }
        private Visibility _out10Visible;

        /// <summary>
        /// The outputs block shows when at least one output row is visible.
        /// </summary>
        public virtual Visibility OutputsVisible
        {
            get
            {
                if ((Out1Visible == Visibility.Visible) ||
                    (Out2Visible == Visibility.Visible) ||
                    (Out3Visible == Visibility.Visible) ||
                    (Out4Visible == Visibility.Visible) ||
                    (Out5Visible == Visibility.Visible) ||
                    (Out6Visible == Visibility.Visible) ||
                    (Out7Visible == Visibility.Visible) ||
                    (Out8Visible == Visibility.Visible) ||
                    (Out9Visible == Visibility.Visible) ||
                    (Out10Visible == Visibility.Visible))
                {
                    return (Visibility.Visible);
                }
                return (Visibility.Collapsed);
            }
        }        

		/// <summary>
		/// Locked like MessageTime and PositionTime. CallPropertyChanged runs while syncObj is
		/// held.
		/// </summary>
		public virtual DateTime? AnalogsTime
		{ 
			get
			{
				lock(syncObj)
				{
					return _analogsTime;
				}
			}
			private set 
			{
				lock(syncObj)
				{
					if (value != _analogsTime)
					{
						_analogsTime = value;
						CallPropertyChanged("AnalogsTime");
					}
				}
			}
		}
		private DateTime? _analogsTime;

		/// <summary>
		/// Shows the analog time only when it differs from the message time.
		/// </summary>
		public virtual Visibility AnalogsTimeVisible
		{
			// Example: AnalogsTime null gives Collapsed. AnalogsTime equal to MessageTime also
			// gives Collapsed, and any other value gives Visible.
			get
			{
				if ((AnalogsTime.HasValue) && 
				    (AnalogsTime.Value != MessageTime))
				{
					return (Visibility.Visible);
				}
				return (Visibility.Collapsed);

			}
		}

        /// <summary>
        /// The analog block shows when at least one analog row is visible.
        /// </summary>
        public virtual Visibility AnalogsVisible
        {
            // Reads the ten stored analog visibilities. Each of their setters raises this
            // property, so the block updates together with any single row.
            get
            {
                if ((AnalogIn1Visible == Visibility.Visible) ||
                    (AnalogIn2Visible == Visibility.Visible) ||
                    (AnalogIn3Visible == Visibility.Visible) ||
                    (AnalogIn4Visible == Visibility.Visible) ||
                    (AnalogIn5Visible == Visibility.Visible) ||
                    (AnalogIn6Visible == Visibility.Visible) ||
                    (AnalogIn7Visible == Visibility.Visible) ||
                    (AnalogIn8Visible == Visibility.Visible) ||
                    (AnalogIn9Visible == Visibility.Visible) ||
                    (AnalogIn10Visible == Visibility.Visible))
                {
                    return (Visibility.Visible);
                }
                return (Visibility.Collapsed);
            }
        }

        /// <summary>
        /// Holds volts after the division by 1000 in UpdateByDevice. The lifted != on double?
        /// compares exactly, so any difference in the last digit raises a notification.
        /// </summary>
        public virtual double? AnalogIn1VoltageV
		{
			get
			{
				return (_analogIn1VoltageV);
			}
			private set
			{
				if (value != _analogIn1VoltageV)
				{
					_analogIn1VoltageV = value;
                    CallPropertyChanged("AnalogIn1VoltageV");
				}
			}
		}
		private double? _analogIn1VoltageV;

        /// <summary>
        /// The backing field is named _analog1Visible, while the label and voltage fields use
        /// _analogIn1. The pattern repeats for all ten analogs.
        /// </summary>
        public virtual Visibility AnalogIn1Visible
        {
			get 
			{ 
				return _analog1Visible; 
			}
			private set 
			{
				if (value != _analog1Visible)
				{
					_analog1Visible = value; 
					CallPropertyChanged("AnalogIn1Visible");
                    // AnalogsVisible depends on every analog row, so each row's setter raises it.
                    CallPropertyChanged("AnalogsVisible");
				}
			}        
        }
        private Visibility _analog1Visible;

        /// <summary>
        /// The label for analog 1. Null, empty or "-" hides the row in UpdateByDevice.
        /// </summary>
        public virtual string AnalogIn1Description
        {
			get 
			{ 
				return _analogIn1Description; 
			}
			private set 
			{
				if (value != _analogIn1Description)
				{
					_analogIn1Description = value; 
					CallPropertyChanged("AnalogIn1Description");
				}
			}
        }
        private string _analogIn1Description;
		
        /// <summary>
        /// Analogs 2 to 10 repeat the voltage, visibility and label properties of analog 1 with
        /// their own backing fields.
        /// </summary>
        public virtual double? AnalogIn2VoltageV
		{
			get
			{
				return (_analogIn2VoltageV);
			}
			private set
			{
				if (value != _analogIn2VoltageV)
				{
					_analogIn2VoltageV = value;
                    CallPropertyChanged("AnalogIn2VoltageV");
				}
			}
		}
		private double? _analogIn2VoltageV;

        public virtual Visibility AnalogIn2Visible
        {
			get 
			{ 
				return _analog2Visible; 
			}
			private set 
			{
				if (value != _analog2Visible)
				{
					_analog2Visible = value; 
					CallPropertyChanged("AnalogIn2Visible");
                    CallPropertyChanged("AnalogsVisible");
				}
			}        
        }
        private Visibility _analog2Visible;

        public virtual string AnalogIn2Description
        {
			get 
			{ 
				return _analogIn2Description; 
			}
			private set 
			{
				if (value != _analogIn2Description)
				{
					_analogIn2Description = value; 
					CallPropertyChanged("AnalogIn2Description");
				}
			}
        }
        private string _analogIn2Description;

        public virtual double? AnalogIn3VoltageV
		{
			get
			{
				return (_analogIn3VoltageV);
			}
			private set
			{
				if (value != _analogIn3VoltageV)
				{
					_analogIn3VoltageV = value;
                    CallPropertyChanged("AnalogIn3VoltageV");
				}
			}
		}
		private double? _analogIn3VoltageV;

        public virtual Visibility AnalogIn3Visible
        {
			get 
			{ 
				return _analog3Visible; 
			}
			private set 
			{
				if (value != _analog3Visible)
				{
					_analog3Visible = value; 
					CallPropertyChanged("AnalogIn3Visible");
                    CallPropertyChanged("AnalogsVisible");
				}
			}        
        }
        private Visibility _analog3Visible;

        public virtual string AnalogIn3Description
        {
			get 
			{ 
				return _analogIn3Description; 
			}
			private set 
			{
				if (value != _analogIn3Description)
				{
					_analogIn3Description = value; 
					CallPropertyChanged("AnalogIn3Description");
				}
			}
        }
        private string _analogIn3Description;

        public virtual double? AnalogIn4VoltageV
		{
			get
			{
				return (_analogIn4VoltageV);
			}
			private set
			{
				if (value != _analogIn4VoltageV)
				{
					_analogIn4VoltageV = value;
                    CallPropertyChanged("AnalogIn4VoltageV");
				}
			}
		}
		private double? _analogIn4VoltageV;

        public virtual Visibility AnalogIn4Visible
        {
			get 
			{ 
				return _analog4Visible; 
			}
			private set 
			{
				if (value != _analog4Visible)
				{
					_analog4Visible = value; 
					CallPropertyChanged("AnalogIn4Visible");
                    CallPropertyChanged("AnalogsVisible");
				}
			}        
        }
        private Visibility _analog4Visible;

        public virtual string AnalogIn4Description
        {
			get 
			{ 
				return _analogIn4Description; 
			}
			private set 
			{
				if (value != _analogIn4Description)
				{
					_analogIn4Description = value; 
					CallPropertyChanged("AnalogIn4Description");
				}
			}
        }
        private string _analogIn4Description;
		
        public virtual double? AnalogIn5VoltageV
		{
			get
			{
				return (_analogIn5VoltageV);
			}
			private set
			{
				if (value != _analogIn5VoltageV)
				{
					_analogIn5VoltageV = value;
                    CallPropertyChanged("AnalogIn5VoltageV");
				}
			}
		}
		private double? _analogIn5VoltageV;

        public virtual Visibility AnalogIn5Visible
        {
			get 
			{ 
				return _analog5Visible; 
			}
			private set 
			{
				if (value != _analog5Visible)
				{
					_analog5Visible = value; 
					CallPropertyChanged("AnalogIn5Visible");
                    CallPropertyChanged("AnalogsVisible");
				}
			}        
        }
        private Visibility _analog5Visible;

        public virtual string AnalogIn5Description
        {
			get 
			{ 
				return _analogIn5Description; 
			}
			private set 
			{
				if (value != _analogIn5Description)
				{
					_analogIn5Description = value; 
					CallPropertyChanged("AnalogIn5Description");
				}
			}
        }
        private string _analogIn5Description;

        public virtual double? AnalogIn6VoltageV
		{
			get
			{
				return (_analogIn6VoltageV);
			}
			private set
			{
				if (value != _analogIn6VoltageV)
				{
					_analogIn6VoltageV = value;
                    CallPropertyChanged("AnalogIn6VoltageV");
				}
			}
		}
		private double? _analogIn6VoltageV;

        public virtual Visibility AnalogIn6Visible
        {
			get 
            {
                return _analog6Visible; 
			}
			private set 
			{
				if (value != _analog6Visible)
				{
					_analog6Visible = value; 
					CallPropertyChanged("AnalogIn6Visible");
                    CallPropertyChanged("AnalogsVisible");
				}
			}        
        }
        private Visibility _analog6Visible;

        public virtual string AnalogIn6Description
        {
			get 
			{ 
				return _analogIn6Description; 
			}
			private set 
			{
				if (value != _analogIn6Description)
				{
					_analogIn6Description = value; 
					CallPropertyChanged("AnalogIn6Description");
				}
			}
        }
        private string _analogIn6Description;
		
        public virtual double? AnalogIn7VoltageV
		{
			get
			{
				return (_analogIn7VoltageV);
			}
			private set
			{
				if (value != _analogIn7VoltageV)
				{
					_analogIn7VoltageV = value;
                    CallPropertyChanged("AnalogIn7VoltageV");
				}
			}
		}
		private double? _analogIn7VoltageV;

        public virtual Visibility AnalogIn7Visible
        {
			get 
			{ 
				return _analog7Visible; 
			}
			private set 
			{
				if (value != _analog7Visible)
				{
					_analog7Visible = value; 
					CallPropertyChanged("AnalogIn7Visible");
                    CallPropertyChanged("AnalogsVisible");
				}
			}        
        }
        private Visibility _analog7Visible;

        public virtual string AnalogIn7Description
        {
			get 
			{ 
				return _analogIn7Description; 
			}
			private set 
			{
				if (value != _analogIn7Description)
				{
					_analogIn7Description = value; 
					CallPropertyChanged("AnalogIn7Description");
				}
			}
        }
        private string _analogIn7Description;

        public virtual double? AnalogIn8VoltageV
		{
			get
			{
				return (_analogIn8VoltageV);
			}
			private set
			{
				if (value != _analogIn8VoltageV)
				{
					_analogIn8VoltageV = value;
                    CallPropertyChanged("AnalogIn8VoltageV");
				}
			}
		}
		private double? _analogIn8VoltageV;

        public virtual Visibility AnalogIn8Visible
        {
			get 
			{ 
				return _analog8Visible; 
			}
			private set 
			{
				if (value != _analog8Visible)
				{
					_analog8Visible = value; 
					CallPropertyChanged("AnalogIn8Visible");
                    CallPropertyChanged("AnalogsVisible");
				}
			}        
        }
        private Visibility _analog8Visible;

        public virtual string AnalogIn8Description
        {
			get 
			{ 
				return _analogIn8Description; 
			}
			private set 
			{
				if (value != _analogIn8Description)
				{
					_analogIn8Description = value; 
					CallPropertyChanged("AnalogIn8Description");
				}
			}
        }
        private string _analogIn8Description;
		
        public virtual double? AnalogIn9VoltageV
		{
			get
			{
				return (_analogIn9VoltageV);
			}
			private set
			{
				if (value != _analogIn9VoltageV)
				{
					_analogIn9VoltageV = value;
                    CallPropertyChanged("AnalogIn9VoltageV");
				}
			}
		}
		private double? _analogIn9VoltageV;

        public virtual Visibility AnalogIn9Visible
        {
			get 
			{ 
				return _analog9Visible; 
			}
			private set 
			{
				if (value != _analog9Visible)
				{
					_analog9Visible = value; 
					CallPropertyChanged("AnalogIn9Visible");
                    CallPropertyChanged("AnalogsVisible");
				}
			}        
        }
        private Visibility _analog9Visible;

        public virtual string AnalogIn9Description
        {
			get 
			{ 
				return _analogIn9Description; 
			}
			private set 
			{
				if (value != _analogIn9Description)
				{
					_analogIn9Description = value; 
					CallPropertyChanged("AnalogIn9Description");
				}
			}
        }
        private string _analogIn9Description;

        public virtual double? AnalogIn10VoltageV
		{
			get
			{
				return (_analogIn10VoltageV);
			}
			private set
			{
				if (value != _analogIn10VoltageV)
				{
					_analogIn10VoltageV = value;
                    CallPropertyChanged("AnalogIn10VoltageV");
				}
			}
		}
		private double? _analogIn10VoltageV;

        public virtual Visibility AnalogIn10Visible
        {
			get 
			{ 
				return _analog10Visible; 
			}
			private set 
			{
				if (value != _analog10Visible)
				{
					_analog10Visible = value; 
					CallPropertyChanged("AnalogIn10Visible");
                    CallPropertyChanged("AnalogsVisible");
				}
			}        
        }
        private Visibility _analog10Visible;

        public virtual string AnalogIn10Description
        {
			get 
			{ 
				return _analogIn10Description; 
			}
			private set 
			{
				if (value != _analogIn10Description)
				{
					_analogIn10Description = value; 
					CallPropertyChanged("AnalogIn10Description");
				}
			}
        }
        private string _analogIn10Description;
		
        /// <summary>
        /// Set by both update methods through driversCfg. The last call to run decides the
        /// displayed name.
        /// </summary>
        public string DriverName
		{
			get 
			{ 
				return _driverName; 
			}
			private set 
			{
				if (value != _driverName)
				{
					_driverName = value; 
					CallPropertyChanged("DriverName");
				}
			}
		}
		private string _driverName;

		/// <summary>
		/// UpdateByDevice sets it either to the reading time or to the time the assignment became
		/// valid. UpdateByDeviceExtendedConfig sets it only when a non-zero driver is assigned and
		/// nobody is logged in.
		/// </summary>
		public virtual DateTime? DriverNameTime
		{
			get 
			{ 
				return _driverNameTime;
			}
			private set 
			{
				if ((value != _driverNameTime) || 
					((value.HasValue) && (value.Value != _driverNameTime.Value)))
				{
					_driverNameTime = value;
					CallPropertyChanged("DriverNameTime");
				}
			}
		}
		private DateTime? _driverNameTime;
		
        /// <summary>
        /// Set to null for SilOBDon devices. For other devices it is resolved from the last-driver
        /// ID, with no assigned driver.
        /// </summary>
        public string LastDriverName
		{
			get 
			{ 
				return _lastDriverName; 
			}
			private set 
			{
				if (value != _lastDriverName)
				{
					_lastDriverName = value; 
					CallPropertyChanged("LastDriverName");
				}
			}
		}
		private string _lastDriverName;

		/// <summary>
		/// Holds the time of the last-driver reading. It is copied even when the ID was missing.
		/// </summary>
		public virtual DateTime? LastDriverNameTime
		{
			get 
			{ 
				return _lastDriverNameTime;
			}
			private set 
			{
				if ((value != _lastDriverNameTime) || 
					((value.HasValue) && (value.Value != _lastDriverNameTime.Value)))
				{
					_lastDriverNameTime = value;
					CallPropertyChanged("LastDriverNameTime");
				}
			}
		}
		private DateTime? _lastDriverNameTime;
		
        /// <summary>
        /// Temperature shows only with a non-empty description and a reading. Both setters raise
        /// this property, since it depends on both.
        /// </summary>
        public virtual Visibility TemperatureVisible
        {
			// Example: description "Cabin" with a null reading gives Collapsed, and an empty
			// description with a reading of 4.5 also gives Collapsed. Only both together give
			// Visible.
			get 
			{ 
                if ((TemperatureDescription == null) || (TemperatureDescription.Length == 0))
                {
                    return (Visibility.Collapsed);
                }
                if (TemperatureStC.HasValue)
                {
				    return (Visibility.Visible); 
                }
                return (Visibility.Collapsed);
			} 
        }
		
		/// <summary>
		/// Stored as reported, with no unit conversion. Its setter raises TemperatureVisible as
		/// well as its own name.
		/// </summary>
		public virtual double? TemperatureStC
		{
			get
			{
				return (_temperatureStC);
			}
			private set
			{
				if (value != _temperatureStC)
				{
					_temperatureStC = value;
                    CallPropertyChanged("TemperatureStC");
					CallPropertyChanged("TemperatureVisible");
				}
			}
		}
		private double? _temperatureStC;

		/// <summary>
		/// The time of the temperature reading. TemperatureStCTimeVisible compares it against
		/// MessageTime.
		/// </summary>
		public virtual DateTime? TemperatureStCTime
		{ 
			get
			{
				return _temperatureStCTime;
			}
			private set 
			{
				if ((value != _temperatureStCTime) || 
					((value.HasValue) && (value.Value != _temperatureStCTime.Value)))
				{
					_temperatureStCTime = value;
                    CallPropertyChanged("TemperatureStCTime");
				}
			}
		}
		private DateTime? _temperatureStCTime;

		/// <summary>
		/// Shows the temperature time only when it differs from the message time.
		/// </summary>
		public virtual Visibility TemperatureStCTimeVisible
		{
			// Example: a temperature time equal to MessageTime gives Collapsed, and a different
			// time gives Visible. A null time gives Collapsed.
			get
			{
				if ((TemperatureStCTime.HasValue) && 
				    (TemperatureStCTime.Value != MessageTime))
				{
					return (Visibility.Visible);
				}
				return (Visibility.Collapsed);

			}
		}

        public virtual string TemperatureDescription
        {
			get 
			{ 
				return _temperatureDescription; 
			}
			private set 
			{
				if (value != _temperatureDescription)
				{
					_temperatureDescription = value; 
					CallPropertyChanged("TemperatureDescription");
                    CallPropertyChanged("TemperatureVisible");
				}
			}
        }
		private string _temperatureDescription;
		
		/// <summary>
		/// Holds volts after the division by 1000. Null when the snapshot had no reading.
		/// </summary>
		public virtual double? ExternalPowerVoltageV
		{
			get
			{
				return (_externalPowerVoltageV);
			}
			private set
			{
				if (value != _externalPowerVoltageV)
				{
					_externalPowerVoltageV = value;
                    CallPropertyChanged("ExternalPowerVoltageV");
				}
			}
		}
		private double? _externalPowerVoltageV;
		
		/// <summary>
		/// Copied even when the voltage is null, so the view can show a time next to an empty
		/// value.
		/// </summary>
		public virtual DateTime? ExternalPowerVoltageTime
		{ 
			get
			{
				return _externalPowerVoltageTime;
			}
			private set 
			{
				if ((value != _externalPowerVoltageTime) || 
					((value.HasValue) && (value.Value != _externalPowerVoltageTime.Value)))
				{
					_externalPowerVoltageTime = value;
                    CallPropertyChanged("ExternalPowerVoltageTime");
				}
			}
		}
		private DateTime? _externalPowerVoltageTime;

		/// <summary>
		/// Converted like external power. Its time is kept in BackupPowerVoltageTime.
		/// </summary>
		public virtual double? BackupPowerVoltageV
		{
			get
			{
				return (_backupPowerVoltageV);
			}
			private set
			{
				if (value != _backupPowerVoltageV)
				{
					_backupPowerVoltageV = value;
                    CallPropertyChanged("BackupPowerVoltageV");
				}
			}
		}
		private double? _backupPowerVoltageV;
		
		public virtual DateTime? BackupPowerVoltageTime
		{ 
			get
			{
				return _backupPowerVoltageTime;
			}
			private set 
			{
				if ((value != _backupPowerVoltageTime) || 
					((value.HasValue) && (value.Value != _backupPowerVoltageTime.Value)))
				{
					_backupPowerVoltageTime = value;
                    CallPropertyChanged("BackupPowerVoltageTime");
				}
			}
		}      
  		private DateTime? _backupPowerVoltageTime;

		/// <summary>
		/// Stored, not computed. Only UpdateByDevice and the constructor change it, so reading the
		/// CAN values alone does not reopen the section.
		/// </summary>
		public virtual Visibility CAN_Visible
		{
			get
			{
				return (_can_Visible);
			}
			private set
			{
				if (value != _can_Visible)
				{
					_can_Visible = value;
                    CallPropertyChanged("CAN_Visible");
				}
			}
		}
		private Visibility _can_Visible;
		
		/// <summary>
		/// Returns the first non-null CAN time, in the same order CAN_GlobalTimeVisible uses for
		/// its reference. The two properties must keep the same order, or the shared stamp could
		/// show a time that was never compared against the others.
		/// </summary>
		public virtual DateTime? CAN_GlobalTime 
		{ 
			// Returns a new nullable built from .Value, which compares equal to the source time.
			// Example: tacho null and total fuel at 10:00 gives 10:00.
			get 
			{ 
				if (CAN_TachoTime != null)
				{
					return (new DateTime?(CAN_TachoTime.Value));
				}
				if (CAN_FuelConsumptionTotalTime != null)
				{
					return (new DateTime?(CAN_FuelConsumptionTotalTime.Value));
				}
				if (CAN_FuelTankLevelLTime != null)
				{
					return (new DateTime?(CAN_FuelTankLevelLTime.Value));
				}
				if (CAN_FuelTankLevelPercentTime != null)
				{
					return (new DateTime?(CAN_FuelTankLevelPercentTime.Value));
				}
				if (CAN_EngineRPMTime != null)
				{
					return (new DateTime?(CAN_EngineRPMTime.Value));
				}
				if (CAN_SpeedTime != null)
				{
					return (new DateTime?(CAN_SpeedTime.Value));
				}
				if (CAN_AcceleratorPedalPositionTime != null)
				{
					return (new DateTime?(CAN_AcceleratorPedalPositionTime.Value));
				}
				return (null);
			} 
		}
		
		/// <summary>
		/// The shared CAN timestamp is shown only when every CAN reading that has a time agrees on
		/// it. The first non-null time, in the order tacho, total fuel, tank litres, tank percent,
		/// RPM, speed, pedal, is the reference, and any other non-null time that differs collapses
		/// the shared stamp. Example: tacho 10:00, RPM 10:00 and speed 10:01 gives Collapsed, so
		/// each reading shows its own time. With no CAN times at all it returns Visible.
		/// </summary>
		public virtual Visibility CAN_GlobalTimeVisible
		{ 
			// Example: tacho at 10:00, tank litres at 10:00 and no other times gives Visible.
			// Tacho null, RPM at 10:00 and pedal at 10:02 enters the RPM branch and gives
			// Collapsed.
			get 
			{ 
				if (CAN_TachoTime != null)
				{
					if ((CAN_FuelConsumptionTotalTime != null) &&
						(CAN_FuelConsumptionTotalTime.Value != CAN_TachoTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelTankLevelLTime != null) &&
						(CAN_FuelTankLevelLTime.Value != CAN_TachoTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelTankLevelPercentTime != null) &&
						(CAN_FuelTankLevelPercentTime.Value != CAN_TachoTime.Value))
					{
						return (Visibility.Collapsed);
					}					
					if ((CAN_EngineRPMTime != null) &&
						(CAN_EngineRPMTime.Value != CAN_TachoTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_SpeedTime != null) &&
						(CAN_SpeedTime.Value != CAN_TachoTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_AcceleratorPedalPositionTime != null) &&
						(CAN_AcceleratorPedalPositionTime.Value != CAN_TachoTime.Value))
					{
						return (Visibility.Collapsed);
					}
				}
				else if (CAN_FuelConsumptionTotalTime != null)
				{
					if ((CAN_TachoTime != null) &&
						(CAN_TachoTime.Value != CAN_FuelConsumptionTotalTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelTankLevelLTime != null) &&
						(CAN_FuelTankLevelLTime.Value != CAN_FuelConsumptionTotalTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelTankLevelPercentTime != null) &&
						(CAN_FuelTankLevelPercentTime.Value != CAN_FuelConsumptionTotalTime.Value))
					{
						return (Visibility.Collapsed);
					}					
					if ((CAN_EngineRPMTime != null) &&
						(CAN_EngineRPMTime.Value != CAN_FuelConsumptionTotalTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_SpeedTime != null) &&
						(CAN_SpeedTime.Value != CAN_FuelConsumptionTotalTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_AcceleratorPedalPositionTime != null) &&
						(CAN_AcceleratorPedalPositionTime.Value != CAN_FuelConsumptionTotalTime.Value))
					{
						return (Visibility.Collapsed);
					}					
				}
				else if (CAN_FuelTankLevelLTime != null)
				{
					if ((CAN_TachoTime != null) &&
						(CAN_TachoTime.Value != CAN_FuelTankLevelLTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelConsumptionTotalTime != null) &&
						(CAN_FuelConsumptionTotalTime.Value != CAN_FuelTankLevelLTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelTankLevelPercentTime != null) &&
						(CAN_FuelTankLevelPercentTime.Value != CAN_FuelTankLevelLTime.Value))
					{
						return (Visibility.Collapsed);
					}					
					if ((CAN_EngineRPMTime != null) &&
						(CAN_EngineRPMTime.Value != CAN_FuelTankLevelLTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_SpeedTime != null) &&
						(CAN_SpeedTime.Value != CAN_FuelTankLevelLTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_AcceleratorPedalPositionTime != null) &&
						(CAN_AcceleratorPedalPositionTime.Value != CAN_FuelTankLevelLTime.Value))
					{
						return (Visibility.Collapsed);
					}					
				}
				else if (CAN_FuelTankLevelPercentTime != null)
				{
					if ((CAN_TachoTime != null) &&
						(CAN_TachoTime.Value != CAN_FuelTankLevelPercentTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelConsumptionTotalTime != null) &&
						(CAN_FuelConsumptionTotalTime.Value != CAN_FuelTankLevelPercentTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelTankLevelLTime != null) &&
						(CAN_FuelTankLevelLTime.Value != CAN_FuelTankLevelPercentTime.Value))
					{
						return (Visibility.Collapsed);
					}					
					if ((CAN_EngineRPMTime != null) &&
						(CAN_EngineRPMTime.Value != CAN_FuelTankLevelPercentTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_SpeedTime != null) &&
						(CAN_SpeedTime.Value != CAN_FuelTankLevelPercentTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_AcceleratorPedalPositionTime != null) &&
						(CAN_AcceleratorPedalPositionTime.Value != CAN_FuelTankLevelPercentTime.Value))
					{
						return (Visibility.Collapsed);
					}					
				}
				else if (CAN_EngineRPMTime != null)
				{
					if ((CAN_TachoTime != null) &&
						(CAN_TachoTime.Value != CAN_EngineRPMTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelConsumptionTotalTime != null) &&
						(CAN_FuelConsumptionTotalTime.Value != CAN_EngineRPMTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelTankLevelPercentTime != null) &&
						(CAN_FuelTankLevelPercentTime.Value != CAN_EngineRPMTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelTankLevelLTime != null) &&
						(CAN_FuelTankLevelLTime.Value != CAN_EngineRPMTime.Value))
					{
						return (Visibility.Collapsed);
					}					
					if ((CAN_SpeedTime != null) &&
						(CAN_SpeedTime.Value != CAN_EngineRPMTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_AcceleratorPedalPositionTime != null) &&
						(CAN_AcceleratorPedalPositionTime.Value != CAN_EngineRPMTime.Value))
					{
						return (Visibility.Collapsed);
					}					
				}
				else if (CAN_SpeedTime != null)
				{
					if ((CAN_TachoTime != null) &&
						(CAN_TachoTime.Value != CAN_SpeedTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelConsumptionTotalTime != null) &&
						(CAN_FuelConsumptionTotalTime.Value != CAN_SpeedTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelTankLevelPercentTime != null) &&
						(CAN_FuelTankLevelPercentTime.Value != CAN_SpeedTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelTankLevelLTime != null) &&
						(CAN_FuelTankLevelLTime.Value != CAN_SpeedTime.Value))
					{
						return (Visibility.Collapsed);
					}					
					if ((CAN_EngineRPMTime != null) &&
						(CAN_EngineRPMTime.Value != CAN_SpeedTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_AcceleratorPedalPositionTime != null) &&
						(CAN_AcceleratorPedalPositionTime.Value != CAN_SpeedTime.Value))
					{
						return (Visibility.Collapsed);
					}					
				}
				else if (CAN_AcceleratorPedalPositionTime != null)
				{
					if ((CAN_TachoTime != null) &&
						(CAN_TachoTime.Value != CAN_AcceleratorPedalPositionTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelConsumptionTotalTime != null) &&
						(CAN_FuelConsumptionTotalTime.Value != CAN_AcceleratorPedalPositionTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelTankLevelPercentTime != null) &&
						(CAN_FuelTankLevelPercentTime.Value != CAN_AcceleratorPedalPositionTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_FuelTankLevelLTime != null) &&
						(CAN_FuelTankLevelLTime.Value != CAN_AcceleratorPedalPositionTime.Value))
					{
						return (Visibility.Collapsed);
					}					
					if ((CAN_EngineRPMTime != null) &&
						(CAN_EngineRPMTime.Value != CAN_AcceleratorPedalPositionTime.Value))
					{
						return (Visibility.Collapsed);
					}
					if ((CAN_SpeedTime != null) &&
						(CAN_SpeedTime.Value != CAN_AcceleratorPedalPositionTime.Value))
					{
						return (Visibility.Collapsed);
					}					
				}
				// Reached when every non-null CAN time matches the reference, or when all seven
				// times are null.
				return (Visibility.Visible); 
			} 
		}

		/// <summary>
		/// Holds kilometres after the division by 1000. Its setter also raises CAN_TachoMi.
		/// </summary>
		public virtual double? CAN_TachoKm
		{
			get
			{
				return (_canN_TachoKm);
			}
			private set
			{
				if (value != _canN_TachoKm)
				{
					_canN_TachoKm = value;
                    CallPropertyChanged("CAN_TachoKm");
                    // CAN_TachoMi is derived from kilometres, so it is raised with them.
                    CallPropertyChanged("CAN_TachoMi");
				}
			}
		}
		private double? _canN_TachoKm;

		/// <summary>
		/// Converted by Conversion.KmToImperialMiles on each read and not rounded here, unlike the
		/// mph properties. Null when the km value is null.
		/// </summary>
		public virtual double? CAN_TachoMi
		{
			get
			{
				if (CAN_TachoKm.HasValue)
				{
					return (Conversion.KmToImperialMiles(CAN_TachoKm.Value));
				}
				return (null);
			}
		}		
		
		/// <summary>
		/// Setting this time raises four names: its own, CAN_TachoTimeVisible,
		/// CAN_GlobalTimeVisible and CAN_GlobalTime.
		/// </summary>
		public virtual DateTime? CAN_TachoTime
		{ 
			get
			{
				return _can_TachoTime;
			}
			private set 
			{
				if ((value != _can_TachoTime) || 
					((value.HasValue) && (value.Value != _can_TachoTime.Value)))
				{
					_can_TachoTime = value;
                    CallPropertyChanged("CAN_TachoTime");
					CallPropertyChanged("CAN_TachoTimeVisible");
					// CAN_GlobalTimeVisible and CAN_GlobalTime are computed from all seven CAN
					// times, so every CAN time setter must raise both, or the view keeps a stale
					// shared stamp.
					CallPropertyChanged("CAN_GlobalTimeVisible");
					CallPropertyChanged("CAN_GlobalTime");
				}
			}
		}      
  		private DateTime? _can_TachoTime;
  		
        /// <summary>
        /// This is the inverse of CAN_GlobalTimeVisible. A reading shows its own time only when the
        /// shared stamp is hidden because the CAN times disagree.
        /// </summary>
        public virtual Visibility CAN_TachoTimeVisible
        {
			// Example: tacho at 10:00 and speed at 10:01 gives a Collapsed shared stamp, so this
			// returns Visible and every reading shows its own time.
			get 
			{ 
				if (CAN_GlobalTimeVisible == Visibility.Visible)
				{
				    return (Visibility.Collapsed); 
				}
				return (Visibility.Visible);
			} 
        }

		/// <summary>
		/// Holds litres after the division by 1000. Its setter raises the gallon value too.
		/// </summary>
		public virtual double? CAN_FuelConsumptionTotalL
		{
			get
			{
				return (_can_FuelConsumptionTotalL);
			}
			private set
			{
				if (value != _can_FuelConsumptionTotalL)
				{
					_can_FuelConsumptionTotalL = value;
                    CallPropertyChanged("CAN_FuelConsumptionTotalL");
                    // The gallon value is derived from litres, so it is raised with them.
                    CallPropertyChanged("CAN_FuelConsumptionTotalGal");
				}
			}
		}
		private double? _can_FuelConsumptionTotalL;

		/// <summary>
		/// Converted by Conversion.LitresToImperialGallons on each read, without rounding. Null
		/// when the litre value is null.
		/// </summary>
		public virtual double? CAN_FuelConsumptionTotalGal
		{
			get
			{
				if (CAN_FuelConsumptionTotalL.HasValue)
				{
					return (Conversion.LitresToImperialGallons(CAN_FuelConsumptionTotalL.Value));
				}
				return (null);
			}
		}
		
		/// <summary>
		/// Takes part in the shared CAN time comparison like every other CAN time. Its setter
		/// raises the same three dependent names.
		/// </summary>
		public virtual DateTime? CAN_FuelConsumptionTotalTime
		{ 
			get
			{
				return _can_FuelConsumptionTotalTime;
			}
			private set 
			{
				if ((value != _can_FuelConsumptionTotalTime) || 
					((value.HasValue) && (value.Value != _can_FuelConsumptionTotalTime.Value)))
				{
					_can_FuelConsumptionTotalTime = value;
                    CallPropertyChanged("CAN_FuelConsumptionTotalTime");
					CallPropertyChanged("CAN_FuelConsumptionTotalTimeVisible");
					CallPropertyChanged("CAN_GlobalTimeVisible");
					CallPropertyChanged("CAN_GlobalTime");
				}
			}
		}
		private DateTime? _can_FuelConsumptionTotalTime;
  		
        /// <summary>
        /// The inverse of CAN_GlobalTimeVisible, like every per-reading CAN time visibility in this
        /// class.
        /// </summary>
        public virtual Visibility CAN_FuelConsumptionTotalTimeVisible
        {
			get 
			{ 
				if (CAN_GlobalTimeVisible == Visibility.Visible)
				{
				    return (Visibility.Collapsed); 
				}
				return (Visibility.Visible);
			} 
        }

		/// <summary>
		/// Locked like the other CAN tank and RPM values. CallPropertyChanged for this property and
		/// for the gallon value runs while syncObj is held.
		/// </summary>
		public virtual int? CAN_FuelTankLevelL
		{
			get
			{
				lock(syncObj)
				{
					return (_can_FuelTankLevelL);
				}
			}
			private set
			{
				lock(syncObj)
				{
					if (value != _can_FuelTankLevelL)
					{
						_can_FuelTankLevelL = value;
						CallPropertyChanged("CAN_FuelTankLevelL");
						// The gallon value is derived from litres, so it is raised with them.
						CallPropertyChanged("CAN_FuelTankLevelGal");
					}
				}
			}
		}
		private int? _can_FuelTankLevelL;

		/// <summary>
		/// Converts the whole-litre level to gallons on each read. Null when no litre level was
		/// reported.
		/// </summary>
		public virtual double? CAN_FuelTankLevelGal
		{
			get
			{
				if (CAN_FuelTankLevelL.HasValue)
				{
					return (Conversion.LitresToImperialGallons(CAN_FuelTankLevelL.Value));
				}
				return (null);
			}
		}
		
		/// <summary>
		/// Stored, and set only in UpdateByDevice from the value and the unit flag. Its changes do
		/// not raise CAN_Visible.
		/// </summary>
		public virtual Visibility CAN_FuelTankLevelLVisible
		{
			get
			{
				return (_can_FuelTankLevelLVisible);
			}
			private set
			{
				if (value != _can_FuelTankLevelLVisible)
				{
					_can_FuelTankLevelLVisible = value;
                    CallPropertyChanged("CAN_FuelTankLevelLVisible");
				}
			}
		}
		private Visibility _can_FuelTankLevelLVisible;

		/// <summary>
		/// Unlike the other CAN times, this setter is public. An outside assignment still raises
		/// the same dependent names, including the shared CAN stamp.
		/// </summary>
		public virtual DateTime? CAN_FuelTankLevelLTime
		{ 
			get
			{
				return _can_FuelTankLevelLTime;
			}
			set 
			{
				if ((value != _can_FuelTankLevelLTime) || 
					((value.HasValue) && (value.Value != _can_FuelTankLevelLTime.Value)))
				{
					_can_FuelTankLevelLTime = value;
                    CallPropertyChanged("CAN_FuelTankLevelLTime");
					CallPropertyChanged("CAN_FuelTankLevelLTimeVisible");
					CallPropertyChanged("CAN_GlobalTimeVisible");
					CallPropertyChanged("CAN_GlobalTime");
				}
			}
		}
		private DateTime? _can_FuelTankLevelLTime;

        public virtual Visibility CAN_FuelTankLevelLTimeVisible
        {
			get 
			{ 
				if (CAN_GlobalTimeVisible == Visibility.Visible)
				{
				    return (Visibility.Collapsed); 
				}
				return (Visibility.Visible);
			} 
        }
		
		/// <summary>
		/// Holds the byte produced by the narrowing cast in UpdateByDevice. It is read and written
		/// under syncObj.
		/// </summary>
		public virtual byte? CAN_FuelTankLevelPercent
		{
			get
			{
				lock(syncObj)
				{
					return _can_FuelTankLevelPercent;
				}
			}
			private set
			{
				lock(syncObj)
				{
					if (value != _can_FuelTankLevelPercent)
					{
						_can_FuelTankLevelPercent = value;
						CallPropertyChanged("CAN_FuelTankLevelPercent");
					}
				}
			}
		}
		private byte? _can_FuelTankLevelPercent;
		
		/// <summary>
		/// Visible only when a percent value exists and the config selects percent as the unit.
		/// </summary>
		public virtual Visibility CAN_FuelTankLevelPercentVisible
		{
			get
			{
				return (_can_FuelTankLevelPercentVisible);
			}
			private set
			{
				if (value != _can_FuelTankLevelPercentVisible)
				{
					_can_FuelTankLevelPercentVisible = value;
                    CallPropertyChanged("CAN_FuelTankLevelPercentVisible");
				}
			}
		}
		private Visibility _can_FuelTankLevelPercentVisible;

		/// <summary>
		/// Counted in CAN_GlobalTime and CAN_GlobalTimeVisible even when the percent row itself is
		/// hidden.
		/// </summary>
		public virtual DateTime? CAN_FuelTankLevelPercentTime
		{ 
			get
			{
				return _can_FuelTankLevelPercentTime;
			}
			private set 
			{
				if ((value != _can_FuelTankLevelPercentTime) || 
					((value.HasValue) && (value.Value != _can_FuelTankLevelPercentTime.Value)))
				{
					_can_FuelTankLevelPercentTime = value;
                    CallPropertyChanged("CAN_FuelTankLevelPercentTime");
					CallPropertyChanged("CAN_FuelTankLevelPercentTimeVisible");
					CallPropertyChanged("CAN_GlobalTimeVisible");
					CallPropertyChanged("CAN_GlobalTime");
				}
			}
		}
		private DateTime? _can_FuelTankLevelPercentTime;

        public virtual Visibility CAN_FuelTankLevelPercentTimeVisible
        {
			get 
			{ 
				if (CAN_GlobalTimeVisible == Visibility.Visible)
				{
				    return (Visibility.Collapsed); 
				}
				return (Visibility.Visible);
			} 
        }
		
		/// <summary>
		/// Holds the value after the narrowing cast to short, under syncObj.
		/// </summary>
		public virtual short? CAN_EngineRPM
		{
			get
			{
				lock(syncObj)
				{
					return _can_EngineRPM;
				}
			}
			private set
			{
				lock(syncObj)
				{
					if (value != _can_EngineRPM)
					{
						_can_EngineRPM = value;
						CallPropertyChanged("CAN_EngineRPM");
					}
				}
			}
		}
		private short? _can_EngineRPM;
		
		/// <summary>
		/// Takes part in the shared CAN time check. In the branches where RPM is not the reference,
		/// its time is compared against the earlier non-null time.
		/// </summary>
		public virtual DateTime? CAN_EngineRPMTime
		{ 
			get
			{
				return _can_EngineRPMTime;
			}
			private set 
			{
				if ((value != _can_EngineRPMTime) || 
					((value.HasValue) && (value.Value != _can_EngineRPMTime.Value)))
				{
					_can_EngineRPMTime = value;
                    CallPropertyChanged("CAN_EngineRPMTime");
					CallPropertyChanged("CAN_EngineRPMTimeVisible");
					CallPropertyChanged("CAN_GlobalTimeVisible");
					CallPropertyChanged("CAN_GlobalTime");
				}
			}
		}      
  		private DateTime? _can_EngineRPMTime;
  		
        public virtual Visibility CAN_EngineRPMTimeVisible
        {
			get 
			{ 
				if (CAN_GlobalTimeVisible == Visibility.Visible)
				{
				    return (Visibility.Collapsed); 
				}
				return (Visibility.Visible);
			} 
        }

		/// <summary>
		/// The backing field is declared as Int16?, which is the same type as short?. Its setter
		/// raises CAN_SpeedMpH as well.
		/// </summary>
		public virtual short? CAN_SpeedKmH
		{
			get
			{
				return (_can_SpeedKmH);
			}
			private set
			{
				if (value != _can_SpeedKmH)
				{
					_can_SpeedKmH = value;
                    CallPropertyChanged("CAN_SpeedKmH");
                    // CAN_SpeedMpH is derived and rounded to whole mph, so it is raised with the
                    // km/h value.
                    CallPropertyChanged("CAN_SpeedMpH");
				}
			}
		}
		private Int16? _can_SpeedKmH;

        /// <summary>
        /// Rounded to whole mph with Math.Round, like SpeedMpH. Null when the CAN speed is null.
        /// </summary>
        public int? CAN_SpeedMpH
        {
			get
			{
				if (CAN_SpeedKmH.HasValue)
				{
					return ((int)Math.Round(Conversion.SpeedKmHToMpH(CAN_SpeedKmH.Value)));
				}
				return (null);
			}
        }
        
		/// <summary>
		/// The last in the order but one of the shared CAN time check.
		/// </summary>
		public virtual DateTime? CAN_SpeedTime
		{ 
			get
			{
				return _can_SpeedTime;
			}
			private set 
			{
				if ((value != _can_SpeedTime) || 
					((value.HasValue) && (value.Value != _can_SpeedTime.Value)))
				{
					_can_SpeedTime = value;
                    CallPropertyChanged("CAN_SpeedTime");
					CallPropertyChanged("CAN_SpeedTimeVisible");
					CallPropertyChanged("CAN_GlobalTimeVisible");
					CallPropertyChanged("CAN_GlobalTime");
				}
			}
		}
		DateTime? _can_SpeedTime;
		
        public virtual Visibility CAN_SpeedTimeVisible
        {
			get 
			{ 
				if (CAN_GlobalTimeVisible == Visibility.Visible)
				{
				    return (Visibility.Collapsed); 
				}
				return (Visibility.Visible);
			} 
        }
		
		/// <summary>
		/// Holds the value after the narrowing cast to byte. Unlike the tank percent, it has no
		/// visibility property of its own.
		/// </summary>
		public virtual byte? CAN_AcceleratorPedalPositionPercent
		{
			get
			{
				return (_can_AcceleratorPedalPositionPercent);
			}
			private set
			{
				if (value != _can_AcceleratorPedalPositionPercent)
				{
					_can_AcceleratorPedalPositionPercent = value;
                    CallPropertyChanged("CAN_AcceleratorPedalPositionPercent");
				}
			}
		}
		private byte? _can_AcceleratorPedalPositionPercent;
		
		/// <summary>
		/// The last in the order CAN_GlobalTime uses. It is the reference only when all six other
		/// CAN times are null.
		/// </summary>
		public virtual DateTime? CAN_AcceleratorPedalPositionTime
		{ 
			get
			{
				return _can_AcceleratorPedalPositionTime;
			}
			private set 
			{
				if ((value != _can_AcceleratorPedalPositionTime) || 
					((value.HasValue) && (value.Value != _can_AcceleratorPedalPositionTime.Value)))
				{
					_can_AcceleratorPedalPositionTime = value;
                    CallPropertyChanged("CAN_AcceleratorPedalPositionTime");
					CallPropertyChanged("CAN_AcceleratorPedalPositionTimeVisible");
					CallPropertyChanged("CAN_GlobalTimeVisible");
					CallPropertyChanged("CAN_GlobalTime");
				}
			}
		}
		private DateTime? _can_AcceleratorPedalPositionTime;
  		
        public virtual Visibility CAN_AcceleratorPedalPositionTimeVisible
        {
			get 
			{ 
				if (CAN_GlobalTimeVisible == Visibility.Visible)
				{
				    return (Visibility.Collapsed); 
				}
				return (Visibility.Visible);
			} 
        }

		/// <summary>
		/// Set from extUnits on every UpdateByDevice. Both the metric and the imperial values stay
		/// available, together with this setting.
		/// </summary>
		public virtual SupportedUnits Units
		{
			get
			{
				return (_units);
			}
			private set
			{
				if (value != _units)
				{
					_units = value;
                    CallPropertyChanged("Units");
				}
			}
		}
		private SupportedUnits _units;

		/// <summary>
		/// Compared by reference, so a new object from imageTools raises a notification even when
		/// its content is the same.
		/// </summary>
		public object VehicleImage
		{
			get
			{
				return _vehicleImage;
			}
			private set
			{
				if (value != _vehicleImage)
				{
					_vehicleImage = value;
                    CallPropertyChanged("VehicleImage");
				}
			}
		}
		private object _vehicleImage;

		/// <summary>
		/// Created on first read with the UI dispatcher and reused for every later update.
		/// </summary>
		public virtual DeviceDetailInMapRoutesState RouteState
		{
			// The route state is created lazily with the base UIDispatcher, and UpdateByDevice
			// fills it as its last step.
			get
			{
				if (_routeState == null)
					_routeState = new DeviceDetailInMapRoutesState(UIDispatcher);

				return _routeState;
			}
		}
		/// <summary>
		/// Starts as null, and the first read of RouteState creates it.
		/// </summary>
		private DeviceDetailInMapRoutesState _routeState = null;

		#endregion
    }
}
