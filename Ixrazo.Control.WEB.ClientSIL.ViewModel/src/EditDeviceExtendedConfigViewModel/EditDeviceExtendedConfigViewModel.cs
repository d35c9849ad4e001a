/*
 * Backs a dialog for editing a watched device's extended settings: an assigned driver with a
 * validity window, a vehicle type and a vehicle image. The constructor starts an asynchronous
 * request for the subordinate drivers, and the dialog stays busy until the reply arrives. The
 * driver list always starts with the view's NullDriver placeholder. A configuration set through
 * ExtendedConfig is matched to the list by driver card ID, and matched again when the driver reply
 * arrives, so either can come first. Closing with OK writes the edited values into the existing
 * configuration, or into a new one from CreateExtendedConfig, and assigns it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Collections.ObjectModel;

using DanielVaughan.Logging;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;

using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;


using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using System.IO;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.EditDeviceExtendedConfigViewModel
{
    public abstract class EditDeviceExtendedConfigViewModel : DialogViewModelBase<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>
                            , IEditDeviceExtendedConfigViewModel
    {
        #region Constants

        /// <summary>
        /// Width and height limits, in pixels, passed together as a Size to
        /// CheckSizeAndGetImageData whenever an image file is loaded.
        /// </summary>
        public const int VEHICLE_IMAGE_SIZE_WIDTH_LIMIT_PX = 600;
        public const int VEHICLE_IMAGE_SIZE_HEIGHT_LIMIT_PX = 600;
                
        #endregion Constants


        #region Member variables

        /// <summary>
        /// Lock shared by most public property accessors. C# locks are re-entrant, so setters that
        /// call other locked setters on the same thread do not deadlock.
        /// </summary>
        protected object syncObj;

        protected ILog log;

        /// <summary>
        /// Raw bytes of the current vehicle image. On OK they are copied into the configuration,
        /// while VehicleImage holds the decoded form shown in the view.
        /// </summary>
        private byte[] _vehicleImageData;

        private Guid _deviceID;
        private WatchedDeviceType _deviceType;
        private WatchedDeviceExtendedConfig _extendedConfig;
        private ObservableCollection<RidesBookDriver> _availableDrivers;
        /// <summary>
        /// Selection index in AvailableDrivers. It is reset to 0, which is always the NullDriver
        /// placeholder because that entry is added first whenever the list is filled.
        /// </summary>
        private int assignedDriverIndex;
        private RidesBookDriver _assignedDriver;
        private DateTime? _assignedDriverValidFrom;
        private DateTime? _assignedDriverValidTo;

        private WatchedDeviceVehicleType _vehicleType;
        private object _vehicleImage;

        private bool _isBusy;

        private RelayCommand _loadVehicleImageCommand;
        private RelayCommand _clearVehicleImageCommand;

        private IClientViewModelServices clientServices;

        private ISilViewModelGuiServices clientGuiServices;

        private IImageTools imageTools;

        /// <summary>
        /// Holds the completion delegate in a field so it stays reachable for as long as this view
        /// model, next to the weak wrapper that is actually subscribed to the server event.
        /// </summary>
        private EventHandler<GetSubordinateDriversCompletedEventArgs> getSubordinateDriversCompletedReference;

        private WeakReferenceEventHandler<GetSubordinateDriversCompletedEventArgs> getSubordinateDriversCompletedWeakEventHandler;

        #endregion Member variables


        /// <summary>
        /// Keeps the raw bytes and the decoded VehicleImage in step. Null or zero-length data
        /// clears the image; any other data is decoded by imageTools.
        /// </summary>
        private byte[] vehicleImageData
        {
            get { return _vehicleImageData; }
            set
            {
                // The comparison is by reference, so assigning the same array again does not
                // decode it a second time.
                if (value != _vehicleImageData)
                {
                    _vehicleImageData = value;
                    if ((_vehicleImageData != null) && (_vehicleImageData.Length > 0))
                    {
                        VehicleImage = imageTools.BitmapImageFromRawData(_vehicleImageData);
                    }
                    else
                    {
                        VehicleImage = null;
                    }
                }
            }
        }


        #region Event handlers

        /// <summary>
        /// Handles the reply to GetSubordinateDriversAsync. When called off the UI thread it
        /// re-posts itself through the dispatcher and returns, so the collection and bound
        /// properties are only touched on the UI thread.
        /// </summary>
        private void getSubordinateDriversCompleted(Object sender, GetSubordinateDriversCompletedEventArgs e)
        {
            if (UIDispatcher.CheckAccess() == false)
            {
                try
                {
                    // Any exception from posting is swallowed. In that case IsBusy stays true and
                    // the handler stays subscribed.
                    UIDispatcher.BeginInvoke(new Action<Object, GetSubordinateDriversCompletedEventArgs>(getSubordinateDriversCompleted), sender, e);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // The list is rebuilt from scratch: only the placeholder remains, and the
                    // selection points at it before any server drivers are added.
                    AvailableDrivers.Clear();

                    AvailableDrivers.Add(View.NullDriver);

                    AssignedDriverIndex = 0;

                    if (e.Error == null)
                    {
                        if (!e.Cancelled)
                        {
                            RidesBookDriver[] availableDrivers = e.Result;
                            if (availableDrivers != null)
                            {
                                log.DebugFormat("{0} subordinated drivers got from server", availableDrivers.Length);

                                foreach (RidesBookDriver availableDriver in availableDrivers)
                                {
                                    AvailableDrivers.Add(availableDriver);
                                }

                                // Repeats the match done in the ExtendedConfig setter. If the
                                // configuration arrived before the drivers, the list held only the
                                // placeholder then, so its driver could not be found until now.
                                if (ExtendedConfig != null)
                                {
                                    // Example: if the configuration's AssignedDriver card ID
                                    // equals the DriverCardID of the third received driver, that
                                    // driver is selected and the stored validity dates are
                                    // restored. If no driver has that ID, the assignment and both
                                    // dates are cleared.
                                    RidesBookDriver curDriver = AvailableDrivers
                                                                    .Where(d => (d.DriverCardID == ExtendedConfig.AssignedDriver))
                                                                    .FirstOrDefault();

                                    if (curDriver != null)
                                    {
                                        AssignedDriver = curDriver;
                                        AssignedDriverValidFrom = ExtendedConfig.AssignedDriverValidFrom;
                                        AssignedDriverValidTo = ExtendedConfig.AssignedDriverValidTo;
                                    }
                                    else
                                    {
                                        AssignedDriver = null;
                                        AssignedDriverValidFrom = null;
                                        AssignedDriverValidTo = null;
                                    }
                                }
                            }
                            else
                            {
                                log.Debug("any subordinated driver got from server");
                            }
                        }
                        else
                        {
                            // A cancelled or failed request leaves the list with only the
                            // placeholder and shows a message. Either way the finally block still
                            // releases the busy state.
                            log.Debug("getSubordinateDriversCompleted() canceled");

                            clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_GetSubordinateDriversCanceled);
                        }
                    }
                    else
                    {
                        log.Error("getSubordinateDriversCompleted() ERROR returned", e.Error);

                        clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_GetSubordinateDriversError);
                    }

                }
                finally
                {
                    // Clearing IsBusy re-enables OK and image loading. Removing the handler makes
                    // the subscription one-shot, so a later completion of the same server event is
                    // not delivered to this dialog.
                    IsBusy = false;
                    
                    clientServices.Server.GetSubordinateDriversCompleted -= getSubordinateDriversCompletedWeakEventHandler.EventHandler;
                }
            }

        }

        #endregion Event handlers
     
        
        #region Constructor(s)

        /// <summary>
        /// Stores the services, sets the defaults and starts loading drivers. The four services
        /// checked here must be non-null, or an ArgumentNullException names the missing argument.
        /// </summary>
        public EditDeviceExtendedConfigViewModel(
                                         IEditDeviceExtendedConfigView extView,
                                         IUIDispatcher extDispatcher,
                                         IUserInactivityDetector extInactivityDetector,
                                         IUserInactivityConfigurationProvider extUserInactivityConfig,
                                         IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
                                         ILog extLog,
                                         IClientViewModelServices extClientServices,
                                         ISilViewModelGuiServices extViewModelGuiServices,
                                         IImageTools extImageTools
                                        )
            : base(extView, extDispatcher,
                        extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor
                   )
        {
            syncObj = new object();

            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }

            if (extClientServices == null)
            {
                throw new ArgumentNullException("extClientServices");
            }

            if (extViewModelGuiServices == null)
            {
                throw new ArgumentNullException("extViewModelGuiServices");
            }

            if (extImageTools == null)
            {
                throw new ArgumentNullException("extImageTools");
            }
            
            log = extLog;

            clientServices = extClientServices;

            clientGuiServices = extViewModelGuiServices;

            imageTools = extImageTools;

            getSubordinateDriversCompletedReference = getSubordinateDriversCompleted;
            getSubordinateDriversCompletedWeakEventHandler = new WeakReferenceEventHandler<GetSubordinateDriversCompletedEventArgs>(getSubordinateDriversCompletedReference);
          
            // Subscribes to the dialog's close event, where OK commits the edits back into
            // ExtendedConfig.
            OnViewClosed += onViewClosed;

            VehicleType = WatchedDeviceVehicleType.Auto;

            // The dialog is marked busy before the request starts, so OK and image loading stay
            // disabled until getSubordinateDriversCompleted runs.
            IsBusy = true;

            // The placeholder is added first, so index 0 refers to "no driver" even before the
            // server replies.
            AvailableDrivers.Add(View.NullDriver);

            IServerServices cs = clientServices.Server;
            // The handler is attached before the call is started, so a quick completion is not
            // missed.
            cs.GetSubordinateDriversCompleted += getSubordinateDriversCompletedWeakEventHandler.EventHandler;
            cs.GetSubordinateDriversAsync();
        }

        #endregion Constructor(s)


        #region Public


        
        public Guid DeviceID
        {
            get
            {
                lock (syncObj)
                {
                    return _deviceID;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _deviceID = value;
                }
            }
        }


        public virtual WatchedDeviceType DeviceType
        {
            get
            {
                lock (syncObj)
                {
                    return _deviceType;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _deviceType = value;
                }
            }
        }
              
        /// <summary>
        /// Loading a configuration copies its driver, dates, vehicle type and image into the
        /// editable properties. Null resets them to defaults.
        /// </summary>
        public WatchedDeviceExtendedConfig ExtendedConfig
        {
            get
            {
                lock (syncObj)
                {
                    return _extendedConfig;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _extendedConfig = value;

                    if (_extendedConfig != null)
                    {
                        // The driver is looked up by card ID among the drivers loaded so far.
                        // Before the server replies, only the placeholder is present, so the
                        // lookup fails and the assignment is cleared until the reply handler
                        // matches it again.
                        RidesBookDriver curDriver = AvailableDrivers
                                                        .Where(d => (d.DriverCardID == _extendedConfig.AssignedDriver))
                                                        .FirstOrDefault();

                        AssignedDriver = curDriver;

                        if (curDriver != null)
                        {
                            // Setting AssignedDriver may already have filled ValidFrom with the
                            // current time. These lines then overwrite both dates with the stored
                            // values, which may be null.
                            AssignedDriverValidFrom = _extendedConfig.AssignedDriverValidFrom;
                            AssignedDriverValidTo = _extendedConfig.AssignedDriverValidTo;
                        }
                        else
                        {
                            AssignedDriverValidFrom = null;
                            AssignedDriverValidTo = null;

                            AssignedDriverIndex = 0;
                        }

                        VehicleType = _extendedConfig.VehicleType;
                        // This goes through the private property, so the stored bytes are decoded
                        // into VehicleImage.
                        vehicleImageData = _extendedConfig.VehicleImageData;
                    }
                    else
                    {
                        AssignedDriver = null;
                        AssignedDriverValidFrom = null;
                        AssignedDriverValidTo = null;

                        VehicleType = WatchedDeviceVehicleType.Auto;
                        VehicleImage = null;
                    }

                    // Raised even when the same instance is assigned again, as onViewClosed does
                    // after editing it in place, so bindings refresh.
                    CallPropertyChanged("ExtendedConfig");
                }
            }
        }

        /// <summary>
        /// Created on first access and then kept as the same instance, so views bound to it see
        /// Clear and Add as collection changes instead of a replacement.
        /// </summary>
        public ObservableCollection<RidesBookDriver> AvailableDrivers
        {
            get
            {
                lock (syncObj)
                {
                    if (_availableDrivers == null)
                    {
                        _availableDrivers = new ObservableCollection<RidesBookDriver>();
                    }
                    return _availableDrivers;
                }
            }
        }

        /// <summary>
        /// Unlike the other properties, it is not locked, and it raises PropertyChanged on every
        /// set, even if the value is unchanged.
        /// </summary>
        public int AssignedDriverIndex
        {
            get { return assignedDriverIndex; }
            set
            {
                assignedDriverIndex = value;

                CallPropertyChanged("AssignedDriverIndex");
            }
        }

        /// <summary>
        /// Accepts only null or an instance that is in AvailableDrivers. Any other value is
        /// ignored, but PropertyChanged is still raised so the view reads back the current driver.
        /// </summary>
        public RidesBookDriver AssignedDriver
        {
            get
            {
                lock (syncObj)
                {
                    return _assignedDriver;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _assignedDriver)
                    {
                        if (AvailableDrivers.Where(d => d == value).Count() > 0 || value == null)
                        {
                            _assignedDriver = value;
                        }

                        // Choosing a driver with no start date fills in the current time, which
                        // keeps CanCloseOk from blocking only because of a missing date.
                        if (_assignedDriver != null)
                        {
                            if (AssignedDriverValidFrom == null)
                            {
                                AssignedDriverValidFrom = DateTime.Now;
                            }
                        }
                    }

                    CallPropertyChanged("AssignedDriver");
                }
            }
        }

        public DateTime? AssignedDriverValidFrom
        {
            get
            {
                lock (syncObj)
                {
                    return _assignedDriverValidFrom;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _assignedDriverValidFrom)
                    {
                        _assignedDriverValidFrom = value;
                        CallPropertyChanged("AssignedDriverValidFrom");
                    }
                }
            }
        }

        public DateTime? AssignedDriverValidTo
        {
            get
            {
                lock (syncObj)
                {
                    return _assignedDriverValidTo;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _assignedDriverValidTo)
                    {
                        _assignedDriverValidTo = value;
                        CallPropertyChanged("AssignedDriverValidTo");
                    }
                }
            }
        }

        public WatchedDeviceVehicleType VehicleType
        {
            get
            {
                lock (syncObj)
                {
                    return _vehicleType;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _vehicleType)
                    {
                        _vehicleType = value;
                        CallPropertyChanged("VehicleType");
                    }
                }
            }
        }

        /// <summary>
        /// The decoded image object produced by imageTools. It can only be set here, normally
        /// through vehicleImageData.
        /// </summary>
        public object VehicleImage
        {
            get
            {
                lock (syncObj)
                {
                    return _vehicleImage;
                }
            }

            private set
            {
                lock (syncObj)
                {
                    if (value != _vehicleImage)
                    {
                        _vehicleImage = value;
                        CallPropertyChanged("VehicleImage");
                    }
                }
            }
        }

        /// <summary>
        /// Gates CanCloseOk and CanLoadVehicleImage. It is true from construction until the driver
        /// reply has been handled.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                lock (syncObj)
                {
                    return _isBusy;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _isBusy)
                    {
                        _isBusy = value;
                        CallPropertyChanged("IsBusy");
                    }
                }
            }
        }

        #region Commands

        #region LoadVehicleImageCommand

        /// <summary>
        /// Created on first access. It binds LoadVehicleImage to the busy check.
        /// </summary>
        public RelayCommand LoadVehicleImageCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_loadVehicleImageCommand == null)
                    {
                        _loadVehicleImageCommand = new RelayCommand(LoadVehicleImage, CanLoadVehicleImage);
                    }
                    return _loadVehicleImageCommand;
                }
            }
        }

        #endregion LoadVehicleImageCommand


        #region ClearVehicleImageCommand

        /// <summary>
        /// Created on first access. Clearing is always allowed.
        /// </summary>
        public RelayCommand ClearVehicleImageCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_clearVehicleImageCommand == null)
                    {
                        _clearVehicleImageCommand = new RelayCommand(ClearVehicleImage, CanClearVehicleImage);
                    }
                    return _clearVehicleImageCommand;
                }
            }
        }

        #endregion ClearVehicleImageCommand

        /// <summary>
        /// Explicit interface implementations that forward the dialog commands and close event to
        /// the base class members.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }
        
        event Action<IEditDeviceExtendedConfigViewModel, MessageBoxResult> IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>.OnViewClosed
        {
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }
       
        #endregion Commands

        #endregion Public


        #region Protected

        /// <summary>
        /// Supplies a new configuration object when OK is pressed and none was set. Derived classes
        /// decide its concrete type.
        /// </summary>
        public abstract WatchedDeviceExtendedConfig CreateExtendedConfig();

        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        /// <summary>
        /// OK is refused while the driver list is loading, and when a driver is assigned without a
        /// start date. An end date is never required.
        /// </summary>
        protected override bool CanCloseOk(object extParam)
        {           
            if (IsBusy)
            {
                return false;
            }
          
            if (AssignedDriver != null)
            {
                if (AssignedDriverValidFrom == null)
                {
                    return false;
                }
            }
                       
            return true;
        }
        
        #endregion Protected


        #region Private

        
        #region LoadVehicleImageCommand

        /// <summary>
        /// Lets the user pick one image file and reads it fully into memory. It then stores the
        /// bytes that imageTools returns after decoding them and checking them against the 600 by
        /// 600 pixel limit.
        /// </summary>
        private void LoadVehicleImage(object  extParam)
        {
            if (CanLoadVehicleImage(extParam))
            {
                IOpenFileDialog fileDialog = clientGuiServices.OpenFileDialog;

                fileDialog.Filter = Resources.Catalog.FileFilter_Images;
                fileDialog.FilterIndex = 1;
                fileDialog.Multiselect = false;

                Nullable<bool> fileDialogResult = fileDialog.ShowDialog();
                // Only a true dialog result proceeds; false or null means the user cancelled.
                if (fileDialogResult.GetValueOrDefault() && fileDialogResult.HasValue)
                {
                    FileStream fileStream = fileDialog.File.OpenRead();

                    // The buffer is sized from the stream length. A single Read must fill it
                    // completely, otherwise a read-problem message is shown and the image is left
                    // unchanged.
                    byte[] initData = new byte[fileStream.Length];

                    if (fileStream.Read(initData, 0, initData.Length) == initData.Length)
                    {  
                        try
                        {                  
                            // Any exception from decoding or the size check shows a load error and
                            // leaves the previous image in place.
                            vehicleImageData = imageTools.CheckSizeAndGetImageData
                                (
                                   imageTools.BitmapImageFromRawData(initData),
                                   new Size(VEHICLE_IMAGE_SIZE_WIDTH_LIMIT_PX, VEHICLE_IMAGE_SIZE_HEIGHT_LIMIT_PX)
                                );
                        }
                        catch
                        {
                            clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ErrorLoadDeviceImage);
                        }
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ProblemReadDeviceImage);
                    }
                }
            }
        }

        private bool CanLoadVehicleImage(object extParam)
        {
            if (IsBusy)
            {
                return false;
            }

            return true;
        }

        #endregion LoadVehicleImageCommand


        #region ClearVehicleImageCommand
        
        private void ClearVehicleImage(object extParam)
        {
            if (CanClearVehicleImage(extParam))
            {
                // Clears both the bytes and the displayed image. The configuration itself changes
                // only when the dialog is closed with OK.
                vehicleImageData = null;
            }
        }

        private bool CanClearVehicleImage(object extParam)
        {
            return true;
        }

        #endregion ClearVehicleImageCommand

        #endregion Private


        #region Event raising


        /// <summary>
        /// Only OK writes back. Cancel leaves ExtendedConfig untouched, although image changes made
        /// in the dialog remain in vehicleImageData.
        /// </summary>
        private void onViewClosed(IEditDeviceExtendedConfigViewModel extVM, MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.OK)
            {
                WatchedDeviceExtendedConfig newExtendedConfig;

                // An existing configuration is edited in place rather than copied, so other
                // holders of that instance see the new values too.
                newExtendedConfig = ExtendedConfig;
                if (newExtendedConfig == null)
                {
                    newExtendedConfig = CreateExtendedConfig();
                }
                // With no driver assigned, the card ID and both dates are cleared together, so a
                // stale validity window is not kept.
                if (AssignedDriver != null)
                {
                    newExtendedConfig.AssignedDriver = AssignedDriver.DriverCardID;
                    newExtendedConfig.AssignedDriverValidFrom = AssignedDriverValidFrom;
                    newExtendedConfig.AssignedDriverValidTo = AssignedDriverValidTo;
                }
                else
                {
                    newExtendedConfig.AssignedDriver = null;
                    newExtendedConfig.AssignedDriverValidFrom = null;
                    newExtendedConfig.AssignedDriverValidTo = null;
                }
                newExtendedConfig.VehicleImageData = vehicleImageData;
                newExtendedConfig.VehicleType = VehicleType;

                // Re-assigning runs the setter, which re-syncs the editable properties from the
                // saved values and raises PropertyChanged.
                ExtendedConfig = newExtendedConfig;
            }
        }

        #endregion Event raising
    }
}
