namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices {
    using System;

    public partial class WebUIServicesClient : System.ServiceModel.DuplexClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>, WebUIServices {
        
        private partial class WebUIServicesClientChannel : System.ServiceModel.ClientBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>.ChannelBase<Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices>, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.WebUIServices {

            public Ixrazo.Control.Interface.MILAVIK.RidesBookRide[] EndSetRidesReason(System.IAsyncResult result) {
                object[] _args = new object[0];
                // The operation has no out parameters, so _args stays empty and the result is only
                // the returned array.
                Ixrazo.Control.Interface.MILAVIK.RidesBookRide[] _result = ((Ixrazo.Control.Interface.MILAVIK.RidesBookRide[])(base.EndInvoke("SetRidesReason", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The argument order is device, ride IDs, ride type; it must match the operation
            /// contract.
            /// </summary>
            public System.IAsyncResult BeginSetRidesType(System.Guid extDeviceID, System.Guid[] extRidesID, Ixrazo.Control.InterfaceSIL.RideType extRideType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = extDeviceID;
                _args[1] = extRidesID;
                _args[2] = extRideType;
                System.IAsyncResult _result = base.BeginInvoke("SetRidesType", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetRidesType(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetRidesType", _args, result);
            }

            /// <summary>
            /// The argument order is device, report begin, report end.
            /// </summary>
            public System.IAsyncResult BeginGetCANTelemetricDataReport(System.Guid extDeviceId, System.DateTime extReportDataBegin, System.DateTime extReportDataEnd, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = extDeviceId;
                _args[1] = extReportDataBegin;
                _args[2] = extReportDataEnd;
                System.IAsyncResult _result = base.BeginInvoke("GetCANTelemetricDataReport", _args, callback, asyncState);
                return _result;
            }
            
            public Ixrazo.Control.Interface.MILAVIK.CANTelemetricDataReport EndGetCANTelemetricDataReport(System.IAsyncResult result) {
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.CANTelemetricDataReport _result = ((Ixrazo.Control.Interface.MILAVIK.CANTelemetricDataReport)(base.EndInvoke("GetCANTelemetricDataReport", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Arguments are packed by position and must follow the operation's parameter order:
            /// device, range begin, range end, page size, page index.
            /// </summary>
            public System.IAsyncResult BeginGetLevelWatchedDeviceStateArchivePaged(System.Guid extDeviceId, System.DateTime extDataBegin, System.DateTime extDataEnd, int extRequestedPageSize, int extRequestedPageIndex, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = extDeviceId;
                _args[1] = extDataBegin;
                _args[2] = extDataEnd;
                _args[3] = extRequestedPageSize;
                _args[4] = extRequestedPageIndex;
                System.IAsyncResult _result = base.BeginInvoke("GetLevelWatchedDeviceStateArchivePaged", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The out parameter comes back through _args: EndInvoke fills _args[0] with the total
            /// item count, so the array must have exactly one slot per out parameter, in contract
            /// order.
            /// </summary>
            public Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive[] EndGetLevelWatchedDeviceStateArchivePaged(out int extTotalItemsCount, System.IAsyncResult result) {
                object[] _args = new object[1];
                Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive[] _result = ((Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive[])(base.EndInvoke("GetLevelWatchedDeviceStateArchivePaged", _args, result)));
                // The total count is of all matching archive entries, not of this page, so it can
                // exceed the returned array's length (for example page size 50, page index 2,
                // total 180 gives up to 50 items).
                extTotalItemsCount = ((int)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Preprocessing takes the name of an uploaded transactions file and the card type, and
            /// reports which cards are unassigned and which can be imported.
            /// </summary>
            public System.IAsyncResult BeginPreprocessPaymentCardData(string extTransactionsFileName, Ixrazo.Control.InterfaceSIL.PaymentCardType extCardType, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = extTransactionsFileName;
                _args[1] = extCardType;
                System.IAsyncResult _result = base.BeginInvoke("PreprocessPaymentCardData", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndPreprocessPaymentCardData(out Ixrazo.Control.Interface.MILAVIK.PaymentCard[] extUnassignedCards, out Ixrazo.Control.Interface.MILAVIK.PaymentCard[] extCardsForImport, System.IAsyncResult result) {
                // EndInvoke fills the two out parameters by position: slot 0 is the unassigned
                // cards and slot 1 the cards for import. Swapping the slots or the contract order
                // would silently exchange the two lists.
                object[] _args = new object[2];
                // The bool result and the out arrays are read separately; the arrays are copied
                // out of _args even when the result is false.
                bool _result = ((bool)(base.EndInvoke("PreprocessPaymentCardData", _args, result)));
                extUnassignedCards = ((Ixrazo.Control.Interface.MILAVIK.PaymentCard[])(_args[0]));
                extCardsForImport = ((Ixrazo.Control.Interface.MILAVIK.PaymentCard[])(_args[1]));
                return _result;
            }
            
            /// <summary>
            /// The import takes the same file name and card type, plus the IDs picked from the
            /// cards the preprocessing step offered for import.
            /// </summary>
            public System.IAsyncResult BeginImportPaymentCardData(string extTransactionsFileName, Ixrazo.Control.InterfaceSIL.PaymentCardType extCardType, System.Guid[] extCardsForImportIDs, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = extTransactionsFileName;
                _args[1] = extCardType;
                _args[2] = extCardsForImportIDs;
                System.IAsyncResult _result = base.BeginInvoke("ImportPaymentCardData", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndImportPaymentCardData(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("ImportPaymentCardData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The first chunk of an upload goes through this operation. Its string result is the
            /// only value the later calls can use for extTransactionsFileName.
            /// </summary>
            public System.IAsyncResult BeginBeginUploadPaymentCardData(byte[] extDataChunk, bool extLastChunk, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = extDataChunk;
                _args[1] = extLastChunk;
                System.IAsyncResult _result = base.BeginInvoke("BeginUploadPaymentCardData", _args, callback, asyncState);
                return _result;
            }
            
            public string EndBeginUploadPaymentCardData(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("BeginUploadPaymentCardData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Every chunk after the first is sent here with the name returned by the first call.
            /// extLastChunk marks the final chunk of the file.
            /// </summary>
            public System.IAsyncResult BeginContinueUploadPaymentCardData(byte[] extDataChunk, string extTransactionsFileName, bool extLastChunk, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = extDataChunk;
                _args[1] = extTransactionsFileName;
                _args[2] = extLastChunk;
                System.IAsyncResult _result = base.BeginInvoke("ContinueUploadPaymentCardData", _args, callback, asyncState);
                return _result;
            }
            
            public void EndContinueUploadPaymentCardData(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ContinueUploadPaymentCardData", _args, result);
            }
            
            public System.IAsyncResult BeginAddPaymentCard(Ixrazo.Control.Interface.MILAVIK.PaymentCard extNewCard, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extNewCard;
                System.IAsyncResult _result = base.BeginInvoke("AddPaymentCard", _args, callback, asyncState);
                return _result;
            }
            
            public void EndAddPaymentCard(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("AddPaymentCard", _args, result);
            }
            
            public System.IAsyncResult BeginUpdatePaymentCard(Ixrazo.Control.Interface.MILAVIK.PaymentCard extCard, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extCard;
                System.IAsyncResult _result = base.BeginInvoke("UpdatePaymentCard", _args, callback, asyncState);
                return _result;
            }
            
            public void EndUpdatePaymentCard(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdatePaymentCard", _args, result);
            }
            
            public System.IAsyncResult BeginDeletePaymentCard(System.Guid extCardID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extCardID;
                System.IAsyncResult _result = base.BeginInvoke("DeletePaymentCard", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDeletePaymentCard(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeletePaymentCard", _args, result);
            }
            
            public System.IAsyncResult BeginReadAllPaymentCards(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("ReadAllPaymentCards", _args, callback, asyncState);
                return _result;
            }
            
            public Ixrazo.Control.Interface.MILAVIK.PaymentCard[] EndReadAllPaymentCards(System.IAsyncResult result) {
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.PaymentCard[] _result = ((Ixrazo.Control.Interface.MILAVIK.PaymentCard[])(base.EndInvoke("ReadAllPaymentCards", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDeviceStatesOfInProgressRide(System.Guid extDeviceId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extDeviceId;
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceStatesOfInProgressRide", _args, callback, asyncState);
                return _result;
            }
            
            public Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] EndGetDeviceStatesOfInProgressRide(System.IAsyncResult result) {
                object[] _args = new object[0];
                Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[] _result = ((Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive[])(base.EndInvoke("GetDeviceStatesOfInProgressRide", _args, result)));
                return _result;
            }
        }
    }

    /// <summary>
    /// Carries a duplex callback's payload. results holds the callback arguments by position: 0 is
    /// the device and 1 is the received event.
    /// </summary>
    public class NewWatchedDeviceRxEventReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public NewWatchedDeviceRxEventReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ixrazo.Control.Interface.MILAVIK.WatchedDevice extWatchedDevice {
            get {
                // RaiseExceptionIfNecessary throws if the call failed or was cancelled, so results
                // is never read in those cases.
                this.RaiseExceptionIfNecessary();
                return ((Ixrazo.Control.Interface.MILAVIK.WatchedDevice)(this.results[0]));
            }
        }
        public Ixrazo.Control.Interface.MILAVIK.WatchedDeviceRxEvent extRxEvent {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ixrazo.Control.Interface.MILAVIK.WatchedDeviceRxEvent)(this.results[1]));
            }
        }
    }
    
    /// <summary>
    /// Callback payload: results[0] is the user ID and results[1] the replacement place name
    /// definitions.
    /// </summary>
    public class CustomPlaceNameDefinitionsReplacedReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public CustomPlaceNameDefinitionsReplacedReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Guid extUserID {
            get {
                // Reading either property on a failed or cancelled callback throws instead of
                // returning a default.
                this.RaiseExceptionIfNecessary();
                return ((System.Guid)(this.results[0]));
            }
        }
        
        public Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition[] extPlaceNameDefinitions {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ixrazo.Control.Interface.MILAVIK.CustomPlaceNameDefinition[])(this.results[1]));
            }
        }
    }
}
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel {
    
    
    /// <summary>
    /// View-Model of the view presenting the web user password setup dialog
    /// </summary>
    public class SetWebUserPasswordViewModel : Ixrazo.Utils.Silverlight.ViewModelBase, Ixrazo.Control.WEB.ClientSIL.Interface.ISetWebUserPasswordViewModel, Ixrazo.Utils.Silverlight.Interface.IViewModel<Ixrazo.Control.WEB.ClientSIL.Interface.ISetWebUserPasswordView>, Ixrazo.Utils.Silverlight.Interface.IGeneralViewModel, System.IDisposable {
        
        private object syncObj;
        
        private DanielVaughan.Logging.ILog log;
        
        /// <summary>
        /// Starts as Cancel in the constructor, so a close that does not go through CloseOk reports
        /// Cancel.
        /// </summary>
        private System.Windows.MessageBoxResult dialogResult;
        
        /// <summary>
        /// Holds the delegate strongly so it lives as long as this view model while the view refers
        /// to it only through the weak handler.
        /// </summary>
        private System.EventHandler<System.EventArgs> viewClosedCallbackReference;
        
        private Ixrazo.Utils.Silverlight.WeakReferenceEventHandler<System.EventArgs> viewClosedCallbackWeakEventHandler;
        
        private bool alreadyDisposed;
        
        private string _viewCaption;
        
        private string _userName;
        
        private string _password;
        
        private string _passwordConfirmation;
        
        private Ixrazo.Utils.Silverlight.RelayCommand _closeOkCommand;
        
        private Ixrazo.Utils.Silverlight.RelayCommand _closeCancelCommand;
        
        /// <summary>
        /// Re-checks the guard because the command can be executed without a prior CanExecute
        /// query.
        /// </summary>
        private void CloseOk(object extParam) {
            if (this.CanCloseOk(extParam)) {
                this.dialogResult = System.Windows.MessageBoxResult.OK;
                ((Ixrazo.Utils.Silverlight.Interface.ISilverlightChildWindowView)(this.View)).Close();
            }
        }
        
        /// <summary>
        /// OK is allowed only when both fields are non-empty and equal by ordinal comparison. For
        /// example "abc" and "abc" enable OK, while "abc" and "ABC" do not.
        /// </summary>
        private bool CanCloseOk(object extParam) {
            // The getters never return null, so Length is safe here.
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
                ((Ixrazo.Utils.Silverlight.Interface.ISilverlightChildWindowView)(this.View)).Close();
            }
        }
        
        private bool CanCloseCancel(object extParam) {
            return true;
        }
        
        /// <summary>
        /// Reports the result stored by CloseOk or CloseCancel, or the initial Cancel if the window
        /// was closed some other way.
        /// </summary>
        private void viewClosedCallback(object sender, System.EventArgs e) {
            if ((this.OnViewClosed != null)) {
                this.OnViewClosed(this, this.dialogResult);
            }
        }
        
        /// <summary>
        /// The alreadyDisposed flag makes the unsubscription run once even if dispose is called
        /// repeatedly.
        /// </summary>
        protected override void OnDispose(bool extDisposing) {
            base.OnDispose(extDisposing);
            if ((this.alreadyDisposed == false)) {
                this.alreadyDisposed = true;
                ((Ixrazo.Utils.Silverlight.Interface.ISilverlightChildWindowView)(this.View)).Closed -= new System.EventHandler(this.viewClosedCallbackWeakEventHandler.EventHandler);
            }
        }

        public SetWebUserPasswordViewModel(Ixrazo.Control.WEB.ClientSIL.Interface.ISetWebUserPasswordView extView, Ixrazo.Utils.Silverlight.Interface.IUIDispatcher extUIDispatcher, Ixrazo.Utils.Silverlight.Interface.IUserInactivityDetector extInactivityDetector, Ixrazo.Utils.Silverlight.Interface.IUserInactivityConfigurationProvider extUserInactivityConfig, Ixrazo.Utils.Silverlight.Interface.IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, DanielVaughan.Logging.ILog extLog) : 
                base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor) {
            // Every property accessor locks this object, so it must exist before any property is
            // touched.
            this.syncObj = new object();
            if ((extLog == null)) {
                throw new System.ArgumentNullException("extLog");
            }
            this.log = extLog;
            // Cancel is the default result, so the handler always receives a defined value.
            this.dialogResult = System.Windows.MessageBoxResult.Cancel;
            // The weak handler wraps the stored delegate, so the view's Closed event does not keep
            // this view model alive.
            this.viewClosedCallbackReference = new System.EventHandler<System.EventArgs>(this.viewClosedCallback);
            this.viewClosedCallbackWeakEventHandler = new Ixrazo.Utils.Silverlight.WeakReferenceEventHandler<System.EventArgs>(this.viewClosedCallbackReference);
            ((Ixrazo.Utils.Silverlight.Interface.ISilverlightChildWindowView)(this.View)).Closed += new System.EventHandler(this.viewClosedCallbackWeakEventHandler.EventHandler);
        }
        
        /// <summary>
        /// A null caption is stored as an empty string. The getter therefore never returns null.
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
                    // The change notification is raised only when the value differs, and it runs
                    // inside the lock, so handlers run while syncObj is held.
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
        /// Same null-to-empty rule as ViewCaption; bindings never see null.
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
        /// The null-to-empty rule here is what CanCloseOk relies on when it reads Length.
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
                    // A change here alters what CanCloseOk returns, but this setter raises only
                    // PropertyChanged for Password.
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
        
        public Ixrazo.Control.WEB.ClientSIL.Interface.ISetWebUserPasswordView View {
            get {
                return ((Ixrazo.Control.WEB.ClientSIL.Interface.ISetWebUserPasswordView)(base.View));
            }
        }
        
        /// <summary>
        /// Compared with Password in CanCloseOk; null is stored as empty, which keeps OK disabled.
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
        /// The command is created lazily under the lock, so every caller gets the same instance.
        /// </summary>
        public Ixrazo.Utils.Silverlight.RelayCommand CloseOkCommand {
            get {
                lock (this.syncObj)
                {
                    if ((this._closeOkCommand == null)) {
                        // CanCloseOk is the command's predicate, so the OK button is enabled only
                        // for a matching, non-empty pair.
                        this._closeOkCommand = new Ixrazo.Utils.Silverlight.RelayCommand(new System.Action<object>(this.CloseOk), new System.Predicate<object>(this.CanCloseOk));
                    }
                    return this._closeOkCommand;
                }
            }
        }
        
        /// <summary>
        /// Lazily created once; cancel is always allowed.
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
    
    /// <summary>
    /// View-Model - responsible for operations performed by the view.
    /// </summary>
    public class SubordinateUsersForDeviceViewModel : Ixrazo.Utils.Silverlight.DialogViewModelBase<Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceView, Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceViewModel>, Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceViewModel, Ixrazo.Utils.Silverlight.Interface.IDialogViewModel<Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceView, Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceViewModel>, Ixrazo.Utils.Silverlight.Interface.IViewModel<Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceView>, Ixrazo.Utils.Silverlight.Interface.IGeneralViewModel, System.IDisposable {
        
        private DanielVaughan.Logging.ILog log;
        
        private string _viewCaption;
        
        private System.Collections.ObjectModel.ObservableCollection<Ixrazo.Control.Interface.MILAVIK.WebUser> _users;
        
        /// <summary>
        /// The log is checked after the base constructor runs, so the base class is already
        /// initialised when a null log throws.
        /// </summary>
        public SubordinateUsersForDeviceViewModel(Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceView extView, Ixrazo.Utils.Silverlight.Interface.IUIDispatcher extDispatcher, Ixrazo.Utils.Silverlight.Interface.IUserInactivityDetector extInactivityDetector, Ixrazo.Utils.Silverlight.Interface.IUserInactivityConfigurationProvider extUserInactivityConfig, Ixrazo.Utils.Silverlight.Interface.IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, DanielVaughan.Logging.ILog extLog) : 
                base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor) {
            if ((extLog == null)) {
                throw new System.ArgumentNullException("extLog");
            }
            this.log = extLog;
            // Users is assigned once here through the private setter. Callers change its contents
            // rather than replacing it, so bindings to the collection stay valid.
            this.Users = new System.Collections.ObjectModel.ObservableCollection<Ixrazo.Control.Interface.MILAVIK.WebUser>();
        }
        
        /// <summary>
        /// Unlike the password dialog, this caption keeps null as null.
        /// </summary>
        public virtual string ViewCaption {
            get {
                // syncObj comes from the base class and guards the same state as its members.
                lock (this.syncObj)
                {
                    return this._viewCaption;
                }
            }
            set {
                lock (this.syncObj)
                {
                    if ((value != this._viewCaption)) {
                        this._viewCaption = value;
                        this.CallPropertyChanged("ViewCaption");
                    }
                }
            }
        }
        
        public virtual System.Collections.ObjectModel.ObservableCollection<Ixrazo.Control.Interface.MILAVIK.WebUser> Users {
            get {
                lock (this.syncObj)
                {
                    return this._users;
                }
            }
            private set {
                lock (this.syncObj)
                {
                    if ((value != this._users)) {
                        this._users = value;
                        this.CallPropertyChanged("Users");
                    }
                }
            }
        }
        
        protected override bool CanCloseCancel(object extParam) {
            return true;
        }
        
        /// <summary>
        /// OK is always allowed because this dialog only lists users and has nothing to validate.
        /// </summary>
        protected override bool CanCloseOk(object extParam) {
            return true;
        }
        
        /// <summary>
        /// The explicit interface members forward to the base class, so interface callers and base
        /// callers share one command and one event.
        /// </summary>
        Ixrazo.Utils.Silverlight.RelayCommand Ixrazo.Utils.Silverlight.Interface.IDialogViewModel<Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceView, Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceViewModel>.CloseOkCommand {
            get {
                return base.CloseOkCommand;
            }
        }
        
        Ixrazo.Utils.Silverlight.RelayCommand Ixrazo.Utils.Silverlight.Interface.IDialogViewModel<Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceView, Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceViewModel>.CloseCancelCommand {
            get {
                return base.CloseCancelCommand;
            }
        }
        
        /// <summary>
        /// Handlers added through the interface are stored on the base event, so the base class
        /// raises them when the dialog closes.
        /// </summary>
        event System.Action<Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceViewModel, System.Windows.MessageBoxResult> Ixrazo.Utils.Silverlight.Interface.IDialogViewModel<Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceView, Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceViewModel>.OnViewClosed {
            add {
                base.OnViewClosed += value;
            }
            remove {
                base.OnViewClosed -= value;
            }
        }
    }
}
