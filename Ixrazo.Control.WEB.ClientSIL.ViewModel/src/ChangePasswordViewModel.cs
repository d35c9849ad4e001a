/*
 * Backs a password-change dialog that holds old, new and confirmation passwords, exposes OK and
 * Cancel commands, and reports which choice closed the view. The constructor sets Cancel as the
 * default result and subscribes to the view's Closed event through a WeakReferenceEventHandler.
 * CloseOk or CloseCancel records the result and then closes the view; the Closed callback raises
 * OnViewClosed with that recorded result. OnDispose removes the subscription once. One lock guards
 * every string property and the lazy creation of both commands, and each string getter returns
 * empty instead of null.
 */
using System;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using System.Windows;

using DanielVaughan.Logging;
using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class ChangePasswordViewModel : ViewModelBase, IChangePasswordViewModel
    {
        public static event Action<IChangePasswordViewModel, MessageBoxResult> EditPasswordFinishedEvent;
        private Object syncObj = new Object();
        private DanielVaughan.Logging.ILog log;

        /// <summary>
        /// Only CloseOk sets OK, so a view closed by any other path reports the Cancel set in the
        /// constructor.
        /// </summary>
        private MessageBoxResult dialogResult;
        /// <summary>
        /// This field holds the delegate in addition to the weak handler, so the object keeps a
        /// strong reference to it for its own lifetime.
        /// </summary>
        private EventHandler<EventArgs> viewClosedCallbackReference;
        private WeakReferenceEventHandler<EventArgs> viewClosedCallbackWeakEventHandler;

        private bool alreadyDisposed;
        private string _viewCaption;


        /// <summary>
        /// The check runs again here because the command can be executed directly, not only through
        /// its can-execute test.
        /// </summary>
        private void CloseOk(object extParam)
        {
            if (CanCloseOk(extParam))
            {
                // The result is stored before Close so it is already set when the Closed callback
                // reads it.
                dialogResult = MessageBoxResult.OK;

                View.Close();
            }
        }

        /// <summary>
        /// The old password is not checked. Matching uses case-sensitive ordinal string equality:
        /// "abc"/"abc" passes, "abc"/"ABC" fails, and an empty new password fails even when the
        /// confirmation is also empty. Length cannot meet null because the getters turn null into
        /// empty.
        /// </summary>
        private bool CanCloseOk(object extParam)
        {
            if (NewPassword.Length == 0) return false;
            if (NewPasswordConfirmation.Length == 0) return false;
            if (NewPassword != NewPasswordConfirmation) return false;

            return true;
        }


        private void CloseCancel(object extParam)
        {
            if (CanCloseCancel(extParam))
            {
                dialogResult = MessageBoxResult.Cancel;

                View.Close();
            }
        }


        private bool CanCloseCancel(object extParam)
        {
            return true;
        }


        /// <summary>
        /// Passes the stored result to OnViewClosed subscribers and does nothing if there are none.
        /// </summary>
        private void viewClosedCallback(object sender,
                                        EventArgs e)
        {
            if (OnViewClosed != null) OnViewClosed(this, dialogResult);
        }


        /// <summary>
        /// The base runs first. The flag makes the unsubscribe happen once, even across repeated
        /// calls, and it runs whatever extDisposing is.
        /// </summary>
        protected override void OnDispose(bool extDisposing)
        {
            base.OnDispose(extDisposing);
            
            if (!alreadyDisposed)
            {
                alreadyDisposed = true;

                // This removes the same EventHandler member the constructor added; any other
                // instance would leave the view subscribed.
                View.Closed -= viewClosedCallbackWeakEventHandler.EventHandler;
            }
        }


        public ChangePasswordViewModel(IChangePasswordView extView,
                                       IUIDispatcher extUIDispatcher,
                                       IUserInactivityDetector extInactivityDetector,
                                       IUserInactivityConfigurationProvider extUserInactivityConfig,
                                       IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
                                       ILog extLog)
            : base(extView,
                   extUIDispatcher,
                   extInactivityDetector,
                   extUserInactivityConfig,
                   extUserInactivityTOProcessor)
        {
            if (extLog == null) throw new ArgumentNullException("extLog");

            this.log = extLog;

            this.dialogResult = MessageBoxResult.Cancel;

            this.viewClosedCallbackReference = new EventHandler<EventArgs>(this.viewClosedCallback);
            this.viewClosedCallbackWeakEventHandler = new WeakReferenceEventHandler<EventArgs>(this.viewClosedCallbackReference);
            // Closed is connected to the weak handler's EventHandler, not directly to
            // viewClosedCallback.
            View.Closed += viewClosedCallbackWeakEventHandler.EventHandler;
        }


        public string ViewCaption
        {
            get
            {
                // All properties share syncObj, and CallPropertyChanged runs while the lock is
                // held.
                lock (syncObj)
                {
                    if (_viewCaption == null)
                    {
                        _viewCaption = string.Empty;
                    }

                    return _viewCaption;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // The check compares with the raw field before null becomes empty. When the
                    // field holds "" and value is null, the two differ, so "" is stored again and
                    // a notification is still raised.
                    if (value != _viewCaption)
                    {
                        if (value != null)
                        {
                            _viewCaption = value;
                        }
                        else
                        {
                            _viewCaption = string.Empty;
                        }

                        CallPropertyChanged("ViewCaption");
                    }
                }
            }
        }


        public event Action<IChangePasswordViewModel, MessageBoxResult> OnViewClosed;
        private string _oldPassword;
        private string _newPassword;


        public string OldPassword
        {
            get
            {
                lock (syncObj)
                {
                    if (_oldPassword == null)
                    {
                        _oldPassword = string.Empty;
                    }

                    return _oldPassword;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _oldPassword)
                    {
                        if (value != null)
                        {
                            _oldPassword = value;
                        }
                        else
                        {
                            _oldPassword = string.Empty;
                        }

                        // Raised only when the stored value actually changed, apart from the
                        // null-to-empty case noted for ViewCaption.
                        CallPropertyChanged("OldPassword");
                    }
                }
            }
        }


        public string NewPassword
        {
            get
            {
                lock (syncObj)
                {
                    if (_newPassword == null)
                    {
                        _newPassword = string.Empty;
                    }

                    return _newPassword;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _newPassword)
                    {
                        if (value != null)
                        {
                            _newPassword = value;
                        }
                        else
                        {
                            _newPassword = string.Empty;
                        }

                        CallPropertyChanged("NewPassword");
                    }
                }
            }
        }


        public IChangePasswordView View
        {
            // Casts the base view to the dialog-specific interface so Close and Closed can be
            // used.
            get { return (IChangePasswordView)(base.View); }
        }
        private string _newPasswordConfirmation;
        private RelayCommand _closeOkCommand;
        private RelayCommand _closeCancelCommand;


        public string NewPasswordConfirmation
        {
            get
            {
                lock (syncObj)
                {
                    if (_newPasswordConfirmation == null)
                    {
                        _newPasswordConfirmation = string.Empty;
                    }

                    return _newPasswordConfirmation;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _newPasswordConfirmation)
                    {
                        if (value != null)
                        {
                            _newPasswordConfirmation = value;
                        }
                        else
                        {
                            _newPasswordConfirmation = string.Empty;
                        }

                        CallPropertyChanged("NewPasswordConfirmation");
                    }
                }
            }
        }


        /// <summary>
        /// Created on first access under the lock, then the same instance is returned. CanCloseOk
        /// is its can-execute check, so OK stays unavailable until the new password and its
        /// confirmation match.
        /// </summary>
        public RelayCommand CloseOkCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_closeOkCommand == null)
                    {
                        _closeOkCommand = new RelayCommand(this.CloseOk,
                                                           this.CanCloseOk);
                    }

                    return _closeOkCommand;
                }
            }
        }


        /// <summary>
        /// Built the same lazy way; its check always returns true.
        /// </summary>
        public RelayCommand CloseCancelCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_closeCancelCommand == null)
                    {
                        _closeCancelCommand = new RelayCommand(this.CloseCancel,
                                                               this.CanCloseCancel);
                    }

                    return _closeCancelCommand;
                }
            }
        }
    }
}
