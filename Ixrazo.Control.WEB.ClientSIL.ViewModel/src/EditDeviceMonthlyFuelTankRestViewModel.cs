/*
 * Backs a dialog for editing one device's monthly fuel tank remainder, which is a month, a year
 * and an amount stored in litres. A RidesBookDeviceMonthlyFuelTankRest record assigned to
 * FuelTankRest is unpacked into twelve mutually exclusive month flags, Year and FuelTankRestL. The
 * private month property converts between those flags and a month number. The amount can also be
 * edited in gallons, which reads and writes the same litre field. On confirmation, CloseOk writes
 * the edited values back into the record, or builds a new one for DeviceID when none was given,
 * and stores it in FuelTankRest before handing over to the base close logic.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    using System;
    using System.ServiceModel;
    using System.Windows;
    using Ixrazo.Control.Interface.SILBL;
    using Ixrazo.Control.InterfaceSIL;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Control.Interface.MILAVIK;
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.Silverlight.Interface;
    using Ixrazo.Utils.SysSIL.Portable;
    using DanielVaughan.Logging;

    /// <summary>
    /// Commands, the close event and validation come from the generic base class; the explicit
    /// interface members further down only forward to those base members.
    /// </summary>
    public class EditDeviceMonthlyFuelTankRestViewModel : DialogViewModelBaseWithValidation<IEditDeviceMonthlyFuelTankRestView, IEditDeviceMonthlyFuelTankRestViewModel>, IEditDeviceMonthlyFuelTankRestViewModel
    {
        private ILog log;

        /// <summary>
        /// Monitor lock shared by FuelTankRest, the twelve month flags, Year and FuelTankRestL. A
        /// C# lock can be re-entered by the thread that holds it, so a month setter can call the
        /// other month setters while already inside it.
        /// </summary>
        private object syncObj = new object();

        /// <summary>
        /// Only the log argument is checked here; the other arguments go straight to the base
        /// constructor. The editor starts on the current month and year, so a dialog opened in
        /// March begins with Month3Selected set.
        /// </summary>
        public EditDeviceMonthlyFuelTankRestViewModel(IEditDeviceMonthlyFuelTankRestView extView,
                                 IUIDispatcher extDispatcher,
                                 IUserInactivityDetector extInactivityDetector,
                                 IUserInactivityConfigurationProvider extUserInactivityConfig,
                                 IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            ILog extLog)
            : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }

            this.log = extLog;

            // Reading the clock once keeps the month and year from the same instant.
            var now = DateTime.Now;
            this.month = (byte)now.Month;
            this.Year = (short)now.Year;
        }

        #region UI Helper methods

        /// <summary>
        /// Converts between the twelve flags and a month number from 1 to 12. The getter checks the
        /// flags in order and returns the first one that is true. When none is true, it selects
        /// January as a side effect, which raises Month1Selected's notification, and returns 1, so
        /// callers always get a usable month.
        /// </summary>
        private byte month
        {
            get
            {
                if (this.Month1Selected) return 1;
                if (this.Month2Selected) return 2;
                if (this.Month3Selected) return 3;
                if (this.Month4Selected) return 4;
                if (this.Month5Selected) return 5;
                if (this.Month6Selected) return 6;
                if (this.Month7Selected) return 7;
                if (this.Month8Selected) return 8;
                if (this.Month9Selected) return 9;
                if (this.Month10Selected) return 10;
                if (this.Month11Selected) return 11;
                if (this.Month12Selected) return 12;
                this.Month1Selected = true;
                return 1;
            }
            // Only sets the matching flag to true; that flag's own setter clears the other eleven.
            // Any value outside 1 to 12, for example 0 or 13, falls back to January instead of
            // throwing. If the flag is already true, nothing changes and no notification fires.
            set
            {
                switch (value)
                {
                    case 1: this.Month1Selected = true; break;
                    case 2: this.Month2Selected = true; break;
                    case 3: this.Month3Selected = true; break;
                    case 4: this.Month4Selected = true; break;
                    case 5: this.Month5Selected = true; break;
                    case 6: this.Month6Selected = true; break;
                    case 7: this.Month7Selected = true; break;
                    case 8: this.Month8Selected = true; break;
                    case 9: this.Month9Selected = true; break;
                    case 10: this.Month10Selected = true; break;
                    case 11: this.Month11Selected = true; break;
                    case 12: this.Month12Selected = true; break;
                    default: this.Month1Selected = true; break;

                }
            }
        }

        #endregion

        #region Properties

        #region Fields for Properties

        private string _viewCaption;
        private Guid _deviceID;
        private RidesBookDeviceMonthlyFuelTankRest _fuelTankRest;
        /// <summary>
        /// Backing fields for the month flags. The public setters keep at most one of them true,
        /// but all twelve can be false after a flag is cleared directly.
        /// </summary>
        private bool _month1Selected;
        private bool _month2Selected;
        private bool _month3Selected;
        private bool _month4Selected;
        private bool _month5Selected;
        private bool _month6Selected;
        private bool _month7Selected;
        private bool _month8Selected;
        private bool _month9Selected;
        private bool _month10Selected;
        private bool _month11Selected;
        private bool _month12Selected;
        /// <summary>
        /// Holds whatever short value is assigned; the Year setter does no range check.
        /// </summary>
        private short _year;
        /// <summary>
        /// The only stored amount, in litres. The gallon property has no field of its own and is
        /// computed from this one.
        /// </summary>
        private double _fuelTankRestL;
        private SupportedUnits _units;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the 'ViewCaption' value.
        /// </summary>
        public virtual string ViewCaption
        {
            get
            {
                // Lazily turns a null caption into an empty string so bindings never receive null.
                if (_viewCaption == null)
                    _viewCaption = string.Empty;
                return _viewCaption;
            }
            set
            {
                // Assigning null over an empty caption still counts as a change and raises the
                // notification, after which the getter returns an empty string again.
                if (value != _viewCaption)
                {
                    _viewCaption = value;
                    CallPropertyChanged("ViewCaption");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'DeviceID' value.
        /// </summary>
        public virtual Guid DeviceID
        {
            // Raises no change notification. It matters only in CloseOk, where it sets the device
            // of a newly created record.
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        /// <summary>
        /// Gets or sets the 'FuelTankRest' value.
        /// </summary>
        public virtual RidesBookDeviceMonthlyFuelTankRest FuelTankRest
        {
            get
            {
                lock (syncObj)
                {
                    return _fuelTankRest;
                }
            }
            // Keeps the record and copies its litres, month and year into the editable properties,
            // so the dialog shows the record's values. The record itself is not touched until
            // CloseOk. A null record resets the editor to zero litres and the current month and
            // year.
            set
            {
                lock (syncObj)
                {
                    _fuelTankRest = value;
                    if (_fuelTankRest != null)
                    {
                        this.FuelTankRestL = _fuelTankRest.FuelTankRestL;
                        // This goes through the month setter, so a record month outside 1 to 12 is
                        // shown as January.
                        this.month = _fuelTankRest.Month;
                        this.Year = _fuelTankRest.Year;
                    }
                    else
                    {
                        this.FuelTankRestL = 0;
                        this.month = (byte)DateTime.Now.Month;
                        this.Year = (short)DateTime.Now.Year;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Month1Selected' value.
        /// </summary>
        public virtual bool Month1Selected
        {
            get
            {
                lock (syncObj)
                {
                    return _month1Selected;
                }
            }
            set
            {
                // Setting this flag true clears the other eleven before this flag's own
                // notification fires. Each cleared flag raises its own notification only if it was
                // true, so listeners end up seeing exactly one month selected. Setting it false
                // clears only this flag and selects nothing else.
                lock (syncObj)
                {
                    if (value != _month1Selected)
                    {
                        _month1Selected = value;
                        if (value)
                        {
                            this.Month2Selected = false;
                            this.Month3Selected = false;
                            this.Month4Selected = false;
                            this.Month5Selected = false;
                            this.Month6Selected = false;
                            this.Month7Selected = false;
                            this.Month8Selected = false;
                            this.Month9Selected = false;
                            this.Month10Selected = false;
                            this.Month11Selected = false;
                            this.Month12Selected = false;
                        }
                        CallPropertyChanged("Month1Selected");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Month2Selected' value.
        /// </summary>
        public virtual bool Month2Selected
        {
            get
            {
                lock (syncObj)
                {
                    return _month2Selected;
                }
            }
            set
            {
                // Same exclusivity rule as Month1Selected. The nested calls re-enter syncObj on
                // the same thread, which the lock permits, and clearing a flag that is already
                // false returns from its setter without doing anything.
                lock (syncObj)
                {
                    if (value != _month2Selected)
                    {
                        _month2Selected = value;
                        // Of the eleven calls below, only the one for the previously selected
                        // month changes state and raises an event; the other ten are no-ops.
                        if (value)
                        {
                            this.Month1Selected = false;
                            this.Month3Selected = false;
                            this.Month4Selected = false;
                            this.Month5Selected = false;
                            this.Month6Selected = false;
                            this.Month7Selected = false;
                            this.Month8Selected = false;
                            this.Month9Selected = false;
                            this.Month10Selected = false;
                            this.Month11Selected = false;
                            this.Month12Selected = false;
                        }
                        CallPropertyChanged("Month2Selected");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Month3Selected' value.
        /// </summary>
        public virtual bool Month3Selected
        {
            get
            {
                lock (syncObj)
                {
                    return _month3Selected;
                }
            }
            set
            {
                // Same exclusivity rule as Month1Selected: true clears every other month, false
                // clears only this one.
                lock (syncObj)
                {
                    if (value != _month3Selected)
                    {
                        _month3Selected = value;
                        if (value)
                        {
                            this.Month1Selected = false;
                            this.Month2Selected = false;
                            this.Month4Selected = false;
                            this.Month5Selected = false;
                            this.Month6Selected = false;
                            this.Month7Selected = false;
                            this.Month8Selected = false;
                            this.Month9Selected = false;
                            this.Month10Selected = false;
                            this.Month11Selected = false;
                            this.Month12Selected = false;
                        }
                        CallPropertyChanged("Month3Selected");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Month4Selected' value.
        /// </summary>
        public virtual bool Month4Selected
        {
            get
            {
                lock (syncObj)
                {
                    return _month4Selected;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _month4Selected)
                    {
                        _month4Selected = value;
                        // For example, with month 7 selected, setting this flag true first clears
                        // flag 7, raising Month7Selected, and then raises Month4Selected. The
                        // other ten calls change nothing.
                        if (value)
                        {
                            this.Month1Selected = false;
                            this.Month2Selected = false;
                            this.Month3Selected = false;
                            this.Month5Selected = false;
                            this.Month6Selected = false;
                            this.Month7Selected = false;
                            this.Month8Selected = false;
                            this.Month9Selected = false;
                            this.Month10Selected = false;
                            this.Month11Selected = false;
                            this.Month12Selected = false;
                        }
                        CallPropertyChanged("Month4Selected");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Month5Selected' value.
        /// </summary>
        public virtual bool Month5Selected
        {
            get
            {
                lock (syncObj)
                {
                    return _month5Selected;
                }
            }
            set
            {
                // Same exclusivity rule as Month1Selected: true clears every other month, false
                // clears only this one.
                lock (syncObj)
                {
                    if (value != _month5Selected)
                    {
                        _month5Selected = value;
                        if (value)
                        {
                            this.Month1Selected = false;
                            this.Month2Selected = false;
                            this.Month3Selected = false;
                            this.Month4Selected = false;
                            this.Month6Selected = false;
                            this.Month7Selected = false;
                            this.Month8Selected = false;
                            this.Month9Selected = false;
                            this.Month10Selected = false;
                            this.Month11Selected = false;
                            this.Month12Selected = false;
                        }
                        CallPropertyChanged("Month5Selected");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Month6Selected' value.
        /// </summary>
        public virtual bool Month6Selected
        {
            get
            {
                lock (syncObj)
                {
                    return _month6Selected;
                }
            }
            set
            {
                // Same exclusivity rule as Month1Selected: true clears every other month, false
                // clears only this one.
                lock (syncObj)
                {
                    if (value != _month6Selected)
                    {
                        _month6Selected = value;
                        if (value)
                        {
                            this.Month1Selected = false;
                            this.Month2Selected = false;
                            this.Month3Selected = false;
                            this.Month4Selected = false;
                            this.Month5Selected = false;
                            this.Month7Selected = false;
                            this.Month8Selected = false;
                            this.Month9Selected = false;
                            this.Month10Selected = false;
                            this.Month11Selected = false;
                            this.Month12Selected = false;
                        }
                        CallPropertyChanged("Month6Selected");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Month7Selected' value.
        /// </summary>
        public virtual bool Month7Selected
        {
            get
            {
                lock (syncObj)
                {
                    return _month7Selected;
                }
            }
            set
            {
                // Same exclusivity rule as Month1Selected: true clears every other month, false
                // clears only this one.
                lock (syncObj)
                {
                    if (value != _month7Selected)
                    {
                        _month7Selected = value;
                        if (value)
                        {
                            this.Month1Selected = false;
                            this.Month2Selected = false;
                            this.Month3Selected = false;
                            this.Month4Selected = false;
                            this.Month5Selected = false;
                            this.Month6Selected = false;
                            this.Month8Selected = false;
                            this.Month9Selected = false;
                            this.Month10Selected = false;
                            this.Month11Selected = false;
                            this.Month12Selected = false;
                        }
                        CallPropertyChanged("Month7Selected");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Month8Selected' value.
        /// </summary>
        public virtual bool Month8Selected
        {
            get
            {
                lock (syncObj)
                {
                    return _month8Selected;
                }
            }
            set
            {
                // Same exclusivity rule as Month1Selected: true clears every other month, false
                // clears only this one.
                lock (syncObj)
                {
                    if (value != _month8Selected)
                    {
                        _month8Selected = value;
                        if (value)
                        {
                            this.Month1Selected = false;
                            this.Month2Selected = false;
                            this.Month3Selected = false;
                            this.Month4Selected = false;
                            this.Month5Selected = false;
                            this.Month6Selected = false;
                            this.Month7Selected = false;
                            this.Month9Selected = false;
                            this.Month10Selected = false;
                            this.Month11Selected = false;
                            this.Month12Selected = false;
                        }
                        CallPropertyChanged("Month8Selected");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Month9Selected' value.
        /// </summary>
        public virtual bool Month9Selected
        {
            get
            {
                lock (syncObj)
                {
                    return _month9Selected;
                }
            }
            set
            {
                // Same exclusivity rule as Month1Selected: true clears every other month, false
                // clears only this one.
                lock (syncObj)
                {
                    if (value != _month9Selected)
                    {
                        _month9Selected = value;
                        if (value)
                        {
                            this.Month1Selected = false;
                            this.Month2Selected = false;
                            this.Month3Selected = false;
                            this.Month4Selected = false;
                            this.Month5Selected = false;
                            this.Month6Selected = false;
                            this.Month7Selected = false;
                            this.Month8Selected = false;
                            this.Month10Selected = false;
                            this.Month11Selected = false;
                            this.Month12Selected = false;
                        }
                        CallPropertyChanged("Month9Selected");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Month10Selected' value.
        /// </summary>
        public virtual bool Month10Selected
        {
            get
            {
                lock (syncObj)
                {
                    return _month10Selected;
                }
            }
            set
            {
                // Same exclusivity rule as Month1Selected: true clears every other month, false
                // clears only this one.
                lock (syncObj)
                {
                    if (value != _month10Selected)
                    {
                        _month10Selected = value;
                        if (value)
                        {
                            this.Month1Selected = false;
                            this.Month2Selected = false;
                            this.Month3Selected = false;
                            this.Month4Selected = false;
                            this.Month5Selected = false;
                            this.Month6Selected = false;
                            this.Month7Selected = false;
                            this.Month8Selected = false;
                            this.Month9Selected = false;
                            this.Month11Selected = false;
                            this.Month12Selected = false;
                        }
                        CallPropertyChanged("Month10Selected");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Month11Selected' value.
        /// </summary>
        public virtual bool Month11Selected
        {
            get
            {
                lock (syncObj)
                {
                    return _month11Selected;
                }
            }
            set
            {
                // Same exclusivity rule as Month1Selected: true clears every other month, false
                // clears only this one.
                lock (syncObj)
                {
                    if (value != _month11Selected)
                    {
                        _month11Selected = value;
                        if (value)
                        {
                            this.Month1Selected = false;
                            this.Month2Selected = false;
                            this.Month3Selected = false;
                            this.Month4Selected = false;
                            this.Month5Selected = false;
                            this.Month6Selected = false;
                            this.Month7Selected = false;
                            this.Month8Selected = false;
                            this.Month9Selected = false;
                            this.Month10Selected = false;
                            this.Month12Selected = false;
                        }
                        CallPropertyChanged("Month11Selected");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Month12Selected' value.
        /// </summary>
        public virtual bool Month12Selected
        {
            get
            {
                lock (syncObj)
                {
                    return _month12Selected;
                }
            }
            set
            {
                // Same exclusivity rule as Month1Selected: true clears every other month, false
                // clears only this one.
                lock (syncObj)
                {
                    if (value != _month12Selected)
                    {
                        _month12Selected = value;
                        if (value)
                        {
                            this.Month1Selected = false;
                            this.Month2Selected = false;
                            this.Month3Selected = false;
                            this.Month4Selected = false;
                            this.Month5Selected = false;
                            this.Month6Selected = false;
                            this.Month7Selected = false;
                            this.Month8Selected = false;
                            this.Month9Selected = false;
                            this.Month10Selected = false;
                            this.Month11Selected = false;
                        }
                        CallPropertyChanged("Month12Selected");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Year' value.
        /// </summary>
        public virtual short Year
        {
            get
            {
                lock (syncObj)
                {
                    return _year;
                }
            }
            set
            {
                // Accepts any short, including zero or negative years, and raises the notification
                // only when the value differs.
                lock (syncObj)
                {
                    if (value != _year)
                    {
                        _year = value;
                        CallPropertyChanged("Year");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'FuelTankRestL' value.
        /// </summary>
        public virtual double FuelTankRestL
        {
            get
            {
                lock (syncObj)
                {
                    return _fuelTankRestL;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Doubles are compared exactly, so any difference, however small, counts as a
                    // change.
                    if (value != _fuelTankRestL)
                    {
                        _fuelTankRestL = value;
                        CallPropertyChanged("FuelTankRestL");
                        // FuelTankRestGal is computed from the same field, so it must be
                        // re-announced as well. Without this second notification, a control bound
                        // to gallons would keep showing the old amount.
                        CallPropertyChanged("FuelTankRestGal");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'FuelTankRestGal' value.
        /// </summary>
        public virtual double FuelTankRestGal
        {
            get
            {
                // Computed on every read from the litre field, so it always agrees with
                // FuelTankRestL.
                return _fuelTankRestL.LitresToImperialGallons();
            }
            set
            {
                // The entered gallons are converted to litres and stored in the litre field,
                // because litres are the only stored unit. Reading the gallons back goes through
                // the conversion twice, so the displayed value can differ from the typed one in
                // the last digits.
                var newVal = value.ImperialGallonsToLitres();
                if (newVal != _fuelTankRestL)
                {
                    // Writes the backing field directly instead of calling the FuelTankRestL
                    // setter, and raises both notifications itself so controls bound to either
                    // unit update.
                    _fuelTankRestL = newVal;
                    this.CallPropertyChanged("FuelTankRestL");
                    this.CallPropertyChanged("FuelTankRestGal");
                }
            }
        }

        /// <summary>
        /// Gets or sets the 'Units' value.
        /// </summary>
        public virtual SupportedUnits Units
        {
            get { return _units; }
            set
            {
                // Raises the notification only on a real change; nothing else in this class reads
                // the value.
                if (value != _units)
                {
                    _units = value;
                    CallPropertyChanged("Units");
                }
            }
        }

        #endregion

        #endregion

        #region interface for RelayCommand

        /// <summary>
        /// Exposes the base class's OK command under this dialog's interface type without adding
        /// any behaviour.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceMonthlyFuelTankRestView, IEditDeviceMonthlyFuelTankRestViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        /// <summary>
        /// Exposes the base class's cancel command under this dialog's interface type without
        /// adding any behaviour.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceMonthlyFuelTankRestView, IEditDeviceMonthlyFuelTankRestViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        /// <summary>
        /// Subscribing through the interface adds the handler to, or removes it from, the base
        /// class's OnViewClosed event, so there is only one event underneath.
        /// </summary>
        event Action<IEditDeviceMonthlyFuelTankRestViewModel, MessageBoxResult> IDialogViewModel<IEditDeviceMonthlyFuelTankRestView, IEditDeviceMonthlyFuelTankRestViewModel>.OnViewClosed
        {
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }

        #endregion

        #region Close method

        /// <summary>
        /// Cancel is always allowed, whatever has been entered.
        /// </summary>
        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        /// <summary>
        /// OK is blocked while no month flag is set, which happens when the user unticks the
        /// selected month; otherwise the base decides. The flags are checked directly because the
        /// month getter would quietly select January and hide the empty state.
        /// </summary>
        protected override bool CanCloseOk(object extParam)
        {
            if (!this.Month1Selected && !this.Month2Selected && !this.Month3Selected && !this.Month4Selected && !this.Month5Selected && !this.Month6Selected &&
                !this.Month7Selected && !this.Month8Selected && !this.Month9Selected && !this.Month10Selected && !this.Month11Selected && !this.Month12Selected)
                return false;
            return base.CanCloseOk(extParam);
        }

        /// <summary>
        /// Writes the editor's values into the record. An existing record is updated in place, so
        /// any other holder of that object sees the new values. Without a record, a new one is
        /// built for DeviceID from the current month, year and litres.
        /// </summary>
        protected override void CloseOk(object extParam)
        {
            var toSave = this.FuelTankRest;
            if (toSave == null)
            {
                toSave = new RidesBookDeviceMonthlyFuelTankRest
                             {
                                 DeviceID = this.DeviceID,
                                 FuelTankRestL = this.FuelTankRestL,
                                 Month = this.month,
                                 Year = this.Year
                             };
            }
            else
            {
                toSave.FuelTankRestL = this.FuelTankRestL;
                toSave.Month = this.month;
                toSave.Year = this.Year;
            }

            // Assigning back through the setter leaves FuelTankRest pointing at the saved record,
            // so a caller that passed null can read the newly created one. The setter copies back
            // values equal to the current ones, so no further notifications fire.
            this.FuelTankRest = toSave;
            // Runs only after FuelTankRest holds the saved record, so the base close handling sees
            // the final values.
            base.CloseOk(extParam);
        }

        #endregion
    }
}
