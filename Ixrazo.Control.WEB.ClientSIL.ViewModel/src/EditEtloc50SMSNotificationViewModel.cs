/*
 * Backs a dialog that edits SMS notification settings for four numbered user events of one device,
 * identified by DeviceID. Each event has an enabled flag, a message template and two phone
 * numbers. These are held in parallel fields and exposed as properties that call
 * CallPropertyChanged only when the value really changes. Phone numbers are checked in two places.
 * The setters reject a malformed non-empty number at once, but only while that event's flag is on,
 * and CanCloseOk re-checks every enabled event whatever order the properties were set in. The
 * dialog commands and close event come from the base class through explicit interface members.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    #region

    using System;
    using System.Windows;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.Silverlight.Interface;
    using DanielVaughan.Logging;

    #endregion

    /// <summary>
    /// Dialog view model with validation support from its base class; it adds the per-event SMS
    /// fields and the rules CanCloseOk applies to them.
    /// </summary>
    public class EditEtloc50SMSNotificationViewModel : DialogViewModelBaseWithValidation<IEditEtloc50SMSNotificationView,
                                                           IEditEtloc50SMSNotificationViewModel>, IEditEtloc50SMSNotificationViewModel
    {
        public static event Action<IEditEtloc50SMSNotificationViewModel, MessageBoxResult> EditEtloc50SMSNotificationFinishedEvent;
        private ILog log;
        private Guid _deviceID;

        #region Constructors

        /// <summary>
        /// All collaborators except the log go straight to the base constructor, so the base is
        /// fully built before the log argument is checked.
        /// </summary>
        public EditEtloc50SMSNotificationViewModel(
            IEditEtloc50SMSNotificationView extView, IUIDispatcher extDispatcher, 
            IUserInactivityDetector extInactivityDetector, IUserInactivityConfigurationProvider extUserInactivityConfig, IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, 
            ILog extLog)
            : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // A null log fails construction with ArgumentNullException naming the parameter.
            if (extLog == null)
                throw new ArgumentNullException("extLog");

            log = extLog;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Guid equality is by value, so assigning the same ID again makes no CallPropertyChanged
        /// call.
        /// </summary>
        public Guid DeviceID
        {
            get
            {
                return _deviceID;
            }

            set
            {
                if (value != _deviceID)
                {
                    _deviceID = value;
                    CallPropertyChanged("DeviceID");
                }
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Four groups of identical state, one per user event; event N uses the fields with _N_ in
        /// their names. CanCloseOk reads them through the virtual properties, so a subclass
        /// overriding a property also changes what is validated.
        /// </summary>
        private bool _userEvent_1_NotificationSMSEnabled;

        private string _userEvent_1_NotificationSMSTemplate;

        private string _userEvent_1_NotificationSMSTlfNumber1;

        private string _userEvent_1_NotificationSMSTlfNumber2;


        private bool _userEvent_2_NotificationSMSEnabled;

        private string _userEvent_2_NotificationSMSTemplate;

        private string _userEvent_2_NotificationSMSTlfNumber1;

        private string _userEvent_2_NotificationSMSTlfNumber2;


        private bool _userEvent_3_NotificationSMSEnabled;

        private string _userEvent_3_NotificationSMSTemplate;

        private string _userEvent_3_NotificationSMSTlfNumber1;

        private string _userEvent_3_NotificationSMSTlfNumber2;


        private bool _userEvent_4_NotificationSMSEnabled;

        private string _userEvent_4_NotificationSMSTemplate;

        private string _userEvent_4_NotificationSMSTlfNumber1;

        private string _userEvent_4_NotificationSMSTlfNumber2;

        #endregion

        #region Methods

        /// <summary>
        /// Accepts only a string of 12 to 15 characters, all of them digits. Example:
        /// "451234567890" (12 digits) passes; "4512345678" fails on length; "+451234567890" fails
        /// because '+' is not a digit.
        /// </summary>
        private bool CheckPhoneNumber(string extPhoneNumber)
        {
            // Null and empty both count as invalid here; the callers decide separately whether an
            // empty number is allowed.
            if (extPhoneNumber == null || extPhoneNumber.Length <= 0)
            {
                return false;
            }
            else
            {
                // Both bounds are inclusive: length 12 and length 15 pass, while 11 and 16 fail.
                if (extPhoneNumber.Length < 12 || extPhoneNumber.Length > 15)
                {
                    return false;
                }

                // Char.IsDigit accepts any Unicode decimal digit, not only ASCII 0-9, so spaces,
                // dashes and a leading plus are rejected while other scripts' digits pass.
                foreach (char c in extPhoneNumber)
                {
                    if (!Char.IsDigit(c))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Cancelling is never blocked, whatever state the fields are in.
        /// </summary>
        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        /// <summary>
        /// Returns false at the first failing rule. Events are checked in order 1 to 4, and an
        /// event whose flag is off is not checked at all, so its leftover template or numbers never
        /// block OK.
        /// </summary>
        protected override bool CanCloseOk(object extParam)
        {
            // The base class's own validation result takes precedence; if it refuses, none of the
            // SMS rules run.
            if (!base.CanCloseOk(extParam))
                return false;

            #region 1 user event
            // An enabled event needs a non-empty template, at least one non-empty number, and
            // every non-empty number valid.
            if (UserEvent_1_NotificationSMSEnabled)
            {
                // Only null or zero length fails here; a template of spaces counts as filled.
                if (UserEvent_1_NotificationSMSTemplate == null || UserEvent_1_NotificationSMSTemplate.Length == 0)
                {
                    return false;
                }

                // Fails only when both numbers are empty, so a single number in either slot is
                // enough.
                if (UserEvent_1_NotificationSMSTlfNumber1 == null || UserEvent_1_NotificationSMSTlfNumber1.Length == 0)
                {
                    if (UserEvent_1_NotificationSMSTlfNumber2 == null || UserEvent_1_NotificationSMSTlfNumber2.Length == 0)
                    {
                        return false;
                    }
                }

                // Re-validates numbers that may have been assigned while the flag was off, when
                // the setter skipped the check. Example: Number1 empty and Number2 "4712345678901"
                // (13 digits) passes all three number rules.
                if (UserEvent_1_NotificationSMSTlfNumber1 != null && UserEvent_1_NotificationSMSTlfNumber1.Length > 0 && !CheckPhoneNumber(UserEvent_1_NotificationSMSTlfNumber1))
                {
                    return false;
                }

                // An empty second number is allowed as long as the first was filled and valid.
                if (UserEvent_1_NotificationSMSTlfNumber2 != null && UserEvent_1_NotificationSMSTlfNumber2.Length > 0 && !CheckPhoneNumber(UserEvent_1_NotificationSMSTlfNumber2))
                {
                    return false;
                }
            }
            #endregion

            #region 2 user event
            // Event 2 follows exactly the same rules as event 1, applied to its own properties.
            if (UserEvent_2_NotificationSMSEnabled)
            {
                if (UserEvent_2_NotificationSMSTemplate == null || UserEvent_2_NotificationSMSTemplate.Length == 0)
                {
                    return false;
                }

                if (UserEvent_2_NotificationSMSTlfNumber1 == null || UserEvent_2_NotificationSMSTlfNumber1.Length == 0)
                {
                    if (UserEvent_2_NotificationSMSTlfNumber2 == null || UserEvent_2_NotificationSMSTlfNumber2.Length == 0)
                    {
                        return false;
                    }
                }

                if (UserEvent_2_NotificationSMSTlfNumber1 != null && UserEvent_2_NotificationSMSTlfNumber1.Length > 0 && !CheckPhoneNumber(UserEvent_2_NotificationSMSTlfNumber1))
                {
                    return false;
                }

                if (UserEvent_2_NotificationSMSTlfNumber2 != null && UserEvent_2_NotificationSMSTlfNumber2.Length > 0 && !CheckPhoneNumber(UserEvent_2_NotificationSMSTlfNumber2))
                {
                    return false;
                }
            }
            #endregion

            #region 3 user event
            // Event 3 follows exactly the same rules as event 1, applied to its own properties.
            if (UserEvent_3_NotificationSMSEnabled)
            {
                if (UserEvent_3_NotificationSMSTemplate == null || UserEvent_3_NotificationSMSTemplate.Length == 0)
                {
                    return false;
                }

                if (UserEvent_3_NotificationSMSTlfNumber1 == null || UserEvent_3_NotificationSMSTlfNumber1.Length == 0)
                {
                    if (UserEvent_3_NotificationSMSTlfNumber2 == null || UserEvent_3_NotificationSMSTlfNumber2.Length == 0)
                    {
                        return false;
                    }
                }

                if (UserEvent_3_NotificationSMSTlfNumber1 != null && UserEvent_3_NotificationSMSTlfNumber1.Length > 0 && !CheckPhoneNumber(UserEvent_3_NotificationSMSTlfNumber1))
                {
                    return false;
                }

                if (UserEvent_3_NotificationSMSTlfNumber2 != null && UserEvent_3_NotificationSMSTlfNumber2.Length > 0 && !CheckPhoneNumber(UserEvent_3_NotificationSMSTlfNumber2))
                {
                    return false;
                }
            } 
            #endregion

            #region 4 user event
            // Event 4 follows exactly the same rules as event 1, applied to its own properties.
            if (UserEvent_4_NotificationSMSEnabled)
            {
                if (UserEvent_4_NotificationSMSTemplate == null || UserEvent_4_NotificationSMSTemplate.Length == 0)
                {
                    return false;
                }

                if (UserEvent_4_NotificationSMSTlfNumber1 == null || UserEvent_4_NotificationSMSTlfNumber1.Length == 0)
                {
                    if (UserEvent_4_NotificationSMSTlfNumber2 == null || UserEvent_4_NotificationSMSTlfNumber2.Length == 0)
                    {
                        return false;
                    }
                }

                if (UserEvent_4_NotificationSMSTlfNumber1 != null && UserEvent_4_NotificationSMSTlfNumber1.Length > 0 && !CheckPhoneNumber(UserEvent_4_NotificationSMSTlfNumber1))
                {
                    return false;
                }

                if (UserEvent_4_NotificationSMSTlfNumber2 != null && UserEvent_4_NotificationSMSTlfNumber2.Length > 0 && !CheckPhoneNumber(UserEvent_4_NotificationSMSTlfNumber2))
                {
                    return false;
                }
            }
            #endregion
             
            // Reached only when the base check passed and every enabled event met all of its
            // rules.
            return true;
        }
        #endregion

        #region IEditEtloc50SMSNotificationViewModel Members

        /// <summary>
        /// Changing the flag does not re-check numbers already stored. Turning it on after invalid
        /// numbers were set leaves them in place until CanCloseOk rejects them.
        /// </summary>
        public virtual bool UserEvent_1_NotificationSMSEnabled
        {
            get
            {
                return _userEvent_1_NotificationSMSEnabled;
            }

            set
            {
                if (value != _userEvent_1_NotificationSMSEnabled)
                {
                    _userEvent_1_NotificationSMSEnabled = value;
                    CallPropertyChanged("UserEvent_1_NotificationSMSEnabled");
                }
            }
        }

        /// <summary>
        /// No format rule on assignment; only emptiness matters, and only in CanCloseOk.
        /// </summary>
        public virtual string UserEvent_1_NotificationSMSTemplate
        {
            get
            {
                return _userEvent_1_NotificationSMSTemplate;
            }

            set
            {
                if (value != _userEvent_1_NotificationSMSTemplate)
                {
                    _userEvent_1_NotificationSMSTemplate = value;
                    CallPropertyChanged("UserEvent_1_NotificationSMSTemplate");
                }
            }
        }

        /// <summary>
        /// String != compares content, so assigning an equal string from another source does not
        /// count as a change.
        /// </summary>
        public virtual string UserEvent_1_NotificationSMSTlfNumber1
        {
            get
            {
                return _userEvent_1_NotificationSMSTlfNumber1;
            }

            set
            {
                if (value != _userEvent_1_NotificationSMSTlfNumber1)
                {
                    // The check runs only while event 1 is enabled. Null or empty is always
                    // accepted, since clearing a number must stay possible.
                    if (UserEvent_1_NotificationSMSEnabled && (value != null) && (value.Length > 0) && !CheckPhoneNumber(value))
                        throw new ArgumentException(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Exception_InvalidEtloc50SMSNotificationPhoneNumber);
                    
                    _userEvent_1_NotificationSMSTlfNumber1 = value;
                    CallPropertyChanged("UserEvent_1_NotificationSMSTlfNumber1");
                }
            }
        }

        public virtual string UserEvent_1_NotificationSMSTlfNumber2
        {
            get
            {
                return _userEvent_1_NotificationSMSTlfNumber2;
            }

            set
            {
                if (value != _userEvent_1_NotificationSMSTlfNumber2)
                {
                    // Same rule as the first number: checked only while enabled, empty accepted,
                    // and a bad value throws before the field changes.
                    if (UserEvent_1_NotificationSMSEnabled && (value != null) && (value.Length > 0) && !CheckPhoneNumber(value))
                        throw new ArgumentException(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Exception_InvalidEtloc50SMSNotificationPhoneNumber);
                    
                    _userEvent_1_NotificationSMSTlfNumber2 = value;
                    CallPropertyChanged("UserEvent_1_NotificationSMSTlfNumber2");
                }
            }
        }

        /// <summary>
        /// As with event 1, toggling this flag does not re-validate numbers already stored.
        /// </summary>
        public virtual bool UserEvent_2_NotificationSMSEnabled
        {
            get
            {
                return _userEvent_2_NotificationSMSEnabled;
            }

            set
            {
                if (value != _userEvent_2_NotificationSMSEnabled)
                {
                    _userEvent_2_NotificationSMSEnabled = value;
                    CallPropertyChanged("UserEvent_2_NotificationSMSEnabled");
                }
            }
        }

        public virtual string UserEvent_2_NotificationSMSTemplate
        {
            get
            {
                return _userEvent_2_NotificationSMSTemplate;
            }

            set
            {
                if (value != _userEvent_2_NotificationSMSTemplate)
                {
                    _userEvent_2_NotificationSMSTemplate = value;
                    CallPropertyChanged("UserEvent_2_NotificationSMSTemplate");
                }
            }
        }

        public virtual string UserEvent_2_NotificationSMSTlfNumber1
        {
            get
            {
                return _userEvent_2_NotificationSMSTlfNumber1;
            }

            set
            {
                if (value != _userEvent_2_NotificationSMSTlfNumber1)
                {
                    // Validation on assignment depends on event 2's own flag, not on event 1's.
                    if (UserEvent_2_NotificationSMSEnabled && (value != null) && (value.Length > 0) && !CheckPhoneNumber(value))
                        throw new ArgumentException(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Exception_InvalidEtloc50SMSNotificationPhoneNumber);

                    _userEvent_2_NotificationSMSTlfNumber1 = value;
                    CallPropertyChanged("UserEvent_2_NotificationSMSTlfNumber1");
                }
            }
        }

        public virtual string UserEvent_2_NotificationSMSTlfNumber2
        {
            get
            {
                return _userEvent_2_NotificationSMSTlfNumber2;
            }

            set
            {
                if (value != _userEvent_2_NotificationSMSTlfNumber2)
                {
                    // Same enabled-only check as event 2's first number; on failure the stored
                    // value is unchanged.
                    if (UserEvent_2_NotificationSMSEnabled && (value != null) && (value.Length > 0) && !CheckPhoneNumber(value))
                        throw new ArgumentException(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Exception_InvalidEtloc50SMSNotificationPhoneNumber);
                    
                    _userEvent_2_NotificationSMSTlfNumber2 = value;
                    CallPropertyChanged("UserEvent_2_NotificationSMSTlfNumber2");
                }
            }
        }

        /// <summary>
        /// Flag for event 3; it gates both the setter checks below and the event 3 rules in
        /// CanCloseOk.
        /// </summary>
        public virtual bool UserEvent_3_NotificationSMSEnabled
        {
            get
            {
                return _userEvent_3_NotificationSMSEnabled;
            }

            set
            {
                if (value != _userEvent_3_NotificationSMSEnabled)
                {
                    _userEvent_3_NotificationSMSEnabled = value;
                    CallPropertyChanged("UserEvent_3_NotificationSMSEnabled");
                }
            }
        }

        public virtual string UserEvent_3_NotificationSMSTemplate
        {
            get
            {
                return _userEvent_3_NotificationSMSTemplate;
            }

            set
            {
                if (value != _userEvent_3_NotificationSMSTemplate)
                {
                    _userEvent_3_NotificationSMSTemplate = value;
                    CallPropertyChanged("UserEvent_3_NotificationSMSTemplate");
                }
            }
        }

        public virtual string UserEvent_3_NotificationSMSTlfNumber1
        {
            get
            {
                return _userEvent_3_NotificationSMSTlfNumber1;
            }

            set
            {
                if (value != _userEvent_3_NotificationSMSTlfNumber1)
                {
                    // Validation on assignment depends on event 3's own flag.
                    if (UserEvent_3_NotificationSMSEnabled && (value != null) && (value.Length > 0) && !CheckPhoneNumber(value))
                        throw new ArgumentException(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Exception_InvalidEtloc50SMSNotificationPhoneNumber);

                    _userEvent_3_NotificationSMSTlfNumber1 = value;
                    CallPropertyChanged("UserEvent_3_NotificationSMSTlfNumber1");
                }
            }
        }

        public virtual string UserEvent_3_NotificationSMSTlfNumber2
        {
            get
            {
                return _userEvent_3_NotificationSMSTlfNumber2;
            }

            set
            {
                if (value != _userEvent_3_NotificationSMSTlfNumber2)
                {
                    // Same enabled-only check as event 3's first number; on failure the stored
                    // value is unchanged.
                    if (UserEvent_3_NotificationSMSEnabled && (value != null) && (value.Length > 0) && !CheckPhoneNumber(value))
                        throw new ArgumentException(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Exception_InvalidEtloc50SMSNotificationPhoneNumber);

                    _userEvent_3_NotificationSMSTlfNumber2 = value;
                    CallPropertyChanged("UserEvent_3_NotificationSMSTlfNumber2");
                }
            }
        }

        /// <summary>
        /// Flag for event 4; it gates both the setter checks below and the event 4 rules in
        /// CanCloseOk.
        /// </summary>
        public virtual bool UserEvent_4_NotificationSMSEnabled
        {
            get
            {
                return _userEvent_4_NotificationSMSEnabled;
            }

            set
            {
                if (value != _userEvent_4_NotificationSMSEnabled)
                {
                    _userEvent_4_NotificationSMSEnabled = value;
                    CallPropertyChanged("UserEvent_4_NotificationSMSEnabled");
                }
            }
        }

        public virtual string UserEvent_4_NotificationSMSTemplate
        {
            get
            {
                return _userEvent_4_NotificationSMSTemplate;
            }

            set
            {
                if (value != _userEvent_4_NotificationSMSTemplate)
                {
                    _userEvent_4_NotificationSMSTemplate = value;
                    CallPropertyChanged("UserEvent_4_NotificationSMSTemplate");
                }
            }
        }

        public virtual string UserEvent_4_NotificationSMSTlfNumber1
        {
            get
            {
                return _userEvent_4_NotificationSMSTlfNumber1;
            }

            set
            {
                if (value != _userEvent_4_NotificationSMSTlfNumber1)
                {
                    // Validation on assignment depends on event 4's own flag.
                    if (UserEvent_4_NotificationSMSEnabled && (value != null) && (value.Length > 0) && !CheckPhoneNumber(value))
                        throw new ArgumentException(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Exception_InvalidEtloc50SMSNotificationPhoneNumber);

                    _userEvent_4_NotificationSMSTlfNumber1 = value;
                    CallPropertyChanged("UserEvent_4_NotificationSMSTlfNumber1");
                }
            }
        }

        public virtual string UserEvent_4_NotificationSMSTlfNumber2
        {
            get
            {
                return _userEvent_4_NotificationSMSTlfNumber2;
            }

            set
            {
                if (value != _userEvent_4_NotificationSMSTlfNumber2)
                {
                    // Same enabled-only check as event 4's first number; on failure the stored
                    // value is unchanged.
                    if (UserEvent_4_NotificationSMSEnabled && (value != null) && (value.Length > 0) && !CheckPhoneNumber(value))
                        throw new ArgumentException(Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources.Catalog.Exception_InvalidEtloc50SMSNotificationPhoneNumber);
                   
                    _userEvent_4_NotificationSMSTlfNumber2 = value;
                    CallPropertyChanged("UserEvent_4_NotificationSMSTlfNumber2");
                }
            }
        }

        /// <summary>
        /// Explicit interface member that returns the base class's command instance, so callers
        /// using the interface and the base share the same command.
        /// </summary>
        RelayCommand IDialogViewModel<IEditEtloc50SMSNotificationView, IEditEtloc50SMSNotificationViewModel>.
                     CloseOkCommand
        {
            get
            {
                return base.CloseOkCommand;
            }
        }

        /// <summary>
        /// Same forwarding for cancel; the command's behaviour comes from the base class together
        /// with CanCloseCancel above.
        /// </summary>
        RelayCommand IDialogViewModel<IEditEtloc50SMSNotificationView, IEditEtloc50SMSNotificationViewModel>.
                     CloseCancelCommand
        {
            get
            {
                return base.CloseCancelCommand;
            }
        }

        /// <summary>
        /// Handlers attached through the interface are stored on the base event, so removing
        /// through the interface detaches the same handler.
        /// </summary>
        event Action<IEditEtloc50SMSNotificationViewModel, MessageBoxResult> IDialogViewModel<IEditEtloc50SMSNotificationView, IEditEtloc50SMSNotificationViewModel>.
            OnViewClosed
        {
            add
            {
                base.OnViewClosed += value;
            }
            remove
            {
                base.OnViewClosed -= value;
            }
        }
        #endregion
    }
}
