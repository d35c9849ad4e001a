/*
 * A dialog view model that holds a caption and an observable list of web users for the view to
 * bind to. Both properties read and write under the base's syncObj and raise PropertyChanged only
 * when the value actually changes. OK and Cancel are always allowed. The explicit interface
 * members pass through to the base's lazily created commands and its OnViewClosed event, so
 * callers using the interface share state with callers using the class.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel {
    /// <summary>
    /// View-Model - responsible for operations performed by the view.
    /// </summary>
    public class SubordinateUsersForDeviceViewModel : Ixrazo.Utils.Silverlight.DialogViewModelBase<Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceView, Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceViewModel>, Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceViewModel, Ixrazo.Utils.Silverlight.Interface.IDialogViewModel<Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceView, Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceViewModel>, Ixrazo.Utils.Silverlight.Interface.IViewModel<Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceView>, Ixrazo.Utils.Silverlight.Interface.IGeneralViewModel, System.IDisposable {
        
        private DanielVaughan.Logging.ILog log;
        
        private string _viewCaption;
        
        private System.Collections.ObjectModel.ObservableCollection<Ixrazo.Control.Interface.MILAVIK.WebUser> _users;
        
        public SubordinateUsersForDeviceViewModel(Ixrazo.Control.WEB.ClientSIL.Interface.ISubordinateUsersForDeviceView extView, Ixrazo.Utils.Silverlight.Interface.IUIDispatcher extDispatcher, Ixrazo.Utils.Silverlight.Interface.IUserInactivityDetector extInactivityDetector, Ixrazo.Utils.Silverlight.Interface.IUserInactivityConfigurationProvider extUserInactivityConfig, Ixrazo.Utils.Silverlight.Interface.IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, DanielVaughan.Logging.ILog extLog) : 
                base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor) {
            // This check runs after the base constructor, which has already subscribed to the
            // view's Closed event by the time it throws.
            if ((extLog == null)) {
                throw new System.ArgumentNullException("extLog");
            }
            this.log = extLog;
            // The only assignment, since the setter is private. Users is never null afterwards,
            // and callers fill or clear this same collection rather than replacing it.
            this.Users = new System.Collections.ObjectModel.ObservableCollection<Ixrazo.Control.Interface.MILAVIK.WebUser>();
        }
        
        public virtual string ViewCaption {
            get {
                // This is the lock the base uses when it creates the close commands, so property
                // access and command creation never run at the same time.
                lock (this.syncObj)
                {
                    return this._viewCaption;
                }
            }
            set {
                lock (this.syncObj)
                {
                    // String != compares contents, so assigning an equal caption from another
                    // string instance raises no PropertyChanged. For example, setting "Users"
                    // twice notifies only once.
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
                    // Collections compare by reference here, so the event fires only when a
                    // different collection instance is set.
                    if ((value != this._users)) {
                        this._users = value;
                        this.CallPropertyChanged("Users");
                    }
                }
            }
        }
        
        /// <summary>
        /// Cancel is always allowed, so CloseCancelCommand is never disabled.
        /// </summary>
        protected override bool CanCloseCancel(object extParam) {
            return true;
        }
        
        /// <summary>
        /// OK is always allowed, with no check on the list or the caption before the view closes.
        /// </summary>
        protected override bool CanCloseOk(object extParam) {
            return true;
        }
        
        /// <summary>
        /// Gives interface callers the same cached command instance as the public base property.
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
        /// Add and remove forward to the base event, so a handler subscribed through the interface
        /// is raised by the base's viewClosedCallback with this view model and the result.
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
