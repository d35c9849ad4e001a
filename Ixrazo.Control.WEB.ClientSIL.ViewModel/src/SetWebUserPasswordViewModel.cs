/*
 * The view model of a dialog that sets a web user's password. It holds the user name, the password
 * and its confirmation as bound properties. The OK command runs only when both password fields are
 * non-empty and equal; the cancel command always runs. Either command records its result and
 * closes the view, and the view's Closed event, subscribed in the constructor through a
 * WeakReferenceEventHandler, then raises OnViewClosed with that result. Disposing removes the
 * Closed subscription once.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel {
    
    
    /// <summary>
    /// View-Model of the view presenting the web user password setup dialog
    /// </summary>
    public class SetWebUserPasswordViewModel : Ixrazo.Utils.Silverlight.ViewModelBase, Ixrazo.Control.WEB.ClientSIL.Interface.ISetWebUserPasswordViewModel, Ixrazo.Utils.Silverlight.Interface.IViewModel<Ixrazo.Control.WEB.ClientSIL.Interface.ISetWebUserPasswordView>, Ixrazo.Utils.Silverlight.Interface.IGeneralViewModel, System.IDisposable {
        
        public static event System.Action<Ixrazo.Control.WEB.ClientSIL.Interface.ISetWebUserPasswordViewModel, System.Windows.MessageBoxResult> SetPasswordFinishedEvent;
        
        /// <summary>
        /// Guards the backing fields of the string properties and the lazy creation of both
        /// commands.
        /// </summary>
        private object syncObj;
        
        private DanielVaughan.Logging.ILog log;
        
        /// <summary>
        /// The result that viewClosedCallback reports. The constructor sets it to Cancel, so a view
        /// closed without either command reports Cancel.
        /// </summary>
        private System.Windows.MessageBoxResult dialogResult;
        
        /// <summary>
        /// Holds the delegate given to the WeakReferenceEventHandler, so that delegate stays
        /// referenced for as long as this view model lives.
        /// </summary>
        private System.EventHandler<System.EventArgs> viewClosedCallbackReference;
        
        private Ixrazo.Utils.Silverlight.WeakReferenceEventHandler<System.EventArgs> viewClosedCallbackWeakEventHandler;
        
        /// <summary>
        /// Makes OnDispose remove the Closed handler only on its first run, even if disposal is
        /// repeated.
        /// </summary>
        private bool alreadyDisposed;
        
        private string _viewCaption;
        
        private string _userName;
        
        private string _password;
        
        private string _passwordConfirmation;
        
        private Ixrazo.Utils.Silverlight.RelayCommand _closeOkCommand;
        
        private Ixrazo.Utils.Silverlight.RelayCommand _closeCancelCommand;
        
        /// <summary>
        /// CanCloseOk is checked again because the command can be executed without a prior
        /// CanExecute check. The result is stored before Close so that the Closed callback reports
        /// OK.
        /// </summary>
        private void CloseOk(object extParam) {
            if (this.CanCloseOk(extParam)) {
                this.dialogResult = System.Windows.MessageBoxResult.OK;
                this.View.Close();
            }
        }
        
        /// <summary>
        /// Example: "abc" and "abc" gives true, "abc" and "abd" gives false, and two empty fields
        /// fail at the first check. The getters turn null into an empty string, so Length never
        /// sees null. Equality is the ordinal string comparison of the != operator.
        /// </summary>
        private bool CanCloseOk(object extParam) {
            if ((this.Password.Length == 0)) {
                return false;
            }
            if ((this.PasswordConfirmation.Length == 0)) {
                return false;
            }
            if ((this.Password != this.PasswordConfirmation)) {
                return false;
            }
            return true;
        }
        
        private void CloseCancel(object extParam) {
            if (this.CanCloseCancel(extParam)) {
                this.dialogResult = System.Windows.MessageBoxResult.Cancel;
                this.View.Close();
            }
        }
        
        /// <summary>
        /// Cancel has no precondition.
        /// </summary>
        private bool CanCloseCancel(object extParam) {
            return true;
        }
        
        /// <summary>
        /// Passes the result stored by CloseOk or CloseCancel, or the Cancel set in the constructor
        /// when the view was closed some other way.
        /// </summary>
        private void viewClosedCallback(object sender, System.EventArgs e) {
            if ((this.OnViewClosed != null)) {
                this.OnViewClosed(this, this.dialogResult);
            }
        }
        
        /// <summary>
        /// The base is disposed first. The handler removed here wraps the same weak-handler object
        /// as the one added in the constructor, so delegate equality matches it.
        /// </summary>
        protected override void OnDispose(bool extDisposing) {
            base.OnDispose(extDisposing);
            if ((this.alreadyDisposed == false)) {
                this.alreadyDisposed = true;
                this.View.Closed -= new System.EventHandler(this.viewClosedCallbackWeakEventHandler.EventHandler);
            }
        }

        /// <summary>
        /// extLog is checked only after the base constructor has already taken the view and the
        /// inactivity services. syncObj is created before any property can be read. Closed is
        /// subscribed last, once the callback and its weak wrapper exist.
        /// </summary>
        public SetWebUserPasswordViewModel(Ixrazo.Control.WEB.ClientSIL.Interface.ISetWebUserPasswordView extView, Ixrazo.Utils.Silverlight.Interface.IUIDispatcher extUIDispatcher, Ixrazo.Utils.Silverlight.Interface.IUserInactivityDetector extInactivityDetector, Ixrazo.Utils.Silverlight.Interface.IUserInactivityConfigurationProvider extUserInactivityConfig, Ixrazo.Utils.Silverlight.Interface.IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, DanielVaughan.Logging.ILog extLog) : 
                base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor) {
            this.syncObj = new object();
            if ((extLog == null)) {
                throw new System.ArgumentNullException("extLog");
            }
            this.log = extLog;
            this.dialogResult = System.Windows.MessageBoxResult.Cancel;
            this.viewClosedCallbackReference = new System.EventHandler<System.EventArgs>(this.viewClosedCallback);
            this.viewClosedCallbackWeakEventHandler = new Ixrazo.Utils.Silverlight.WeakReferenceEventHandler<System.EventArgs>(this.viewClosedCallbackReference);
            this.View.Closed += new System.EventHandler(this.viewClosedCallbackWeakEventHandler.EventHandler);
        }
        
        /// <summary>
        /// The same pattern serves all four string properties. The getter replaces null with an
        /// empty string. The setter stores null as an empty string and raises PropertyChanged only
        /// when the new value differs from the field, while still holding the lock. Example: with
        /// the field "" and null assigned, null != "" holds, so "" is stored again and the event
        /// fires anyway.
        /// </summary>
        public string ViewCaption {
            get {
                lock (this.syncObj)
                {
                    if ((this._viewCaption == null)) {
                        this._viewCaption = string.Empty;
                    }
                    return this._viewCaption;
                }
            }
            set {
                lock (this.syncObj)
                {
                    if ((value != this._viewCaption)) {
                        if ((value != null)) {
                            this._viewCaption = value;
                        }
                        else {
                            this._viewCaption = string.Empty;
                        }
                        this.CallPropertyChanged("ViewCaption");
                    }
                }
            }
        }
        
        /// <summary>
        /// Follows the ViewCaption pattern; the value is only held for binding and is not used by
        /// either command.
        /// </summary>
        public string UserName {
            get {
                lock (this.syncObj)
                {
                    if ((this._userName == null)) {
                        this._userName = string.Empty;
                    }
                    return this._userName;
                }
            }
            set {
                lock (this.syncObj)
                {
                    if ((value != this._userName)) {
                        if ((value != null)) {
                            this._userName = value;
                        }
                        else {
                            this._userName = string.Empty;
                        }
                        this.CallPropertyChanged("UserName");
                    }
                }
            }
        }
        
        /// <summary>
        /// Event called when result of dialog is known.
        /// </summary>
        public event System.Action<Ixrazo.Control.WEB.ClientSIL.Interface.ISetWebUserPasswordViewModel, System.Windows.MessageBoxResult> OnViewClosed;
        
        /// <summary>
        /// Read by CanCloseOk together with PasswordConfirmation.
        /// </summary>
        public string Password {
            get {
                lock (this.syncObj)
                {
                    if ((this._password == null)) {
                        this._password = string.Empty;
                    }
                    return this._password;
                }
            }
            set {
                lock (this.syncObj)
                {
                    if ((value != this._password)) {
                        if ((value != null)) {
                            this._password = value;
                        }
                        else {
                            this._password = string.Empty;
                        }
                        this.CallPropertyChanged("Password");
                    }
                }
            }
        }
        
        /// <summary>
        /// The base View typed as the password view, used for Close in both commands and for the
        /// Closed subscription.
        /// </summary>
        public Ixrazo.Control.WEB.ClientSIL.Interface.ISetWebUserPasswordView View {
            get {
                return ((Ixrazo.Control.WEB.ClientSIL.Interface.ISetWebUserPasswordView)(base.View));
            }
        }
        
        /// <summary>
        /// Must equal Password, compared exactly, for the OK command to run.
        /// </summary>
        public string PasswordConfirmation {
            get {
                lock (this.syncObj)
                {
                    if ((this._passwordConfirmation == null)) {
                        this._passwordConfirmation = string.Empty;
                    }
                    return this._passwordConfirmation;
                }
            }
            set {
                lock (this.syncObj)
                {
                    if ((value != this._passwordConfirmation)) {
                        if ((value != null)) {
                            this._passwordConfirmation = value;
                        }
                        else {
                            this._passwordConfirmation = string.Empty;
                        }
                        this.CallPropertyChanged("PasswordConfirmation");
                    }
                }
            }
        }
        
        /// <summary>
        /// Created once under the lock, so every binding reads the same command instance, with
        /// CanCloseOk as its predicate.
        /// </summary>
        public Ixrazo.Utils.Silverlight.RelayCommand CloseOkCommand {
            get {
                lock (this.syncObj)
                {
                    if ((this._closeOkCommand == null)) {
                        this._closeOkCommand = new Ixrazo.Utils.Silverlight.RelayCommand(new System.Action<object>(this.CloseOk), new System.Predicate<object>(this.CanCloseOk));
                    }
                    return this._closeOkCommand;
                }
            }
        }
        
        /// <summary>
        /// Created once like CloseOkCommand; its predicate always returns true.
        /// </summary>
        public Ixrazo.Utils.Silverlight.RelayCommand CloseCancelCommand {
            get {
                lock (this.syncObj)
                {
                    if ((this._closeCancelCommand == null)) {
                        this._closeCancelCommand = new Ixrazo.Utils.Silverlight.RelayCommand(new System.Action<object>(this.CloseCancel), new System.Predicate<object>(this.CanCloseCancel));
                    }
                    return this._closeCancelCommand;
                }
            }
        }
    }
}
