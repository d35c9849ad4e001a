using Autofac;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using DanielVaughan.Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Browser;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.ServiceModel.PollingDuplex;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Singleton class with singleton instances of the IWebServices...
    /// </summary>
    /// <since>2013-06-25</since>
    public class ClientViewModelServices : IClientViewModelServices, IUserInactivityTimeoutProcessor, IUserInactivityConfigurationProvider, ICheckInjectedDependencies, IDisposable
    {

        #region Const & Enums

        /// <summary>
        /// Logout timeout in seconds: 600 s is 10 minutes.
        /// </summary>
        public const int USER_INACTIVITY_TIMEOUT_S = 600;

        #region Const & Enums -------------------------------

        #endregion


        #endregion

        #region Events

        #region Events --------------------------------------

        #region ClassWide._________________________________

        /// <summary>
        /// syncObj guards the device list, the server references and the mode and login settings.
        /// It is also held while devices are raised, so handlers run inside it.
        /// </summary>
        private object syncObj;

        /// <summary>
        /// Informs about changes of the watched devices list.
        /// </summary>
        public event NotifyCollectionChangedEventHandler OnWatchedDevicesListChange { add { lock (syncObj) { watchedDevicesList.CollectionChanged += value; } } remove { lock (syncObj) { watchedDevicesList.CollectionChanged -= value; } } }

        /// <summary>
        /// Lock for onWatchedDeviceChanged
        /// </summary>
        /// <since>2013-06-25</since>
        private object onWatchedDeviceChangedLock;

        /// <summary>
        /// Collects WatchedDevices while they are being changed on the client appliation next to the Server (through the Web Serivces)
        /// </summary>
        public event Action<WatchedDevice> OnWatchedDeviceChanged { add { lock (onWatchedDeviceChangedLock) { onWatchedDeviceChanged += value; } } remove { lock (onWatchedDeviceChangedLock) { onWatchedDeviceChanged -= value; } } }
        private event Action<WatchedDevice> onWatchedDeviceChanged;


        /// <summary>
        /// Lock for onNewWatchedDeviceRxEventReceivedLock
        /// </summary>
        /// <since>2013-06-25</since>
        private object onNewWatchedDeviceRxEventReceivedLock;

        /// <summary>
        /// Processes events added to WatchedDevices that are running on the client applications. Receives the WatchedDevices because it is the only one who knows which devices are currently being watched!
        /// </summary>
        public event Action<WatchedDevice, WatchedDeviceRxEvent> OnNewWatchedDeviceRxEventReceived { add { lock (onNewWatchedDeviceRxEventReceivedLock) { onNewWatchedDeviceRxEventReceived += value; } } remove { lock (onNewWatchedDeviceRxEventReceivedLock) { onNewWatchedDeviceRxEventReceived -= value; } } }
        private event Action<WatchedDevice, WatchedDeviceRxEvent> onNewWatchedDeviceRxEventReceived;


        /// <summary>
        /// Lock for the onCurrentUserChangedLock
        /// </summary>
        /// <since>2013-07-25</since>
        private object onCurrentUserChangedLock;

        /// <summary>
        /// Informs views and their corresponding viewmodels, that the current user has been updated.
        /// Happens i.e. when the user changes his GUI settings.
        /// </summary>
        /// <since>2013-06-25</since>
        public event Action<WebUser> OnCurrentUserChanged  { add { lock(onCurrentUserChangedLock) { onCurrentUserChanged += value; } } remove { lock (onCurrentUserChangedLock) { onCurrentUserChanged -= value; } } }
        private event Action<WebUser> onCurrentUserChanged;


        #endregion

        #endregion

        #endregion


        #region Members

        #region ClassWide._________________________________

        #region IoC

        /// <summary>
        /// IoC Container
        /// </summary>
        /// <since>2013-06-25</since>
        private IContainer iocContainer;

        #endregion

        private ILog log;

        private ISilverlightCurrentAppServices currentAppServices;

        private ISilViewModelGuiServices clientGuiServices;

        private ObservableCollection<WatchedDevice> watchedDevicesList;
            
        /// <summary>
        /// Members that are base for WEAK EVENTS (automatic "unboxing" of delegates)
        /// </summary>
        /// <since>2013-06-25</since>

        //References needed to keep the objects alive & references -----------------
        private EventHandler<DeviceChangedReceivedEventArgs> deviceChangedReceivedCallbackReference;
        /// <summary>
        /// Each callback delegate is kept in a strong field next to its weak wrapper. Without the
        /// strong reference, the wrapper's target could be collected and pushes would stop
        /// arriving.
        /// </summary>
        private WeakReferenceEventHandler<DeviceChangedReceivedEventArgs> deviceChangedReceivedWeakEventHandler;

        private EventHandler<LoginCompletedEventArgs> loginCompletedReference;
        private WeakReferenceEventHandler<LoginCompletedEventArgs> loginCompletedWeakEventhandler;

        private EventHandler<NewWatchedDeviceRxEventReceivedEventArgs> newWatchedDeviceRxEventReceivedCallbackReference;
        private WeakReferenceEventHandler<NewWatchedDeviceRxEventReceivedEventArgs> newWatchedDeviceRxEventReceivedWeakEventHandler;

        private EventHandler<WebUserChangedReceivedEventArgs> webUserChangedReceivedCallbackReference;
        private WeakReferenceEventHandler<WebUserChangedReceivedEventArgs> webUserChangedReceivedWeakEventHandler;

        private EventHandler<LogoutCompletedEventArgs> forceLogoutCompletedCallbackReference;
        private WeakReferenceEventHandler<LogoutCompletedEventArgs> onForceLogoutCompletedWeakEventHandler;

        private Action<object> beforeLoginCallbackReference;
        private WeakReferenceEvent<object> beforeLoginWeakEventHandler;

       // -----------------------------------------------------------------------------------

        private IServerServices _server;

        private IServerFreeServices _serverFree;
        
        private IDriversConfigProvider _driversConfig;
        private ILocalStorageSettingsProvider _localStorage;


        private ClientModes? _clientMode;

        private IWatchedDeviceExtendedConfigProvider _watchedDeviceExtendedConfigProvider;

        private LoginModes? _loginMode;

        private string _initialUserName;

        private string _initialUserPassword;

        private bool _initialAutoLogin;

        private bool _oobEnabled;

        private bool alreadyDisposed;

        #endregion

        #endregion

        #region Properties

        #region ClassWide._________________________________

        /// <summary>
        /// General Web Services Object
        /// </summary>
        /// <since>2013-06-25</since>
        public IServerServices Server
        {
            get
            {

                lock (syncObj)
                {
                    return _server;
                }

            }
            private set
            {
                lock (syncObj)
                {
                    _server = value;
                }
            }
        }

        /// <summary>
        /// "Free" (not needing user to be logged in) Web Services Object.
        /// Only for establishing the user logon proces.
        /// </summary>
        /// <since>2013-06-25</since>
        public IServerFreeServices ServerFree
        {
            get
            {
                lock (syncObj)
                {
                    return _serverFree;
                }
            }

            private set
            {
                lock (syncObj)
                {
                    _serverFree = value;
                }
            }

        }

        /// <summary>
        /// <para>Returns an Array loaded with items in the watchedDevicesList.</para>
        /// <para>This method has been given to the View Model in order to provide him always with deep-copy
        /// of the original WatchedDevice list. This way the View Model has full control of its own object lifetime and can safely change propertis
        /// of the devices i.e. while displaying a device on the map, without changing other instances of the same device object.</para>
        /// </summary>
        /// <returns></returns>
        public WatchedDevice[] GetDevices()
        {
            lock (syncObj)
            {
                // The array is a new array, but it holds the same device references as the list,
                // so changes made to its items are visible in the list.
                WatchedDevice[] result = new WatchedDevice[watchedDevicesList.Count];
                watchedDevicesList.CopyTo(result, 0);

                return result;
            }
        }

        /// <summary>
        /// <para>Returns a copy of the sought WatchedDevice.</para>
        /// <para>This method has been given to the View Model in order to provide him always a copy
        /// of the original WatchedDevice list. This way the View Model has full control of its own object lifetime and can safely change propertis
        /// of the devices i.e. while displaying a device on the map, without changing other instances of the same device object.</para>
        /// </summary>
        /// <returns></returns>
        public WatchedDevice GetDevice(Guid extDeviceID)
        {
            lock (syncObj)
            {
                // Returns the list's own instance, or null if no device has the given id.
                return (from d in watchedDevicesList where d.ID == extDeviceID select d).FirstOrDefault();
            }
        }


        public IDriversConfigProvider DriversConfig
        {
            get
            {
                lock (syncObj)
                {
                    // DriversConfig is resolved lazily on first use and cached. The check and the
                    // resolve both run under syncObj so only one instance is stored.
                    if (_driversConfig == null)
                    {
                        _driversConfig = iocContainer.Resolve<IDriversConfigProvider>();
                    }

                    return _driversConfig;
                }
            }
        }

        public ILocalStorageSettingsProvider LocalStorage
        {
            get
            {
                lock (syncObj)
                {
                    if (_localStorage == null)
                    {
                        _localStorage = iocContainer.Resolve<ILocalStorageSettingsProvider>();
                    }

                    return _localStorage;
                }
            }
        }

        /// <summary>
        /// Holds the Flag that indicates, in which mode the client should operate.
        /// Flag is set during bootstrapper creation in the viewmodel application layer (i.e. MILAVIK ViewModel)
        /// </summary>
        /// <since>2013-08-31</since>
        /// <value>Value of the ClientMode enum.</value>
        /// 
        public virtual ClientModes ClientMode { get { lock (syncObj) { return (_clientMode.HasValue ? _clientMode.Value : ClientModes.WEB); } } set { lock (syncObj) { if (!_clientMode.HasValue) { _clientMode = value; } } } }


        /// <summary>
        /// The config provider is needed when creating new watched devices.
        /// </summary>
        /// <since>2013-08-12</since>
        /// <value>An object of type IWatchedDeviceExtendedConfigProvider</value>
        public IWatchedDeviceExtendedConfigProvider WatchedDeviceExtendedConfigProvider
        {
            get
            {
                lock (syncObj)
                {
                    return _watchedDeviceExtendedConfigProvider;
                }
            }

            set
            {
                lock (syncObj)
                {
                    _watchedDeviceExtendedConfigProvider = value;
                }
            }

        }

        /// <summary>
        /// <para>Holds the flag for which mode to run with. This flag is used to i.e. potential time raser protection. In Kiosk and Demo modes time raser protection is disabled!</para>
        /// <para>Flag is set during bootstrapper creation in the viewmodel application layer (i.e. MILAVIK ViewModel)</para>
        /// </summary>
        /// <since>2013-08-31</since>
        public virtual LoginModes LoginMode { get { lock (syncObj) { return (_loginMode.HasValue ? _loginMode.Value : LoginModes.STANDARD); } } set { lock (syncObj) { if (!_loginMode.HasValue) { _loginMode = value; } } } }

        /// <summary>
        /// The user name to be filled in into username box.
        /// </summary>
        /// <since>2013-08-17</since>
        /// <value>string</value>
        public virtual string InitialUserName { get { lock (syncObj) { if (_initialUserName == null) { _initialUserName = string.Empty; } return _initialUserName; } }  set { lock (syncObj) { _initialUserName = value; } } }

        /// <summary>
        /// The user password to be filled in into password box.
        /// </summary>
        /// <since>2013-08-17</since>
        /// <value>string</value>
        public virtual string InitialUserPassword { get { lock (syncObj) { if (_initialUserPassword == null) { _initialUserPassword = string.Empty; } return _initialUserPassword; } }  set { lock (syncObj) { _initialUserPassword = value; } } }

        /// <summary>
        /// Shall the login by carried out automatically after the viewmodel after the View and its corresponding ViewModel has been constructed.
        /// </summary>
        /// <since>2013-08-17</since>
        /// <value>bool</value>
        public virtual bool InitialAutoLogin { get { lock (syncObj) { return _initialAutoLogin; } } set { lock (syncObj) { _initialAutoLogin = value; } } }


        /// <summary>
        /// Are the OOB features such as CheckAndDownloadUpdateAsync, SaveFilesAsync, SettingsLocal i.e  enabled
        /// </summary>
        /// <since>2013-08-17</since>
        /// <value>bool</value>
        public virtual bool OOBEnabled { get { lock (syncObj) { return _oobEnabled; } } set { lock (syncObj) { _oobEnabled = value; } } }


        public IExternalWebBrowser ExternalWebBrowser
        {
            get
            {
                // ExternalWebBrowser is resolved from the container on every read and is not
                // cached.
                return  iocContainer.Resolve<IExternalWebBrowser>();
            }
        }
        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// ClientViewModelServices Constructor
        /// </summary>
        /// <since>2013-06-25</since>
        public ClientViewModelServices(IContainer extIoCContainer,
                                       ILog extLog,
                                       ISilverlightCurrentAppServices extCurrentAppServices,
                                       ISilViewModelGuiServices extClientGuiServices)
        {
            syncObj = new object();

            //Lock objects for events
            onWatchedDeviceChangedLock = new object();
            onNewWatchedDeviceRxEventReceivedLock = new object();
            onCurrentUserChangedLock = new object();

            // The event locks are created before the argument checks so that a throwing
            // constructor leaves no null lock fields behind. The checks run before any service is
            // resolved.
            if (extIoCContainer == null)
            {
                throw new ArgumentNullException("extIoCContainer");
            }

            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }

            if (extCurrentAppServices == null)
            {
                throw new ArgumentNullException("extCurrentAppServices");
            }

            if (extClientGuiServices == null)
            {
                throw new ArgumentNullException("extClientGuiServices");
            }
            
            iocContainer = extIoCContainer;
            log = extLog;
            currentAppServices = extCurrentAppServices;
            clientGuiServices = extClientGuiServices;
            

            watchedDevicesList = new ObservableCollection<WatchedDevice>();


            // Server must be resolved before any subscription below, since every weak handler
            // attaches to it.
            Server = iocContainer.Resolve<IServerServices>();
            ServerFree = iocContainer.Resolve<IServerFreeServices>();

            #region LoginCompleted --- WEAK EVENT (Listener)
            //Referencing to keep alive
            //weakEventListener State membsers
            loginCompletedReference = new EventHandler<LoginCompletedEventArgs>(loginCompleted);
            //weakEventListener pattern implementation - the WeakEventHandler uses weak ReferenceState property of
            loginCompletedWeakEventhandler = new WeakReferenceEventHandler<LoginCompletedEventArgs>(loginCompletedReference);
            
            Server.LoginCompleted += loginCompletedWeakEventhandler.EventHandler;
            #endregion



            #region DeviceChangedReceived --- WEAK EVENT (Listener)
            //Referencing to keep alive
            //weakEventListener State membsers
            deviceChangedReceivedCallbackReference = new EventHandler<DeviceChangedReceivedEventArgs>(DeviceChangedReceivedCallback);
            //weakEventListener pattern implementation - the WeakEventHandler uses weak ReferenceState property of
            deviceChangedReceivedWeakEventHandler = new WeakReferenceEventHandler<DeviceChangedReceivedEventArgs>(deviceChangedReceivedCallbackReference);
            Server.DeviceChangedReceived += deviceChangedReceivedWeakEventHandler.EventHandler;
            #endregion


            #region NewWatchedDeviceRxEventReceived --- WEAK EVENT (Listener)
            //Referencing to keep alive
            //weakEventListener State membsers
            newWatchedDeviceRxEventReceivedCallbackReference = new EventHandler<NewWatchedDeviceRxEventReceivedEventArgs>(NewWatchedDeviceRxEventReceivedCallback);
            //weakEventListener pattern implementation - the WeakEventHandler uses weak ReferenceState property of
            newWatchedDeviceRxEventReceivedWeakEventHandler = new WeakReferenceEventHandler<NewWatchedDeviceRxEventReceivedEventArgs>(newWatchedDeviceRxEventReceivedCallbackReference);
            Server.NewWatchedDeviceRxEventReceived += newWatchedDeviceRxEventReceivedWeakEventHandler.EventHandler;
            #endregion


            #region WebUserChangedReceived --- WEAK EVENT (Listener)
            //Referencing to keep alive
            //weakEventListener State membsers
            webUserChangedReceivedCallbackReference = new EventHandler<WebUserChangedReceivedEventArgs>(WebUserChangedReceivedCallback);
            //weakEventListener pattern implementation - the WeakEventHandler uses weak ReferenceState property of
            webUserChangedReceivedWeakEventHandler = new WeakReferenceEventHandler<WebUserChangedReceivedEventArgs>(webUserChangedReceivedCallbackReference);
            Server.WebUserChangedReceived += webUserChangedReceivedWeakEventHandler.EventHandler;
            #endregion

            #region ForceLogOutCompleted --- WEAK EVENT (Listener)
            //Referencing to keep alive
            //weakEventListener State membsers
            forceLogoutCompletedCallbackReference = new EventHandler<LogoutCompletedEventArgs>(ForceLogoutCompletedCallback);
            //weakEventListener pattern implementation - the WeakEventHandler uses weak ReferenceState property of
            onForceLogoutCompletedWeakEventHandler = new WeakReferenceEventHandler<LogoutCompletedEventArgs>(forceLogoutCompletedCallbackReference);
            #endregion

            #region BeforeLogin --- WEAK EVENT (Listener)
            //Referencing to keep alive
            //weakEventListener State membsers
            beforeLoginCallbackReference = new Action<object>(BeforeLoginCallback);
            //weakEventListener pattern implementation - the WeakEventHandler uses weak ReferenceState property of
            beforeLoginWeakEventHandler = new WeakReferenceEvent<object>(beforeLoginCallbackReference);
            Server.BeforeLogin += beforeLoginWeakEventHandler.Event;
            #endregion
        }

        #endregion

        #region Deconstructor

        ~ClientViewModelServices()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // redability and maintainability.
            Dispose(false);
        }

        #endregion

        #region Events (Handlers) & Callbacks

        #region ClassWide._________________________________

        #region DeviceChangedReceived --- Handling


        /// <summary>
        /// Informs the subscribers that a watched device has been added or changed.
        /// </summary>
        /// <param name="extWatchedDevice"></param>
        /// 
        private void RaiseOnWatchedDeviceChanged(WatchedDevice extWatchedDevice)
        {
            try
            {
                if (extWatchedDevice != null)
                {
                    lock (onWatchedDeviceChangedLock)
                    {
                        // The handler is invoked while its lock is held. A subscriber that blocks,
                        // or that waits on another thread trying to add or remove a handler,
                        // stalls every raise. Exceptions from handlers are logged and swallowed,
                        // so one failing subscriber can stop later subscribers from running.
                        var handler = onWatchedDeviceChanged;
                        if (handler != null)
                        {
                            onWatchedDeviceChanged(extWatchedDevice);
                        }
                    }
                }
                else
                {
                    log.Error("RaiseOnWatchedDeviceChanged extWatchedDevice is null");
                }
            }
            catch (Exception ex)
            {
                log.Error("RaiseOnWatchedDeviceChanged EXCEPTION", ex);
            }

        }   

        private void RaiseOnNewWatchedDeviceRxEventReceived(WatchedDevice extDevice, WatchedDeviceRxEvent extRxEvent)
        {
            try
            {
                if (extDevice != null)
                {
                    lock (onNewWatchedDeviceRxEventReceivedLock)
                    {
                        var handler = onNewWatchedDeviceRxEventReceived;
                        if (handler != null)
                        {
                            onNewWatchedDeviceRxEventReceived(extDevice, extRxEvent);
                        }
                    }
                }
                else
                {
                    log.Error("RaiseOnNewWatchedDeviceRxEventReceived extDevice is null");
                }
            }
            catch (Exception ex)
            {
                log.Error("RaiseOnNewWatchedDeviceRxEventReceived EXCEPTION", ex);
            }
        }


        private void RaiseOnCurrentUserChanged(WebUser extUser)
        {
            try
            {
                if (extUser != null)
                {
                    lock (onCurrentUserChangedLock)
                    {
                        var handler = onCurrentUserChanged;
                        if (handler != null)
                        {
                            onCurrentUserChanged(extUser);
                        }
                    }
                }
                else
                {
                    log.Error("RaiseOnCurrentUserChanged extUser is null");
                }
            }
            catch (Exception ex)
            {
                log.Error("RaiseOnCurrentUserChanged EXCEPTION", ex);
            }
        }

        /// <summary>
        /// Keeps the first and last characters and replaces each character in between with '?'.
        /// Example: "AB123C" becomes "A????C". A single character "X" comes back as "XX" because it
        /// is both first and last. Null or empty input gives "?".
        /// </summary>
        private static string MakeDemoRegNo(string extOriginalRegNo)
        {
            StringBuilder deviceRegNoBuilder = new StringBuilder((extOriginalRegNo != null ? extOriginalRegNo.Length : 1));

            if (extOriginalRegNo != null && extOriginalRegNo.Length > 0)
            {
                deviceRegNoBuilder.Append(extOriginalRegNo[0]);

                for (int i = 1; i < extOriginalRegNo.Length - 1; i++)
                {
                    deviceRegNoBuilder.Append("?");
                }

                deviceRegNoBuilder.Append(extOriginalRegNo[extOriginalRegNo.Length - 1]);
            }
            else
            {
                deviceRegNoBuilder.Append("?");
            }

            return deviceRegNoBuilder.ToString();
        }




        /// <summary>
        /// Synchs a device change that came from one of the connected clients.
        /// New ones get added, changed will get replaced.
        /// </summary>
        /// <param name="extWatchedDevice"></param>
        /// <since>2013-08-03</since>
        private void ProcessWatchedDeviceChanged(WatchedDevice extWatchedDevice)
        {
            int itemIndex = -1;

            try
            {
                lock (syncObj)
                {

                    // For demo users the device id is blanked and the registration number masked
                    // before the device enters the list or reaches any subscriber. This happens
                    // for every update, because each push brings the real values again.
                    if (Server.CurrentUser != null && Server.CurrentUser.IsDemo)
                    {
                        extWatchedDevice.Config.ID = Guid.Empty;
                        extWatchedDevice.Config.RegNo = MakeDemoRegNo(extWatchedDevice.Config.RegNo);
                    }

                    // IndexOf relies on WatchedDevice equality, so which device gets replaced
                    // depends on how that type defines Equals. A match replaces the entry in
                    // place; otherwise the device is appended. Either way, subscribers are
                    // notified with the incoming instance.
                    itemIndex = watchedDevicesList.IndexOf(extWatchedDevice);

                    if (itemIndex >= 0)
                    {
                        watchedDevicesList[itemIndex] = extWatchedDevice;
                        log.DebugFormat("ProcessWatchedDeviceChanged - already existing device: {0} actualized", extWatchedDevice.ID);
                    }
                    else
                    {
                        watchedDevicesList.Add(extWatchedDevice);
                        log.DebugFormat("ProcessWatchedDeviceChanged - new device: {0} added", extWatchedDevice.ID);
                    }

                    RaiseOnWatchedDeviceChanged(extWatchedDevice);
                }
            }
            catch (Exception ex)
            {
                log.Error("ProcessWatchedDeviceChanged EXCEPTION", ex);
            }
        }

        /// <summary>
        /// Called each time, the server reports a changed device.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Event Arguments of Type DeviceChangedReceivedEventArgs</param>
        /// <since>2013-06-25</since>
        private void DeviceChangedReceivedCallback(object sender, DeviceChangedReceivedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    if (e.Cancelled == false)
                    {
                        WatchedDevice extDevice = null;

                        if (e.extWatchedDevice != null)
                        {
                            extDevice = e.extWatchedDevice;
                        }
                        else
                        {
                            log.Error("DeviceChangedReceivedCallback() extWatchedDevice is null");
                            return;
                        }

                        ProcessWatchedDeviceChanged(extDevice);

                    }
                    else
                    {
                        log.DebugFormat("DeviceChangedReceivedCallback() call canceled");
                    }

                }
                else
                {
                    log.Error("DeviceChangedReceivedCallback returned ERROR", e.Error);
                }
            }
            catch (Exception ex)
            {
                log.Error("DeviceChangedReceivedCallback EXCEPTION", ex);
                throw ex;
            }

        }

        #endregion

        #region LoginCompleted --- Handling

        private void loginCompleted(object sender, LoginCompletedEventArgs e)
        {
            try
            {
                // Reinitialization runs only after a login that succeeded, was not cancelled, and
                // produced a current user.
                if (e.Error == null && (e.Cancelled == false) && Server.CurrentUser != null)
                {
                    IEnumerable<IReinitializable> reinitializables = iocContainer.Resolve<IEnumerable<IReinitializable>>();
                    if (reinitializables != null)
                    {
                        foreach (IReinitializable reinitializable in reinitializables)
                        {
                            log.DebugFormat("IReinitializable.Reinitialize() called for: {0}", reinitializable.GetType().FullName);
                            reinitializable.Reinitialize();
                        }
                    }



                    #region Demo Device Create new IDs and change the RegNos so no routes can be calculated
                    // Devices already in the list before a demo login carry real values, so they
                    // are masked here and announced again. This runs after the IReinitializable
                    // components have been reinitialized.
                    if (Server.CurrentUser.IsDemo)
                    {
                        lock (syncObj)
                        {
                            foreach (WatchedDevice device in watchedDevicesList)
                            {
                                device.Config.ID = Guid.Empty;
                                device.Config.RegNo = MakeDemoRegNo(device.Config.RegNo);

                                RaiseOnWatchedDeviceChanged(device);
                            }
                        }
                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                log.Error("loginCompleted EXCEPTION", ex);
            }

        }

        #endregion

        #region NewWatchedDeviceRxEvenReceived --- Handling

        private void NewWatchedDeviceRxEventReceivedCallback(object sender, NewWatchedDeviceRxEventReceivedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    if (e.Cancelled == false)
                    {
                        WatchedDevice extDevice = e.extWatchedDevice;
                        WatchedDeviceRxEvent extRxEvent = e.extRxEvent;

                        if (extDevice != null)
                        {
                            ProcessNewWatchedDeviceRxEventReceived(extDevice, extRxEvent);
                        }
                        else
                        {
                            log.Error("NewWatchedDeviceRxEventReceivedCallback() extWatchedDevice is null");
                            return;
                        }

                    }
                    else
                    {
                        log.DebugFormat("NewWatchedDeviceRxEventReceivedCallback() call canceled");
                    }

                }
                else
                {
                    log.Error("NewWatchedDeviceRxEventReceivedCallback returned ERROR", e.Error);
                }
            }
            catch (Exception ex)
            {
                log.Error("NewWatchedDeviceRxEventReceivedCallback EXCEPTION", ex);
                throw ex;
            }

        }

        /// <summary>
        /// <para>Processes New Events on watched Devices. </para>
        /// <para>This needs to be done, since the web services is not connected to a real server database (like RMS in the old times).</para>
        /// </summary>
        /// <param name="extDevice"></param>
        /// <param name="extRxEvent"></param>
        /// <since>2013-08-03</since>
        private void ProcessNewWatchedDeviceRxEventReceived(WatchedDevice extDevice, WatchedDeviceRxEvent extRxEvent)
        {
            try
            {
                lock (syncObj)
                {
                    // The device is stored (and masked, for demo users) before the Rx event is
                    // raised. Handlers therefore find the list already updated. syncObj is
                    // re-entered by ProcessWatchedDeviceChanged, which works because Monitor locks
                    // are reentrant.
                    ProcessWatchedDeviceChanged(extDevice);
                    RaiseOnNewWatchedDeviceRxEventReceived(extDevice, extRxEvent);                   
                }
            }
            catch (Exception ex)
            {
                log.Error("ProcessNewWatchedDeviceRxEventReceived EXCEPTION", ex);
            }
        }

        #endregion

        #region WebUserChangedReceived --- Handling


        private void WebUserChangedReceivedCallback(object sender, WebUserChangedReceivedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    if (e.Cancelled == false)
                    {
                        WebUser extUser = e.extUser;

                        if (extUser != null)
                        {
                            ProcessWebUserChangedReceived(extUser);
                        }
                        else
                        {
                            log.Error("WebUserChangedReceivedCallback() extUser is null");
                            return;
                        }

                    }
                    else
                    {
                        log.DebugFormat("WebUserChangedReceivedCallback() call canceled");
                    }

                }
                else
                {
                    log.Error("WebUserChangedReceivedCallback returned ERROR", e.Error);
                }
            }
            catch (Exception ex)
            {
                log.Error("WebUserChangedReceivedCallback EXCEPTION", ex);
                throw ex;
            }

        }

        #endregion


        #region LogoutCompleted --- Handling

        /// <summary>
        /// This callback is used to hadle cases where the user gets sent off automatically because the server ended the user sesstion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ForceLogoutCompletedCallback(object sender, LogoutCompletedEventArgs e)
        {

            // Push and logout callbacks can arrive off the UI thread. The call re-posts itself to
            // the dispatcher, and only the UI-thread run detaches the handler and reloads. If
            // BeginInvoke fails, the logout reload is silently dropped.
            IUIDispatcher uiDispatcher = iocContainer.Resolve<IUIDispatcher>();

            if (!uiDispatcher.CheckAccess())
            {
                try
                {
                    uiDispatcher.BeginInvoke(new Action<object, LogoutCompletedEventArgs>(ForceLogoutCompletedCallback), new object[] { sender, e });
                }
                catch
                {
                    //Eat the exception!
                }
            }
            else
            {

                Server.LogoutCompleted -= onForceLogoutCompletedWeakEventHandler.EventHandler;

                ReloadToLoginPage(LoginModes.AUTOLOGOUT);

            }

        }
        #endregion

        #region BeforeLoginCallback  --- Handling
        /// <summary>
        /// Cleans all ressources which could be problematic.
        /// - Watched Devices List
        /// </summary>
        /// <param name="extDummy"></param>
        private void BeforeLoginCallback(object extDummy)        
        {
            // Clearing the list raises CollectionChanged on subscribed views, so the clear must
            // run on the UI thread. The list is cleared before each login so devices from the
            // previous user are not shown to the next.
            IUIDispatcher uiDispatcher = iocContainer.Resolve<IUIDispatcher>();

            if (!uiDispatcher.CheckAccess())
            {
                try
                {
                    uiDispatcher.BeginInvoke(new Action<object>(BeforeLoginCallback), new object[] { extDummy });
                }
                catch
                {
                    //Eat the exception!
                }
            }
            else
            {

                lock (syncObj)
                {
                    watchedDevicesList.Clear();
                }
            }
        }
        #endregion

        #region WebUserChanged  --- Handling


        /// <summary>
        /// Informs the subscribers when the changed user is the current user.
        /// </summary>
        /// <param name="extUser"></param>
        /// 
        private void ProcessWebUserChangedReceived(WebUser extUser)
        {
            try
            {
                lock (syncObj)
                {

                    // A user change is forwarded only when it concerns the logged-in user. When no
                    // one is logged in, the comparison is against Guid.Empty.
                    if(extUser.ID == (Server.CurrentUser != null ? Server.CurrentUser.ID : Guid.Empty))  //Was that really the current user????
                    {
                        RaiseOnCurrentUserChanged(extUser);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("ProcessNewWatchedDeviceRxEventReceived EXCEPTION", ex);
            }
        }  
        #endregion

        #endregion

        #endregion

        #region Method Implementations

        #region IDispose ------------------------------------

        public void Dispose()
        {
            // Dispose of managed and unmanaged resources.
            Dispose(true);

            // Tell the GC that the Finalize process no longer needs
            // to be run for this object.

            System.GC.SuppressFinalize(this);
        }

        // This .Dispose(bool) method performs the actual
        // work of cleaning up resources.
        // The parameter controls whether members that are IDisposable
        // are also cleaned up in this call.
        private void Dispose(bool extDisposing)
        {
            // Don't do anything if already disposed.
            if (!alreadyDisposed)
            {
                // Indicate that object has been disposed of,
                // so that some later implementer wasn't
                // tempted to use it.  This is only meant
                // as a diagnostic aid.
                alreadyDisposed = true;

                // Only the three push subscriptions are removed here. Dispose also runs from the
                // finalizer, where Server may already have been finalized.
                if (Server != null)
                {
                    Server.DeviceChangedReceived -= deviceChangedReceivedWeakEventHandler.EventHandler;
                    Server.NewWatchedDeviceRxEventReceived -= newWatchedDeviceRxEventReceivedWeakEventHandler.EventHandler;

                    Server.WebUserChangedReceived -= webUserChangedReceivedWeakEventHandler.EventHandler;
                }
            }
        }


        #endregion

        #region SILBASE ViewModel Interface / IUserInactivityTimeoutProcessor Interface implementation

        /// <summary>
        /// The forced-logout handler is attached only here, just before LogoutAsync, so an ordinary
        /// logout started elsewhere does not trigger the reload. ForceLogoutCompletedCallback
        /// detaches it again. Each timeout adds one more subscription until that callback runs.
        /// </summary>
        public void UserInactivityTimeoutPassed()
        {
            Server.LogoutCompleted += onForceLogoutCompletedWeakEventHandler.EventHandler;


            Server.LogoutAsync();

        }


        public bool DetectuserInactivity
        {
            get
            {
                if (Server.UserLoggedIn)
                {
                    WebUser extUser = Server.CurrentUser;

                    if (extUser != null)
                    {
                        // Inactivity detection applies only to a logged-in user, as set in that
                        // user's GUI settings. Otherwise it is off.
                        return extUser.GUISettings.DetectuserInactivity;
                    }

                }

                return false;
            }
        }

        public int UserInactivityTimeoutS
        {
            get
            {
                return USER_INACTIVITY_TIMEOUT_S;
            }
        }

        #endregion

        /// <summary>
        /// Checks the injected dependencies and throws an exception if something is not set up correctly.
        /// </summary>
        /// <since>2013-10-21</since>
        public void Check()
        {
            // ClientMode and LoginMode are checked through their fields, because the properties
            // return defaults that would hide a missing setting.
            if (_clientMode == null)
            {
                log.ErrorFormat("Dependendcy injection property ClientMode isn`t set");
                throw new ArgumentNullException("ClientMode", Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.DependencyInjectedPropertyIsntProperlyConfigured);
            }

            if (_loginMode == null)
            {
                log.ErrorFormat("Dependendcy injection property LoginMode isn`t set");
                throw new ArgumentNullException("LoginMode", Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.DependencyInjectedPropertyIsntProperlyConfigured);
            }


            if (WatchedDeviceExtendedConfigProvider == null)
            {
                log.ErrorFormat("Dependendcy injection property WatchedDeviceExtendedConfigProvider isn`t set");
                throw new ArgumentNullException("WatchedDeviceExtendedConfigProvider", Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.DependencyInjectedPropertyIsntProperlyConfigured);
            }
        }


        /// <summary>
        /// Return version information about the client application.
        /// </summary>
        /// <param name="extNewVersion"></param>
        /// <param name="extCurrentVersion"></param>
        /// <returns>True in case that the new version is available.</returns>
        /// <since>2013-09-28</since>
        public bool NewerVersionAvailable(VersionInfo extNewVersion, out VersionInfo extCurrentVersion)
        {
            AssemblyName assemblyName = new AssemblyName(Assembly.GetExecutingAssembly().FullName);
            Version version = assemblyName.Version;

            extCurrentVersion = new VersionInfo()
            {
                Major = version.Major,
                Minor = version.Minor,
                Build = version.Build,
                Revision = version.Revision
            };

            if (extNewVersion != null)
            {
                //Major
                if (extNewVersion.Major > version.Major)
                {
                    return true;
                }

                if (extNewVersion.Major < version.Major)
                {
                    return false;
                }


                //Minor
                if (extNewVersion.Minor > version.Minor)
                {
                    return true;
                }

                if (extNewVersion.Minor < version.Minor)
                {
                    return false;
                }


                //Build
                if (extNewVersion.Build > version.Build)
                {
                    return true;
                }

                if (extNewVersion.Build < version.Build)
                {
                    return false;
                }


                //Revision
                if (extNewVersion.Revision > version.Revision)
                {
                    return true;
                }

                if (extNewVersion.Revision < version.Revision)
                {
                    return false;
                }
            }

            return false;
        }


        #endregion

        #region Actions & Command Callbacks

        #region ClassWide._________________________________


        #endregion

        #endregion

        /// <summary>
        /// Windows Client needs to start over with the startup XAML because otherwise the state machines will deadlock
        /// due to TcpSessionMode issues with the duplex chanel.
        /// 
        /// WebClients will get reloaded and the startup code will show the right login screen.
        /// </summary>
        /// <param name="extRequestedLoginMode"></param>
        /// <since>2013-09-03</since>
        public virtual void ReloadToLoginPage(LoginModes extRequestedLoginMode)
        {

            // An out-of-browser client cannot navigate its host page, so it returns to the main
            // view model instead. In that case the requested mode is written to the LoginMode
            // field directly, because the property setter ignores later writes.
            if (currentAppServices.IsRunningOutOfBrowser)
            {
                lock (syncObj) { _loginMode = extRequestedLoginMode; }
                clientGuiServices.SetActiveViewModel(clientGuiServices.MainPageViewModel);
            }
            else
            {
                // The page URL is rebuilt from the path segments that come before "ClientBin".
                // Example: "/app/ClientBin/x.xap" becomes "app/". Empty segments from leading or
                // double slashes are skipped, and matching "ClientBin" ignores case. If no such
                // segment exists, every segment but the .xap file name is kept.
                string[] pathSegments = Application.Current.Host.Source.AbsolutePath.Split('/');

                StringBuilder pathBuilder = new StringBuilder();

                foreach (string currentPathSegment in pathSegments.Take(pathSegments.Length - 1))
                {
                    if (currentPathSegment.Length > 0)
                    {
                        if (String.Compare(currentPathSegment, "ClientBin", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            break;
                        }
                        else
                        {
                            pathBuilder.Append(currentPathSegment + '/');
                        }
                    }
                }

                // The scheme is always https and no port is carried over, whatever the host page
                // used. The query carries both modes so the reloaded page can start in the
                // requested login screen.
                UriBuilder currentClientUri = new UriBuilder("https", Application.Current.Host.Source.Host);
                currentClientUri.Path = pathBuilder.ToString();

                currentClientUri.Query = "CLIENTMODE=" + ClientMode.ToString() + "&" + "LOGINMODE=" + extRequestedLoginMode.ToString();
                HtmlPage.Window.Navigate(currentClientUri.Uri, "_self");
            }

        }
    }
}
