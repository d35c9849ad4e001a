/*
 * Holds the editable basic settings of one device for a dialog view: text fields, on/off flags,
 * SMS and email alarm notification, ride merging, speed limit notification and two fuel
 * consumption limits. Each is a bindable property over a private field. A setter stores and
 * notifies only when the incoming value differs from the stored one, so assigning the same value
 * again is silent. The constructor checks the log after the base constructor has run, then starts
 * both notification Visibility properties at Collapsed. The OK and Cancel commands and the closed
 * event pass straight through to the dialog base class, and Cancel is never refused.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    using System;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.Silverlight.Interface;
    using DanielVaughan.Logging;
    using System.Windows;

    /// <summary>
    /// View model behind the dialog that edits a vehicle's basic settings. Every bindable property
    /// raises PropertyChanged through CallPropertyChanged when its value actually changes.
    /// </summary>
    public class EditDeviceBasicConfigViewModel: DialogViewModelBaseWithValidation<IEditDeviceBasicConfigView, IEditDeviceBasicConfigViewModel>, IEditDeviceBasicConfigViewModel
    {
        /// <summary>
        /// Static, so a handler attaches to the type rather than to one dialog instance. It stays
        /// referenced until it is removed with -=.
        /// </summary>
        public static event Action<IEditDeviceBasicConfigViewModel, MessageBoxResult> EditDeviceBasicConfigFinishedEvent;
        private String _description;
        private String _regNo;
        private Boolean _regNoEnabledForUser;
        private Guid _deviceID;
        private Boolean _applyManualMileageReadingForNewRides;
        /// <summary>
        /// Holds Visibility.Visible, the enum's zero value, from field initialization until the
        /// constructor body sets Collapsed.
        /// </summary>
        private Visibility _userAlarmNotificationVisible_Level;
        private Boolean _userAlarmNotificationSMSEnabled;
        private String _userAlarmNotificationSMSTemplate;
        private String _userAlarmNotificationSMSTlfNumber1;
        private String _userAlarmNotificationSMSTlfNumber2;
        private Boolean _userAlarmNotificationEmailEnabled;
        private String _userAlarmNotificationEmailSubjectTemplate;
        private String _userAlarmNotificationEmailBodyTemplate;
        private String _userAlarmNotificationEmail1;
        private String _userAlarmNotificationEmail2;
        private Boolean _mergeRelatedRides;
        private Int32 _mergeRelatedRidesIntervalS;

        /// <summary>
        /// Assigned only in the constructor, after the null check, so it is never null once
        /// construction succeeds.
        /// </summary>
        private ILog log;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the EditDeviceBasicConfigViewModel class.
        /// </summary>  
        /// <exception cref="ArgumentNullException">Input<c>T:Ixrazo.Control.WEB.ClientSIL.Interface.IEditDeviceBasicConfigView</c> <paramref name="extView"/>, 
        /// input <c>T:Ixrazo.Utils.Silverlight.Interface.IUIDispatcher</c> <paramref name="extDispatcher"/>, 
        /// input <c>T:Ixrazo.Utils.Silverlight.Interface.IUserInactivityDetector</c> <paramref name="extInactivityDetector"/>, 
        /// input <c>T:Ixrazo.Utils.Silverlight.Interface.IUserInactivityConfigurationProvider</c> <paramref name="extUserInactivityConfig"/>, or 
        /// input <c>T:Ixrazo.Utils.Silverlight.Interface.IUserInactivityTimeoutProcessor</c> <paramref name="extUserInactivityTOProcessor"/> parameter is NULL !</exception>
        /// <exception cref="ArgumentNullException">Input <c>T:DanielVaughan.Logging.ILog</c> <paramref name="extLog"/> parameter is NULL!</exception>
        public EditDeviceBasicConfigViewModel(IEditDeviceBasicConfigView extView, IUIDispatcher extDispatcher, IUserInactivityDetector extInactivityDetector, IUserInactivityConfigurationProvider extUserInactivityConfig, IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, ILog extLog) : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // The base initializer runs before this body, so this check is reached only after the
            // base constructor has handled the other five arguments. Any exception from the base
            // therefore comes before this one.
            if (extLog == null)
                throw new ArgumentNullException("extLog");

            this.log = extLog;

            // Goes through the setter rather than the field. Collapsed differs from the default
            // Visible, so the value is stored and a change notification is raised. Because the
            // property is virtual, a derived override runs here, before the derived class's own
            // constructor body.
            this.UserAlarmNotificationVisible_Level = Visibility.Collapsed;

            // Same start state for the speed limit property. Its backing field is declared further
            // down, but every field already holds its default before the constructor body runs, so
            // declaration order does not matter.
            this.SpeedLimitNotificationVisible = Visibility.Collapsed;
        }
        #endregion

        #region IEditDeviceBasicConfigViewModel

        /// <summary>
        /// Unlike most properties here, Description is not virtual, so a derived class cannot
        /// replace its getter or setter.
        /// </summary>
        public String Description
        {
            get { return this._description; }

            set
            {
                // String != compares content ordinally. Setting the same text again is silent,
                // while a change in letter case, such as Van to van, notifies. Null and an empty
                // string count as different, so replacing null with an empty string also notifies.
                if (value != this._description)
                {
                    this._description = value;
                    CallPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Virtual, so a derived class may override it. An override that bypasses this setter also
        /// bypasses the change check and the notification.
        /// </summary>
        public virtual String RegNo
        {
            get { return this._regNo; }

            set
            {
                if (value != this._regNo)
                {
                    this._regNo = value;
                    CallPropertyChanged("RegNo");
                }
            }
        }

        /// <summary>
        /// A plain flag. The RegNo setter above accepts new values whatever this holds, so any lock
        /// on editing the number depends on whoever reads this flag.
        /// </summary>
        public virtual Boolean RegNoEnabledForUser
        {
            get { return this._regNoEnabledForUser; }

            set
            {
                if (value != this._regNoEnabledForUser)
                {
                    this._regNoEnabledForUser = value;
                    CallPropertyChanged("RegNoEnabledForUser");
                }
            }
        }

        /// <summary>
        /// Not virtual. Guid is a value type compared by value, so assigning an equal Guid created
        /// elsewhere neither stores nor notifies.
        /// </summary>
        public Guid DeviceID
        {
            get { return _deviceID; }

            set
            {
                if (value != this._deviceID)
                {
                    this._deviceID = value;
                    CallPropertyChanged("DeviceID");
                }
            }
        }

        /// <summary>
        /// Starts false; only an actual flip between true and false raises a notification.
        /// </summary>
        public virtual Boolean ApplyManualMileageReadingForNewRides
        {
            get { return this._applyManualMileageReadingForNewRides; }

            set
            {
                if (value != this._applyManualMileageReadingForNewRides)
                {
                    this._applyManualMileageReadingForNewRides = value;
                    CallPropertyChanged("ApplyManualMileageReadingForNewRides");
                }
            }
        }

        /// <summary>
        /// Accepts any Visibility value. After construction it stays Collapsed until some caller
        /// assigns Visible.
        /// </summary>
        public virtual Visibility UserAlarmNotificationVisible_Level
        {
            get { return this._userAlarmNotificationVisible_Level; }

            set
            {
                if (value != this._userAlarmNotificationVisible_Level)
                {
                    this._userAlarmNotificationVisible_Level = value;
                    CallPropertyChanged("UserAlarmNotificationVisible_Level");
                }
            }
        }

        /// <summary>
        /// Independent of the SMS template and number properties below. Those can be set, and
        /// notify, while this flag is false, and nothing here clears them when the flag turns off.
        /// </summary>
        public virtual Boolean UserAlarmNotificationSMSEnabled
        {
            get { return this._userAlarmNotificationSMSEnabled; }

            set
            {
                if (value != this._userAlarmNotificationSMSEnabled)
                {
                    this._userAlarmNotificationSMSEnabled = value;
                    CallPropertyChanged("UserAlarmNotificationSMSEnabled");
                }
            }
        }

        /// <summary>
        /// Stored exactly as given; this setter does no parsing or length checking of the template
        /// text.
        /// </summary>
        public virtual String UserAlarmNotificationSMSTemplate
        {
            get { return this._userAlarmNotificationSMSTemplate; }

            set
            {
                if (value != this._userAlarmNotificationSMSTemplate)
                {
                    this._userAlarmNotificationSMSTemplate = value;
                    CallPropertyChanged("UserAlarmNotificationSMSTemplate");
                }
            }
        }

        /// <summary>
        /// Kept as free text with no format check in the setter, so any string, including null, is
        /// stored.
        /// </summary>
        public virtual String UserAlarmNotificationSMSTlfNumber1
        {
            get { return this._userAlarmNotificationSMSTlfNumber1; }

            set
            {
                if (value != this._userAlarmNotificationSMSTlfNumber1)
                {
                    this._userAlarmNotificationSMSTlfNumber1 = value;
                    CallPropertyChanged("UserAlarmNotificationSMSTlfNumber1");
                }
            }
        }

        /// <summary>
        /// Independent of the first number: it can be set while the first is null, and the same
        /// number in both is not rejected.
        /// </summary>
        public virtual String UserAlarmNotificationSMSTlfNumber2
        {
            get { return this._userAlarmNotificationSMSTlfNumber2; }

            set
            {
                if (value != this._userAlarmNotificationSMSTlfNumber2)
                {
                    this._userAlarmNotificationSMSTlfNumber2 = value;
                    CallPropertyChanged("UserAlarmNotificationSMSTlfNumber2");
                }
            }
        }

        /// <summary>
        /// Email counterpart of the SMS flag. It has the same independence from the template and
        /// address properties that follow.
        /// </summary>
        public virtual Boolean UserAlarmNotificationEmailEnabled
        {
            get { return this._userAlarmNotificationEmailEnabled; }

            set
            {
                if (value != this._userAlarmNotificationEmailEnabled)
                {
                    this._userAlarmNotificationEmailEnabled = value;
                    CallPropertyChanged("UserAlarmNotificationEmailEnabled");
                }
            }
        }

        /// <summary>
        /// Subject and body are separate properties, so editing both raises one notification for
        /// each that actually changed.
        /// </summary>
        public virtual String UserAlarmNotificationEmailSubjectTemplate
        {
            get { return this._userAlarmNotificationEmailSubjectTemplate; }

            set
            {
                if (value != this._userAlarmNotificationEmailSubjectTemplate)
                {
                    this._userAlarmNotificationEmailSubjectTemplate = value;
                    CallPropertyChanged("UserAlarmNotificationEmailSubjectTemplate");
                }
            }
        }

        public virtual String UserAlarmNotificationEmailBodyTemplate
        {
            get { return this._userAlarmNotificationEmailBodyTemplate; }

            set
            {
                if (value != this._userAlarmNotificationEmailBodyTemplate)
                {
                    this._userAlarmNotificationEmailBodyTemplate = value;
                    CallPropertyChanged("UserAlarmNotificationEmailBodyTemplate");
                }
            }
        }

        /// <summary>
        /// Address text is not validated here, and the same address in Email1 and Email2 is
        /// accepted.
        /// </summary>
        public virtual String UserAlarmNotificationEmail1
        {
            get { return this._userAlarmNotificationEmail1; }

            set
            {
                if (value != this._userAlarmNotificationEmail1)
                {
                    this._userAlarmNotificationEmail1 = value;
                    CallPropertyChanged("UserAlarmNotificationEmail1");
                }
            }
        }

        public virtual String UserAlarmNotificationEmail2
        {
            get { return this._userAlarmNotificationEmail2; }

            set
            {
                if (value != this._userAlarmNotificationEmail2)
                {
                    this._userAlarmNotificationEmail2 = value;
                    CallPropertyChanged("UserAlarmNotificationEmail2");
                }
            }
        }

        /// <summary>
        /// This setter raises PropertyChanged when the value changes, so a bound control sees a
        /// new value set in code after binding.
        /// </summary>
        public virtual Boolean MergeRelatedRides
        {
            // A plain stored flag. Changing it does not touch MergeRelatedRidesIntervalS, which
            // keeps its last value.
            get { return this._mergeRelatedRides; }
            set
            {
                if (value != this._mergeRelatedRides)
                {
                    this._mergeRelatedRides = value;
                    CallPropertyChanged("MergeRelatedRides");
                }
            }
        }

        /// <summary>
        /// Like MergeRelatedRides, this setter sends a change notification when the value changes.
        /// </summary>
        public virtual Int32 MergeRelatedRidesIntervalS
        {
            get { return this._mergeRelatedRidesIntervalS; }
            set
            {
                // No range check is made, so zero and negative intervals are stored as given. For
                // example, -5 over 0 stores -5 and notifies.
                if (value != this._mergeRelatedRidesIntervalS)
                {
                    this._mergeRelatedRidesIntervalS = value;
                    CallPropertyChanged("MergeRelatedRidesIntervalS");
                }
            }
        }

        /// <summary>
        /// Declared beside its property rather than with the other fields. It reads Visible until
        /// the constructor assigns Collapsed.
        /// </summary>
        private Visibility _speedLimitNotificationVisible;
        public virtual Visibility SpeedLimitNotificationVisible
        {
            get { return this._speedLimitNotificationVisible; }

            set
            {
                if (value != this._speedLimitNotificationVisible)
                {
                    this._speedLimitNotificationVisible = value;
                    CallPropertyChanged("SpeedLimitNotificationVisible");
                }
            }
        }

        private Boolean _speedLimitNotificationEmailEnabled;
        /// <summary>
        /// Separate from the user alarm email flag above; switching one does not affect the other.
        /// </summary>
        public virtual Boolean SpeedLimitNotificationEmailEnabled
        {
            get { return this._speedLimitNotificationEmailEnabled; }

            set
            {
                if (value != this._speedLimitNotificationEmailEnabled)
                {
                    this._speedLimitNotificationEmailEnabled = value;
                    CallPropertyChanged("SpeedLimitNotificationEmailEnabled");
                }
            }
        }

        private Int32 _speedLimitKmH;
        public virtual Int32 SpeedLimitKmH
        {
            get { return this._speedLimitKmH; }
            
            set
            {
                // Any Int32 is stored, including zero or negative values; the unit in the name is
                // not enforced by this setter.
                if (value != this._speedLimitKmH)
                {
                    this._speedLimitKmH = value;
                    CallPropertyChanged("SpeedLimitKmH");
                }
            }
        }

        /// <summary>
        /// Separate from the user alarm email templates, so the two notification kinds can carry
        /// different text.
        /// </summary>
        private String _speedLimitNotificationEmailSubjectTemplate;
        public virtual String SpeedLimitNotificationEmailSubjectTemplate
        {
            get { return this._speedLimitNotificationEmailSubjectTemplate; }            
            
            set
            {
                if (value != this._speedLimitNotificationEmailSubjectTemplate)
                {
                    this._speedLimitNotificationEmailSubjectTemplate = value;
                    CallPropertyChanged("SpeedLimitNotificationEmailSubjectTemplate");
                }
            }
        }

        private String _speedLimitNotificationEmailBodyTemplate;
        public virtual String SpeedLimitNotificationEmailBodyTemplate
        {
            get { return this._speedLimitNotificationEmailBodyTemplate; }

            set
            {
                // If a view pushes back unchanged text, this check drops it, so no notification is
                // raised.
                if (value != this._speedLimitNotificationEmailBodyTemplate)
                {
                    this._speedLimitNotificationEmailBodyTemplate = value;
                    CallPropertyChanged("SpeedLimitNotificationEmailBodyTemplate");
                }
            }
        }

        /// <summary>
        /// First speed limit address, stored as free text without a format check.
        /// </summary>
        private String _speedLimitNotificationEmailAddress1;
        public virtual String SpeedLimitNotificationEmailAddress1
        {
            get { return this._speedLimitNotificationEmailAddress1; }

            set
            {
                if (value != this._speedLimitNotificationEmailAddress1)
                {
                    this._speedLimitNotificationEmailAddress1 = value;
                    CallPropertyChanged("SpeedLimitNotificationEmailAddress1");
                }
            }
        }

        private String _speedLimitNotificationEmailAddress2;
        public virtual String SpeedLimitNotificationEmailAddress2
        {
            get { return this._speedLimitNotificationEmailAddress2; }            
            
            set
            {
                // Independent of Address1. It uses the same ordinal string comparison as every
                // string setter in this class.
                if (value != this._speedLimitNotificationEmailAddress2)
                {
                    this._speedLimitNotificationEmailAddress2 = value;
                    CallPropertyChanged("SpeedLimitNotificationEmailAddress2");
                }
            }
        }

        #region EconomyFuelConsumption
        /// <summary>
        /// Double backing field, 0.0 until a caller sets it.
        /// </summary>
        private Double _economyFuelConsumptionLimit1_L100km;
        public virtual Double EconomyFuelConsumptionLimit1_L100km
        {
             get { return _economyFuelConsumptionLimit1_L100km;}
            
            set
            {
                // Double comparison has two edge cases. NaN != NaN is true, so assigning NaN
                // stores it and notifies every time, even when repeated. 0.0 and -0.0 compare
                // equal, so assigning -0.0 over 0.0 neither stores nor notifies, and the field
                // keeps 0.0.
                if (value != this._economyFuelConsumptionLimit1_L100km)
                {
                    this._economyFuelConsumptionLimit1_L100km = value;
                    CallPropertyChanged("EconomyFuelConsumptionLimit1_L100km");
                }
            }
        }

        private Double _economyFuelConsumptionLimit2_L100km;
        /// <summary>
        /// No ordering between the two limits is enforced. For example, limit 1 = 8.5 and limit 2 =
        /// 6.0 are both stored as given.
        /// </summary>
        public virtual Double EconomyFuelConsumptionLimit2_L100km
        {
            get { return _economyFuelConsumptionLimit2_L100km; }
            set
            {
                if (value != this._economyFuelConsumptionLimit2_L100km)
                {
                    this._economyFuelConsumptionLimit2_L100km = value;
                    CallPropertyChanged("EconomyFuelConsumptionLimit2_L100km");
                }
            }
        }
        #endregion
        #endregion

        #region IDialogViewModel

        /// <summary>
        /// Explicit interface implementation that returns whatever the base exposes as
        /// CloseOkCommand, so callers through the interface and through the base get the same
        /// command.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceBasicConfigView, IEditDeviceBasicConfigViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        /// <summary>
        /// Same forwarding for the Cancel command, returning the base's CloseCancelCommand.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceBasicConfigView, IEditDeviceBasicConfigViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        /// <summary>
        /// The add and remove accessors forward to the base event. A handler added through the
        /// interface therefore lives in the base's handler list and can be removed through either
        /// path.
        /// </summary>
        event Action<IEditDeviceBasicConfigViewModel, MessageBoxResult> IDialogViewModel<IEditDeviceBasicConfigView, IEditDeviceBasicConfigViewModel>.OnViewClosed
        {
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }

        /// <summary>
        /// Specifies is calling of method CloseCancel is allowed
        /// </summary>
        /// <param name="extParam">Only for internal use in the library</param>
        /// <returns>TRUE means a method CloseCancel of this class can be called</returns>
        protected override bool CanCloseCancel(object extParam)
        {
            // Always true: Cancel is allowed whatever extParam holds and whatever state the edited
            // values are in.
            return true;
        }
        #endregion
    }
}
