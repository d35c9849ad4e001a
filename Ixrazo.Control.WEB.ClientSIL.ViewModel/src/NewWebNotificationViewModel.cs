/*
 * Backs a notification dialog that exposes a single Confirmed flag and lets the dialog close by
 * either button without any check. Closing, the close commands and the closed event all come from
 * the dialog base class. The explicit interface members here only hand those base members out
 * under the dialog interface typed for this view and view model.
 */
using System;
using System.Windows;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using JetBrains.Annotations;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class NewWebNotificationViewModel : DialogViewModelBaseWithValidation<INewWebNotificationView, INewWebNotificationViewModel>, INewWebNotificationViewModel
    {
        #region Attributes

        private Boolean _confirmed;

        #endregion

        #region Protected Helpers

        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        /// <summary>
        /// OK always closes, and base.CanCloseOk is not called, so any validation the base performs
        /// on OK does not apply to this dialog.
        /// </summary>
        protected override bool CanCloseOk(object extParam)
        {
            return true;
        }

        #endregion

        #region Lifecycle

        public NewWebNotificationViewModel
            (
            [NotNull] INewWebNotificationView extView, 
            [NotNull] IUIDispatcher extDispatcher, 
            [NotNull] IUserInactivityDetector extInactivityDetector, 
            [NotNull] IUserInactivityConfigurationProvider extUserInactivityConfig, 
            [NotNull] IUserInactivityTimeoutProcessor extUserInactivityTOProcessor
            ) 
            : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
        }

        #endregion

        #region Public Properties

        public virtual Boolean Confirmed
        {
            get { return _confirmed; }
            set
            {
                // The notification fires only when the value actually flips, so setting true twice
                // raises PropertyChanged once.
                if (value != _confirmed)
                {
                    _confirmed = value;
                    CallPropertyChanged("Confirmed");
                }
            }
        }

        #endregion

        #region INewWebNotificationViewModel Members

        /// <summary>
        /// This explicit implementation returns base.CloseOkCommand, so callers holding only the
        /// interface reach the base OK handling.
        /// </summary>
        RelayCommand IDialogViewModel<INewWebNotificationView, INewWebNotificationViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<INewWebNotificationView, INewWebNotificationViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        event Action<INewWebNotificationViewModel, MessageBoxResult> IDialogViewModel<INewWebNotificationView, INewWebNotificationViewModel>.OnViewClosed
        {
            // Handlers added or removed through the interface are attached to the base
            // OnViewClosed event, so whatever the base raises reaches them with this view model
            // and the dialog result.
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }

        #endregion
    }
}
