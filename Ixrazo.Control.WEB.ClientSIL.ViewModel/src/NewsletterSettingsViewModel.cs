/*
 * Backs a dialog with a newsletter on/off flag and an email address, and raises property-change
 * notifications only when a value really changes. Closing with OK needs the base class check to
 * pass first, then a non-empty email whenever the newsletter is active; Cancel can always close.
 * The dialog interface's commands and close event are implemented explicitly and forward straight
 * to the base class members.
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
    /// <summary>
    /// Dialog for turning the newsletter on or off and setting its email address.
    /// </summary>
    public class NewsletterSettingsViewModel : DialogViewModelBaseWithValidation<INewsletterSettingsView, INewsletterSettingsViewModel>, INewsletterSettingsViewModel
    {
        public static event Action<INewsletterSettingsViewModel, MessageBoxResult> EditNewsletterSettingsFinishedEvent;
        #region Attributes

        private readonly ILog log;

        private Boolean _newsletterActive;

        private String _newsletterEmail;

        private object syncObj = new object();

        #endregion

        #region Lifecycle

        /// <summary>
        /// The five dialog and inactivity services go to the base constructor. Only the log is
        /// checked here, throwing ArgumentNullException when it is null.
        /// </summary>
        public NewsletterSettingsViewModel
            (
            [NotNull] INewsletterSettingsView extView,
            [NotNull] IUIDispatcher extDispatcher,
            [NotNull] IUserInactivityDetector extInactivityDetector,
            [NotNull] IUserInactivityConfigurationProvider extUserInactivityConfig,
            [NotNull] IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            [NotNull] ILog extLog
            )
            : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }

            log = extLog;
        }

        #endregion

        #region Public Properties

        public virtual Boolean NewsletterActive
        {
            get { return _newsletterActive; }
            set
            {
                // Comparing before assigning means setting the same value again raises no
                // PropertyChanged. For example, setting true twice notifies only once.
                if (value != _newsletterActive)
                {
                    _newsletterActive = value;

                    CallPropertyChanged("NewsletterActive");
                }
            }
        }

        public virtual string NewsletterEmail
        {
            get
            {
                // A field that was never set is still null. It is reported as empty so callers can
                // read Length safely.
                if (_newsletterEmail == null)
                {
                    return String.Empty;
                }
                return _newsletterEmail;
            }
            set
            {
                // String inequality compares contents, so assigning text equal to the current text
                // raises no notification.
                if (value != _newsletterEmail)
                {
                    // Null becomes an empty string, so the Length check in CanCloseOk never meets
                    // null.
                    _newsletterEmail = value ?? String.Empty;

                    CallPropertyChanged("NewsletterEmail");
                }
            }
        }

        #endregion

        #region Protected Helpers

        /// <summary>
        /// Cancel ignores validation state and is never blocked.
        /// </summary>
        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        /// <summary>
        /// An email is required only while the newsletter is active; turning it off may be saved
        /// with an empty address.
        /// </summary>
        protected override bool CanCloseOk(object extParam)
        {
            // validace pred zavrenim okna
            if (!base.CanCloseOk(extParam))
            {
                // The email rule below runs only after the base check has passed.
                return false;
            }

            // kdyz je aktivni odber novinek, email musi byt vyplněn
            if (NewsletterActive && NewsletterEmail.Length <= 0)
            {
                return false;
            }

            // With NewsletterActive false and an empty email, this line is reached and OK is
            // allowed. With it true, a non-empty address such as "a@b" is needed to get here.
            return true;
        }

        #endregion

        #region INewsletterSettingsViewModel Members

        /// <summary>
        /// Interface callers get the base class's own OK and Cancel commands, not separate ones.
        /// </summary>
        RelayCommand IDialogViewModel<INewsletterSettingsView, INewsletterSettingsViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<INewsletterSettingsView, INewsletterSettingsViewModel >.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        event Action<INewsletterSettingsViewModel, MessageBoxResult> IDialogViewModel<INewsletterSettingsView, INewsletterSettingsViewModel>.OnViewClosed
        {
            // Handlers added through the interface are stored in the base OnViewClosed event and
            // removed from it the same way.
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }

        #endregion
    }
}
