/*
 * Drives the login page of the application: the constructor checks its services, subscribes
 * wrapped handlers to the view's Loaded event, to server login and logout completion and to
 * install-state and update-check events, then sets up window, language and login fields. It ends
 * either by queuing an automatic login on the UI dispatcher or by asking the free server for its
 * version, leaving the page busy until the answer arrives. The version callback either shows a
 * new-version notice or, when local storage remembers a login, fills in the stored credentials and
 * logs in. It retries the version request once on error. Login copies the credentials to the
 * server service and starts LoginAsync. LoginCompletedCallback stores or clears the remembered
 * data, switches to the workspace view model and always blanks the name and password fields.
 */
using System;
using System.Threading;


using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using Ixrazo.Utils.Silverlight;                   
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServicesFree;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Control.InterfaceSIL;
using DanielVaughan.Logging;
using Ixrazo.Control.WEB.ClientSIL.View.Resources;
using Catalog = Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Hlavni stranka aplikace - view model
    /// </summary>
    public class MainPageViewModel : ViewModelBase, IViewModel<IMainPageView>, IGeneralViewModel
    {
        #region Private fields

        private ILog log;
        /// <summary>
        /// Lock object shared by the lazy command getters and by the IsBusy, SelectedLanguage,
        /// visibility, NewVersion and NewVersionNotice accessors; the setters raise PropertyChanged
        /// while still holding it.
        /// </summary>
        private object syncObj = new object();

        /// <summary>
        /// Supplies the server and free-server services, local storage, drivers configuration,
        /// client mode, OOB flag and initial login values used throughout the class.
        /// </summary>
        private IClientViewModelServices clientServices;
        private ISilViewModelGuiServices clientGuiServices;
        private ISilverlightCurrentAppServices currentAppServices;

        // for delegate, that must link to event after object disposing
        private EventHandler<LoginCompletedEventArgs> loginCompletedCallbackReference = null;
        /// <summary>
        /// Wrapper whose EventHandler, not the method itself, is attached to the server's
        /// LoginCompleted event; the same instance must be kept so OnDispose can detach exactly
        /// that handler.
        /// </summary>
        private WeakReferenceEventHandler<LoginCompletedEventArgs> onLoginCompletedWeakEventHandler = null;
        // for delegate, that must link to event after object disposing
        private EventHandler<LogoutCompletedEventArgs> logoutCompletedCallbackReference = null;
        // for delegate, that must link to event after object disposing
        private EventHandler<EventArgs> appInstallStateChangedCallbackReference = null;
        /// <summary>
        /// Wrapper attached to the install-state event; its callback only raises the change
        /// notification for InstallAppOOBCommandVisible.
        /// </summary>
        private WeakReferenceEventHandler<EventArgs> appInstallStateChangedWeakEventHandler = null;
        // for delegate, that must link to event after object disposing
        private EventHandler<CheckAndDownloadUpdateCompletedEventArgs> checkAndDownloadUpdateCompletedReference = null;
        /// <summary>
        /// Wrapper attached to the update-check completion event before the asynchronous check is
        /// started in the constructor.
        /// </summary>
        private WeakReferenceEventHandler<CheckAndDownloadUpdateCompletedEventArgs> checkAndDownloadUpdateCompletedWeakEventHandler = null;
        // for delegate, that must link to event after object disposing
        private WeakReferenceEventHandler<LogoutCompletedEventArgs> onLogoutCompletedWeakEventHandler = null;
        // for delegate, that must link to event after object disposing
        private EventHandler<RoutedEventArgs> viewLoadedCallbackReference = null;
        /// <summary>
        /// Wrapper attached to the view's Loaded event and detached again in OnDispose through this
        /// same instance.
        /// </summary>
        private WeakReferenceEventHandler<RoutedEventArgs> viewLoadedWeakEventHandler = null;
        // for delegate, that must link to event after object disposing
        private EventHandler<GetVersionCompletedEventArgs> getVersionCompletedCallbackReference = null;
        /// <summary>
        /// Created once in the constructor but attached to GetVersionCompleted only while a version
        /// request is pending; the callback detaches it and reattaches it solely for its single
        /// retry.
        /// </summary>
        private WeakReferenceEventHandler<GetVersionCompletedEventArgs> onGetVersionCompletedWeakEventHandler = null;
        // ochrana unlinkovani eventu
        private bool alreadyDisposed = false;
        // opetovne spusteni zjisteni verze jiz provedeno
        private bool getVersionRetried = false;

        #endregion Private fields

        #region Constructors

        /// <summary>
        ///  konstruktor view modelu
        /// </summary>
        /// <param name="extView"></param>
        /// <param name="extClientServices">Sluzby spolecne service vsem viewmodel struktuře</param>
        /// <param name="extClientGuiServices">Service pro komunikaci s GUI</param>
        public MainPageViewModel(IMainPageView extView, IUIDispatcher extUIDispatcher, IUserInactivityDetector extInactivityDetector, IUserInactivityConfigurationProvider extUserInactivityConfig, IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, IClientViewModelServices extClientServices, ISilViewModelGuiServices extClientGuiServices, ILog extLog, ISilverlightCurrentAppServices extCurrentAppServices)
            : base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // Only these four services are checked here; the view, dispatcher and inactivity
            // services are passed unchecked to the base constructor.
            if (extClientServices == null)
                throw new ArgumentNullException("extClientServices");
            if (extClientGuiServices == null)
                throw new ArgumentNullException("extClientGuiServices");
            if (extLog == null)
                throw new ArgumentNullException("extLog");
            if (extCurrentAppServices == null)
                throw new ArgumentNullException("extCurrentAppServices");

            // Stored before any subscription below, because the handlers and the initialisation
            // code read these fields.
            this.clientServices = extClientServices;
            this.clientGuiServices = extClientGuiServices;
            this.log = extLog;
            this.currentAppServices = extCurrentAppServices;

            // podchyceni udalosti Loaded
            this.viewLoadedCallbackReference = this.ViewLoaded;
            // The delegate field keeps a strong reference to the callback for as long as this
            // object lives, while the wrapper's EventHandler is what the event source holds.
            this.viewLoadedWeakEventHandler = new WeakReferenceEventHandler<RoutedEventArgs>(this.viewLoadedCallbackReference); ;
            extView.Loaded += this.viewLoadedWeakEventHandler.EventHandler;

            // Local copy of the server service, used for both the login and the logout
            // subscription.
            IServerServices server = this.clientServices.Server;
            // podchyceni udalosti prihlaseni
            this.loginCompletedCallbackReference = this.LoginCompletedCallback;
            this.onLoginCompletedWeakEventHandler = new WeakReferenceEventHandler<LoginCompletedEventArgs>(this.loginCompletedCallbackReference); ;
            server.LoginCompleted += this.onLoginCompletedWeakEventHandler.EventHandler;
            // podchyceni udalosti odhlaseni
            this.logoutCompletedCallbackReference = this.LogoutCompletedCallback;
            this.onLogoutCompletedWeakEventHandler = new WeakReferenceEventHandler<LogoutCompletedEventArgs>(this.logoutCompletedCallbackReference); ;
            server.LogoutCompleted += this.onLogoutCompletedWeakEventHandler.EventHandler;
            // podchyceni udalosti zmeny stavu pripadne instalace OOB
            this.appInstallStateChangedCallbackReference = this.AppInstallStateChangedCallback;
            this.appInstallStateChangedWeakEventHandler = new WeakReferenceEventHandler<EventArgs>(this.appInstallStateChangedCallbackReference);
            // When the install state changes, the callback only re-raises the property
            // notification so the install button re-reads its visibility.
            this.currentAppServices.InstallStateChanged += this.appInstallStateChangedWeakEventHandler.EventHandler;           
            // podchyceni eventu pro informace o verzi
            this.getVersionCompletedCallbackReference = this.GetVersionCompletedCallback;
            // Not subscribed yet: attaching happens below only on the non-automatic path,
            // immediately before GetVersionAsync is called.
            this.onGetVersionCompletedWeakEventHandler = new WeakReferenceEventHandler<GetVersionCompletedEventArgs>(this.getVersionCompletedCallbackReference);
            // podchyceni kontroly updatu OOB aplikace - event handler
            this.checkAndDownloadUpdateCompletedReference = this.CheckAndDownloadUpdateCompleted;
            this.checkAndDownloadUpdateCompletedWeakEventHandler = new WeakReferenceEventHandler<CheckAndDownloadUpdateCompletedEventArgs>(this.checkAndDownloadUpdateCompletedReference);
            // Subscribed before the asynchronous check is started, so a completion that arrives
            // right away is not missed.
            this.currentAppServices.CheckAndDownloadUpdateCompleted += this.checkAndDownloadUpdateCompletedWeakEventHandler.EventHandler;
            // kotrola pripadneho updatu OOB aplikace
            this.currentAppServices.CheckAndDownloadUpdateAsync();

            #region Inicializace

            // Window state and title exist only out of browser; in the browser these settings are
            // skipped.
            if (this.currentAppServices.IsRunningOutOfBrowser)
            {
                this.currentAppServices.MainWindowState = System.Windows.WindowState.Maximized;
                // Each client mode maps to its own catalog caption; any mode not listed falls to
                // the default caption.
                switch (this.clientServices.ClientMode)
                {
                    case ClientModes.Cytedor_CS:
                        this.currentAppServices.MainWindowTitle = Catalog.Caption_MainWindow_CYTEDORCS;
                        break;
                    case ClientModes.Cytedor_DE:
                        this.currentAppServices.MainWindowTitle = Catalog.Caption_MainWindow_SYVANIA;
                        break;
                    case ClientModes.Cytedor_EN:
                        this.currentAppServices.MainWindowTitle = Catalog.Caption_MainWindow_CYTEDOREN;
                        break;
                    case ClientModes.Truck_Logistics:
                        this.currentAppServices.MainWindowTitle = Catalog.Caption_MainWindow_BRAVETIX;
                        break;
                    default:
                        this.currentAppServices.MainWindowTitle = Catalog.Caption_MainWindow_DEFAULT;
                        break;
                }
            }

            // Picks the starting language from the current thread culture: "cs" and "sk" map to
            // Czech, "de" to German, anything else to English. For example, culture sk-SK gives
            // "sk", so Czech is selected and the SelectedLanguage setter then replaces the thread
            // culture with cs-CZ.
            switch (System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName)
            {
                case "cs":
                case "sk":
                    this.SelectedLanguage = SupportedLanguages.Czech;
                    break;
                case "de":
                    this.SelectedLanguage = SupportedLanguages.German;
                    break;
                default:
                    this.SelectedLanguage = SupportedLanguages.English;
                    break;
            }

            // inicializace login udaju
            this.UserName = this.clientServices.InitialUserName;
            // Starts false so the later assignment of true in the version callback is a real
            // change and raises PropertyChanged.
            this.UserNameFocus = false;
            this.UserPassword = this.clientServices.InitialUserPassword;
            // Stays false unless the version callback finds a remembered login in local storage.
            this.RememberUserLogin = false;

            // Both notice elements stay hidden until a version answer says a newer client exists.
            this.NewVersionDownloadLinkVisible = Visibility.Collapsed;
            this.NewVersionNoticeVisible = Visibility.Collapsed;
            // provede kontrolu, zda existuje novejsi verze, popripade nasledne automaticky login
            if (this.clientServices.InitialAutoLogin)
            {
                // With automatic login the version check is skipped entirely, and Login is queued
                // on the dispatcher instead of being called directly, so it runs only after the
                // constructor has returned.
                extUIDispatcher.BeginInvoke(() =>
                {
                    this.Login(null);
                });
            }
            else
            {
                // Busy stays true until GetVersionCompletedCallback runs on the UI thread and
                // clears it.
                this.IsBusy = true;

                //overi, zda neni k dispozici novejsi verze klientske aplikace
                this.clientServices.ServerFree.GetVersionCompleted += this.onGetVersionCompletedWeakEventHandler.EventHandler;
                // The answer arrives through GetVersionCompletedCallback, which may be raised on a
                // background thread.
                this.clientServices.ServerFree.GetVersionAsync();
            }
            #endregion Inicializace
        }

        #endregion Constructors

        #region Public props

        /// <summary>
        /// instance odkazu na interface
        /// </summary>
        public new IMainPageView View { get { return (IMainPageView)(base.View); } }

        /// <summary>
        /// Prepne appliakci do run-time stavu LoggedIn
        /// </summary>
        public RelayCommand LoginCommand
        {
            // Created lazily under the lock so concurrent getters share one command; CanLogin
            // disables it once the server reports a logged-in user.
            get
            {
                lock (this.syncObj)
                {
                    if (this._login == null)
                    {
                        this._login = new RelayCommand(this.Login, this.CanLogin);
                    }
                    return this._login;
                }
            }
        }

        /// <summary>
        /// prikaz pro skryti hlavniho okna a provede instalaci aplikace out-of-browser (OOB), pokud je to mozne
        /// </summary>
        public RelayCommand InstallAppOOBCommand
        {
            get
            {
                lock (this.syncObj)
                {
                    if (this._installAppOOB == null)
                    {
                        this._installAppOOB = new RelayCommand(this.InstallAppOOB, this.CanInstallAppOOB);
                    }
                    return this._installAppOOB;
                }
            }
        }

        /// <summary>
        /// Zda je dostupna instalace aplikace OOB
        /// </summary>
        public virtual Visibility InstallAppOOBCommandVisible
        {
            get
            {
                // Visible only in the browser, with OOB enabled and install state NotInstalled or
                // InstallFailed. For example, in the browser with state Installed the result is
                // Collapsed. The value is computed on each read, so it changes on screen only when
                // AppInstallStateChangedCallback raises the notification.
                if (this.currentAppServices.IsRunningOutOfBrowser || this.clientServices.OOBEnabled == false || (this.currentAppServices.InstallState != InstallState.InstallFailed && this.currentAppServices.InstallState != InstallState.NotInstalled))
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        /// <summary>
        /// Zavre hlavni okno OOB aplikace kvuli nove verzi
        /// </summary>
        public RelayCommand DownloadNewOOBVersionCommand
        {
            get
            {
                lock (this.syncObj)
                {
                    if (this._downloadNewOOBVersionCommand == null)
                    {
                        // Enabled only out of browser; executing it just closes the main window.
                        this._downloadNewOOBVersionCommand = new RelayCommand(this.DownloadNewOOBVersion, this.CanDownloadNewOOBVersion);
                    }
                    return this._downloadNewOOBVersionCommand;
                }
            }
        }

        /// <summary>
        /// uzivatelske informace pro prihlaseni do systemu
        /// </summary>
        public string UserName
        {
            get { return this._userName; }
            set
            {
                // Raises PropertyChanged only when the new value differs, so assigning the current
                // value is silent. The other simple setters follow the same rule.
                if (value != this._userName)
                {
                    this._userName = value;
                    this.CallPropertyChanged("UserName");
                }
            }
        }
        public virtual bool UserNameFocus
        {
            get { return this._userNameFocus; }
            set
            {
                if (value != this._userNameFocus)
                {
                    this._userNameFocus = value;
                    this.CallPropertyChanged("UserNameFocus");
                }
            }
        }
        public string UserPassword
        {
            get { return this._userPassword; }
            set
            {
                if (value != this._userPassword)
                {
                    this._userPassword = value;
                    this.CallPropertyChanged("UserPassword");
                }
            }
        }
        public virtual bool RememberUserLogin
        {
            get { return this._rememberUserLogin; }
            set
            {
                if (value != this._rememberUserLogin)
                {
                    this._rememberUserLogin = value;
                    this.CallPropertyChanged("RememberUserLogin");
                }
            }
        }

        /// <summary>
        /// Set only inside this class; both accessors take the lock, so reads from other threads
        /// see the latest value.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._isBusy;
                }
            }
            private set
            {
                lock (this.syncObj)
                {
                    if (value != this._isBusy)
                    {
                        this._isBusy = value;
                        this.CallPropertyChanged("IsBusy");
                    }
                }
            }
        }

        public virtual SupportedLanguages SelectedLanguage
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._selectedLanguage;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    // Unlike the other setters, this one has no equality check: every assignment
                    // resets the thread culture, refreshes the catalog and raises notifications,
                    // even when the same language is assigned again.
                    this._selectedLanguage = value;
                    switch (this._selectedLanguage)
                    {
                        case SupportedLanguages.Czech:
                            // Only the calling thread's CurrentCulture and CurrentUICulture are
                            // replaced, and the UI culture is set to the same object.
                            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("cs-CZ");
                            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                            break;
                        case SupportedLanguages.German:
                            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                            break;
                        default:
                            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                            break;
                    }
                    // The catalog is told about the new culture before the notifications fire, so
                    // bindings that re-read catalog text get the new language.
                    CatalogAccess.LanguageChanged();
                    this.CallPropertyChanged("SelectedLanguage");
                    // NewVersionNotice is formatted from catalog strings, so its text must be
                    // re-read after the language switch.
                    this.CallPropertyChanged("NewVersionNotice");
                }
            }
        }

        /// <summary>
        /// Set to Visible only by the version callback, and only when running out of browser and a
        /// newer version was reported.
        /// </summary>
        public virtual Visibility NewVersionDownloadLinkVisible
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._newVersionDownloadLinkVisible;
                }
            }
            private set
            {
                lock (this.syncObj)
                {
                    if (value != this._newVersionDownloadLinkVisible)
                    {
                        this._newVersionDownloadLinkVisible = value;
                        this.CallPropertyChanged("NewVersionDownloadLinkVisible");
                    }
                }
            }
        }
        public virtual Visibility NewVersionNoticeVisible
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._newVersionNoticeVisible;
                }
            }
            private set
            {
                lock (this.syncObj)
                {
                    if (value != this._newVersionNoticeVisible)
                    {
                        this._newVersionNoticeVisible = value;
                        this.CallPropertyChanged("NewVersionNoticeVisible");
                    }
                }
            }
        }
        /// <summary>
        /// Returns an empty string while NewVersion is null. Otherwise every client-mode branch
        /// formats the same two catalog messages with NewVersion.ToString(), so the text depends
        /// only on whether the app runs out of browser.
        /// </summary>
        public virtual string NewVersionNotice
        {
            get
            {
                lock (this.syncObj)
                {
                    if (this.NewVersion != null)
                    {
                        switch (this.clientServices.ClientMode)
                        {
                            case ClientModes.Cytedor_CS:
                                if (this.currentAppServices.IsRunningOutOfBrowser)
                                    return string.Format(Catalog.Msg_MainPageNewVersionNoticeOutOBrowser, this.NewVersion.ToString());
                                else
                                    return string.Format(Catalog.Msg_MainPageNewVersionNoticeInBrowser, this.NewVersion.ToString());
                            case ClientModes.Cytedor_DE:
                                if (this.currentAppServices.IsRunningOutOfBrowser)
                                    return string.Format(Catalog.Msg_MainPageNewVersionNoticeOutOBrowser, this.NewVersion.ToString());
                                else
                                    return string.Format(Catalog.Msg_MainPageNewVersionNoticeInBrowser, this.NewVersion.ToString());
                            case ClientModes.Cytedor_EN:
                                if (this.currentAppServices.IsRunningOutOfBrowser)
                                    return string.Format(Catalog.Msg_MainPageNewVersionNoticeOutOBrowser, this.NewVersion.ToString());
                                else
                                    return string.Format(Catalog.Msg_MainPageNewVersionNoticeInBrowser, this.NewVersion.ToString());
                            case ClientModes.Truck_Logistics:
                                if (this.currentAppServices.IsRunningOutOfBrowser)
                                    return string.Format(Catalog.Msg_MainPageNewVersionNoticeOutOBrowser, this.NewVersion.ToString());
                                else
                                    return string.Format(Catalog.Msg_MainPageNewVersionNoticeInBrowser, this.NewVersion.ToString());
                            default:
                                if (this.currentAppServices.IsRunningOutOfBrowser)
                                    return string.Format(Catalog.Msg_MainPageNewVersionNoticeOutOBrowser, this.NewVersion.ToString());
                                else
                                    return string.Format(Catalog.Msg_MainPageNewVersionNoticeInBrowser, this.NewVersion.ToString());
                        }
                    }
                    else
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// Set only from the version callback; a change also raises NewVersionNotice, because that
        /// text is derived from this value.
        /// </summary>
        public virtual Ixrazo.Control.Interface.MILAVIK.VersionInfo NewVersion
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._newVersion;
                }
            }
            private set
            {
                lock (this.syncObj)
                {
                    if (value != this._newVersion)
                    {
                        this._newVersion = value;
                        this.CallPropertyChanged("NewVersion");
                        this.CallPropertyChanged("NewVersionNotice");
                    }
                }
            }
        }

        #endregion Puplic props

        #region Private fields instances

        /// <summary>
        /// Backing fields: the commands are filled lazily by their getters, and the other fields
        /// are read and written through their properties.
        /// </summary>
        private RelayCommand _login;
        private RelayCommand _installAppOOB;
        private RelayCommand _downloadNewOOBVersionCommand;
        private string _userName;
        private bool _userNameFocus;
        private string _userPassword;
        private bool _rememberUserLogin;
        private bool _isBusy;
        private SupportedLanguages _selectedLanguage;
        private Visibility _newVersionDownloadLinkVisible;
        private Visibility _newVersionNoticeVisible;
        private Ixrazo.Control.Interface.MILAVIK.VersionInfo _newVersion;
        #endregion Private fields instances - field for property

        #region Private events handlers

        /// <summary>
        /// Handler pro udalost loginCompleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginCompletedCallback(object sender, LoginCompletedEventArgs e)
        {
            // Cleared first, so the busy state ends on every path, including the exception path
            // that rethrows.
            this.IsBusy = false;
            try
            {
                if (e.Error == null)
                {
                    // Success needs no error, no cancellation and a Result of true; any other
                    // combination goes to the logout branch below.
                    if (!e.Cancelled && e.Result == true)
                    {
                        // The remember flag is stored on every success. Name, password and
                        // language are saved only when it is true; otherwise only name and
                        // password are overwritten with empty strings, and the stored language is
                        // left as it was.
                        this.clientServices.LocalStorage.RememberUserLogin = this.RememberUserLogin;
                        if (this.RememberUserLogin)
                        {
                            // pokud chce uzivatel zapamatovat uzivatelske udaje
                            this.clientServices.LocalStorage.UserName = this.UserName;
                            this.clientServices.LocalStorage.UserPassword = this.UserPassword;
                            this.clientServices.LocalStorage.UserSelectedLanguage = this.SelectedLanguage;
                        }
                        else
                        {
                            // odstrani nebo vynuluje pokud uz dany data existuji
                            this.clientServices.LocalStorage.UserName = string.Empty;
                            this.clientServices.LocalStorage.UserPassword = string.Empty;
                        }
                        // prepne do workspace page
                        this.log.Debug("LoginCompletedCallback() login success => switch to WorkspacePageViewModel");
                        // The view switches to the workspace before the drivers refresh is
                        // started.
                        this.clientGuiServices.SetActiveViewModel(this.clientGuiServices.WorkspacePageViewModel);
                        // nastartuje kontrolu zmen v drivers configu
                        clientServices.DriversConfig.RefreshDriversFromServer();
                    }
                    else
                    {
                        // odhlaseni uzivatele
                        this.clientServices.Server.UserName = string.Empty;
                        this.clientServices.Server.UserPassword = string.Empty;
                        this.clientServices.LocalStorage.RememberUserLogin = false;
                        if (e.Result)
                        {
                            // login byl zrusen
                            this.log.Debug("LoginCompletedCallback() - login canceled");
                        }
                        else
                        {
                            // password nebo login nebyl zadan nebo jsou spatne - jedna se o nejakou chybu
                            this.log.Debug("LoginCompletedCallback() - result false => login failed");
                            this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_LoginFailed);
                        }
                    }
                }
                else
                {
                    // odhlaseni uzivatele
                    this.clientServices.Server.UserName = string.Empty;
                    this.clientServices.Server.UserPassword = string.Empty;
                    this.clientServices.LocalStorage.RememberUserLogin = false;
                    this.log.ErrorFormat(string.Format("LoginCompletedCallback() ERROR: {0}", e.Error.Message), e.Error);
                    this.clientGuiServices.MessageBoxPopUpError(Catalog.Msg_LoginError);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above clears the remember flag and is rethrown
                // after logging; the finally block still runs.
                this.log.ErrorFormat("LoginCompletedCallback EXCEPTION", ex);
                this.clientServices.LocalStorage.RememberUserLogin = false;
                throw ex;
            }
            finally
            {
                // zmazat udaje - pokud se kdokoli dostane k objektu MainPageViewModel, pak nevidi jmeno a heslo
                this.UserName = string.Empty;
                this.UserPassword = string.Empty;
            }
        }

        /// <summary>
        /// Handler pro udalost logoutCompleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LogoutCompletedCallback(object sender, LogoutCompletedEventArgs e)
        {
            // zmazat udaje - pokud se kdokoli dostane k objektu MainPageViewModel, pak nevidi jmeno a heslo
            this.UserName = string.Empty;
            // On logout only the local fields are cleared; the server service credentials are left
            // unchanged here.
            this.UserPassword = string.Empty;
        }
        /// <summary>
        /// pri zmene stavu instalace OOB aplikace se prekresli mozne tlacitko
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AppInstallStateChangedCallback(object sender, EventArgs e)
        {
            // informace, ze se zmenil stav (tj. hodnota)
            this.CallPropertyChanged("InstallAppOOBCommandVisible");
        }
        /// <summary>
        /// kontrola updatu OOB aplikace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckAndDownloadUpdateCompleted(object sender, CheckAndDownloadUpdateCompletedEventArgs e)
        {
            // Off the UI thread, the method posts itself to the dispatcher with the same sender
            // and arguments and returns; that second call passes CheckAccess and does the work.
            // Any exception from posting is discarded.
            if (!this.UIDispatcher.CheckAccess())
            { // volane z background threadu
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, CheckAndDownloadUpdateCompletedEventArgs>(this.CheckAndDownloadUpdateCompleted), new object[] { sender, e });
                }
                catch { }
            }
            else
            { // volane z UI threadu - lze komunikovat UI
                // An error is only logged, with no message to the user; an available update
                // produces an info box, and no update produces nothing.
                if (e.Error != null)
                {
                    this.log.ErrorFormat(e.Error, "Check new version EXCEPTION");
                }
                else
                {
                    if (e.UpdateAvailable)
                    {
                        this.clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_NewVersionAvailable);
                    }
                }
            }
        }
        /// <summary>
        /// ziskani verze aplikace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetVersionCompletedCallback(object sender, GetVersionCompletedEventArgs e)
        {
            // Uses the same marshalling pattern as the update callback, so everything below runs
            // on the UI thread.
            if (!this.UIDispatcher.CheckAccess())
            { // volane z background threadu
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<object, GetVersionCompletedEventArgs>(this.GetVersionCompletedCallback), new object[] { sender, e});
                }
                catch { }
            }
            else
            {
                // Busy ends and focus moves to the user name on every UI-thread call, whether the
                // version answer succeeded or not.
                this.IsBusy = false;
                this.UserNameFocus = true;
                Ixrazo.Control.Interface.MILAVIK.VersionInfo newVersion;
                // unlinkuje dana service s udalosti
                this.clientServices.ServerFree.GetVersionCompleted -= this.onGetVersionCompletedWeakEventHandler.EventHandler;
                // nebyla detekovana vyjimka 
                if (e.Error == null && !e.Cancelled)
                {
                    // porovnani verzi
                    if (this.clientServices.NewerVersionAvailable(e.Result, out newVersion))
                    { // je dostupna novejsi verze klienta
                        this.NewVersion = e.Result;
                        // The download link appears only out of browser, while the notice is shown
                        // in both modes.
                        if (this.currentAppServices.IsRunningOutOfBrowser)
                        {	// v browseru nenabizet link pro stazeni
                            this.NewVersionDownloadLinkVisible = Visibility.Visible;
                        }
                        else
                        {
                            this.NewVersionDownloadLinkVisible = Visibility.Collapsed;
                        }
                        this.NewVersionNoticeVisible = Visibility.Visible;
                    }
                    else
                    { // nova verze neni dostupna
                        // With no newer version, both notice elements are hidden, and automatic
                        // login happens only if local storage has a remembered login.
                        this.NewVersionDownloadLinkVisible = Visibility.Collapsed;
                        this.NewVersionNoticeVisible = Visibility.Collapsed;
                        // provedeni automatickeho prihlaseni pokud ano
                        if (this.clientServices.LocalStorage.RememberUserLogin)
                        {
                            this.RememberUserLogin = true;
                            this.UserName = this.clientServices.LocalStorage.UserName;
                            this.UserPassword = this.clientServices.LocalStorage.UserPassword;
                            this.SelectedLanguage = this.clientServices.LocalStorage.UserSelectedLanguage;
                            // Stored name, password and language are copied in first, because
                            // Login reads UserName and UserPassword when it runs from the
                            // dispatcher queue.
                            this.UIDispatcher.BeginInvoke(() =>
                            {
                                this.Login(null);
                            });
                        }
                    }
                }
                else if (!this.getVersionRetried)
                { // je detekovana chyba - provede se opetovne spusteni
                    // An error or cancellation triggers exactly one retry. The flag is never
                    // reset, so a second failure leaves the page idle, with hidden notices and no
                    // automatic login.
                    this.getVersionRetried = true;
                    this.clientServices.ServerFree.GetVersionCompleted += this.onGetVersionCompletedWeakEventHandler.EventHandler;
                    this.clientServices.ServerFree.GetVersionAsync();
                }
            }
        }

        #endregion Private events handlers

        #region Public method overload - override

        /// <summary>
        /// ovladani ukonceni view modelu
        /// </summary>
        /// <param name="extDisposing"></param>
        protected override void OnDispose(bool extDisposing)
        {
            // The base runs first; the flag ensures the handlers are detached only once, even if
            // this method is called again.
            base.OnDispose(extDisposing);
            // lze unlinkovat handlery
            if (!this.alreadyDisposed)
            {
                this.alreadyDisposed = true;
                this.clientServices.Server.LoginCompleted -= this.onLoginCompletedWeakEventHandler.EventHandler;
                this.clientServices.Server.LogoutCompleted -= this.onLogoutCompletedWeakEventHandler.EventHandler;
                this.View.Loaded -= this.viewLoadedWeakEventHandler.EventHandler;
            }
        }
        #endregion Public method overload - override

        #region Private methods

        /// <summary>
        /// Called with a null argument by the command and by both automatic-login paths. It does
        /// nothing when a user is already logged in; otherwise it checks storage space, copies the
        /// credentials to the server service, sets busy and starts LoginAsync. The result arrives
        /// in LoginCompletedCallback. Any exception clears busy and is rethrown.
        /// </summary>
        private void Login(object extParam)
        {
            try
            {
                if (this.CanLogin(null))
                {
                    // kontrola pameti
                    this.clientServices.LocalStorage.CheckAvailableSpace();
                    
                    this.clientServices.Server.UserName = this.UserName;
                    this.clientServices.Server.UserPassword = this.UserPassword;
                    this.IsBusy = true;
                    this.clientServices.Server.LoginAsync();
                }
            }
            catch (Exception ex)
            {
                this.IsBusy = false;
                this.log.Error("Login() EXCEPTION", ex);
                throw ex;
            }
        }
        private bool CanLogin(object extParam)
        {
            // Also used as the command's CanExecute; it becomes false once the server service
            // reports a logged-in user.
            return !this.clientServices.Server.UserLoggedIn;
        }
        /// <summary>
        /// Runs only in the browser. A false result from InstallOOB shows an error box; exceptions
        /// are logged and shown as a different error box instead of being rethrown.
        /// </summary>
        private void InstallAppOOB(object extParam)
        {
            try
            {
                if (this.CanInstallAppOOB(null))
                {
                    if (!this.currentAppServices.InstallOOB())
                    {
                        this.clientGuiServices.MessageBoxPopUpError(Catalog.Msg_CantInstallAppOOB);
                    }
                }
            }
            catch (Exception ex)
            {
                this.log.Error("InstallAppOOB() EXCEPTION", ex);
                this.clientGuiServices.MessageBoxPopUpError(Catalog.Exception_InstallAppOOB);
            }
        }
        private bool CanInstallAppOOB(object extParam)
        {
            return !this.currentAppServices.IsRunningOutOfBrowser;
        }
        /// <summary>
        /// Runs only out of browser; it closes the main window, and any exception from closing is
        /// ignored.
        /// </summary>
        private void DownloadNewOOBVersion(object extParam)
        {
            if (this.CanDownloadNewOOBVersion(null))
            {
                try
                {
                    this.currentAppServices.CloseMainWindow();
                }
                catch { }
            }
        }
        private bool CanDownloadNewOOBVersion(object extParam)
        {
            return this.currentAppServices.IsRunningOutOfBrowser;
        }
        /// <summary>
        /// v reakci na udalost loaded hlavni stranky
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewLoaded(object sender, RoutedEventArgs e)
        {
            // Only the AutomaticByInactivity login mode shows the info message about the automatic
            // logout; every other mode does nothing when the view loads.
            LoginModes loginModes = clientServices.LoginMode;
            
            switch(loginModes)
            {
                case LoginModes.AutomaticByInactivity:
                    clientGuiServices.MessageBoxPopUpInfo(Catalog.Msg_UserAutomaticallyLoggedOutBecauseInactivity);
                    break;
            }            
        }
        #endregion Private methods
    }
}
