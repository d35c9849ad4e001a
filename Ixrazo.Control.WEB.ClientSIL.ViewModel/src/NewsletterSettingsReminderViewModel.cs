/*
 * Drives a reminder dialog that asks for a newsletter e-mail address and offers three ways out. OK
 * is allowed only once base validation passes and the address is non-empty. Cancel is always
 * allowed. A postpone command records MessageBoxResult.Yes as the dialog result and closes the
 * view. The postpone command is built lazily under a lock, while OK, Cancel and the closed event
 * come from the dialog base class and are exposed through explicit interface members.
 */
using System;
using System.Windows;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using DanielVaughan.Logging;
using JetBrains.Annotations;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class NewsletterSettingsReminderViewModel : DialogViewModelBaseWithValidation<INewsletterSettingsReminderView, INewsletterSettingsReminderViewModel>, INewsletterSettingsReminderViewModel
    {
        #region Attributes

        private readonly ILog log;

        private String _newsletterEmail;

        private RelayCommand _closePostponeCommand;

        /// <summary>
        /// Guards the lazy creation of the postpone command, so concurrent first reads build only
        /// one instance.
        /// </summary>
        private object syncObj = new object();

        #endregion

        #region Private Helpers

        private void ClosePostpone(object extParam)
        {
            // validace
            if (CanClosePostpone(extParam))
            {
                // Yes is the result that marks a postpone, and it is set before View.Close() so
                // that anything reading dialogResult while the view closes sees Yes.
                dialogResult = MessageBoxResult.Yes;
                View.Close();
            }
        }

        private bool CanClosePostpone(object extParam)
        {
            return true;
        }

        #endregion

        #region Protected Helpers

        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        protected override bool CanCloseOk(object extParam)
        {
            // validace pred zavrenim okna
            if (!base.CanCloseOk(extParam))
            {
                return false;
            }

            // email musi byt vyplněn
            if (NewsletterEmail.Length <= 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Lifecycle

        public NewsletterSettingsReminderViewModel
            (
            [NotNull] INewsletterSettingsReminderView extView,
            [NotNull] IUIDispatcher extDispatcher,
            [NotNull] IUserInactivityDetector extInactivityDetector,
            [NotNull] IUserInactivityConfigurationProvider extUserInactivityConfig,
            [NotNull] IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            [NotNull] ILog extLog
            )
            : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // The base constructor runs before this check, so a null logger is rejected only after
            // the base has been initialised.
            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }

            log = extLog;
        }

        #endregion

        #region Public Properties

        public virtual string NewsletterEmail
        {
            get
            {
                // Null is reported as an empty string, so bindings and the OK check never see
                // null.
                if (_newsletterEmail == null)
                {
                    return String.Empty;
                }
                return _newsletterEmail;
            }
            set
            {
                // The comparison is against the raw field, so assigning null when the field
                // already holds an empty string still stores "" and raises the notification again.
                if (value != _newsletterEmail)
                {
                    _newsletterEmail = value ?? String.Empty;

                    CallPropertyChanged("NewsletterEmail");
                }
            }
        }

        public RelayCommand ClosePostponeCommand
        {
            get
            {
                // The command is created once on first read and cached; later reads return the
                // same command, whose CanExecute is CanClosePostpone and therefore always true.
                lock (syncObj)
                {
                    if (_closePostponeCommand == null)
                    {
                        _closePostponeCommand = new RelayCommand(ClosePostpone, CanClosePostpone);
                    }
                    return _closePostponeCommand;
                }
            }
        }

        #endregion

        #region INewsletterSettingsReminderViewModel Members

        RelayCommand IDialogViewModel<INewsletterSettingsReminderView, INewsletterSettingsReminderViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<INewsletterSettingsReminderView, INewsletterSettingsReminderViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        event Action<INewsletterSettingsReminderViewModel, MessageBoxResult> IDialogViewModel<INewsletterSettingsReminderView, INewsletterSettingsReminderViewModel>.OnViewClosed
        {
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }

        #endregion
    }
}
