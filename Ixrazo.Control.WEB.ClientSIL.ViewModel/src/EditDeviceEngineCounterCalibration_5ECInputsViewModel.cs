/*
 * Holds the device id, a caption and, for five engine counters numbered 2 to 6, an enabled flag, a
 * description and a calibration value, all bindable for a dialog view. Each data property is
 * virtual and stores and notifies only when the value differs from the stored one. The constructor
 * checks the log after the base constructor has run and then sets all five calibrations to 1
 * through their setters. The OK and Cancel commands and the closed event are forwarded to the base
 * dialog class, and cancelling is always permitted.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    using System;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.Silverlight.Interface;
    using DanielVaughan.Logging;
    using System.Windows;

    public class EditDeviceEngineCounterCalibration_5ECInputsViewModel : DialogViewModelBaseWithValidation<IEditDeviceEngineCounterCalibration_5ECInputsView, IEditDeviceEngineCounterCalibration_5ECInputsViewModel>, IEditDeviceEngineCounterCalibration_5ECInputsViewModel
    {
        /// <summary>
        /// Static, so a handler subscribes once for the type and stays referenced by it until it is
        /// removed with -=.
        /// </summary>
        public static event Action<IEditDeviceEngineCounterCalibration_5ECInputsViewModel, MessageBoxResult> EditDeviceEngineCounterCalibration_5ECInputsFinishedEvent;
        #region Fields

        private Guid _deviceID;

        private String _caption;

        /// <summary>
        /// Assigned only in the constructor, after the null check, so it is never null on a
        /// constructed instance.
        /// </summary>
        private ILog log;

        /// <summary>
        /// Each counter keeps three fields. The flag starts false, the description starts null, and
        /// the calibration starts at 0 until the constructor assigns 1.
        /// </summary>
        private Boolean _engineCounter2Enabled;

        private String _engineCounter2Description;

        private Single _engineCounter2Calibration;

        private Boolean _engineCounter3Enabled;

        private String _engineCounter3Description;

        private Single _engineCounter3Calibration;

        private Boolean _engineCounter4Enabled;

        private String _engineCounter4Description;

        private Single _engineCounter4Calibration;

        private Boolean _engineCounter5Enabled;

        private String _engineCounter5Description;

        private Single _engineCounter5Calibration;

        /// <summary>
        /// Counter 6 is the fifth counter and uses the same three-field layout as counters 2 to 5.
        /// </summary>
        private Boolean _engineCounter6Enabled;

        private String _engineCounter6Description;

        private Single _engineCounter6Calibration;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the EditDeviceEngineCounterCalibration_5ECInputsViewModel class.
        /// </summary>
        /// <exception cref="ArgumentNullException">Input<c>T:Ixrazo.Control.WEB.ClientSIL.Interface.IEditDeviceEngineCounterCalibration_5ECInputsView</c> <paramref name="extView"/>, 
        /// input <c>T:Ixrazo.Utils.Silverlight.Interface.IUIDispatcher</c> <paramref name="extDispatcher"/>, 
        /// input <c>T:Ixrazo.Utils.Silverlight.Interface.IUserInactivityDetector</c> <paramref name="extInactivityDetector"/>, 
        /// input <c>T:Ixrazo.Utils.Silverlight.Interface.IUserInactivityConfigurationProvider</c> <paramref name="extUserInactivityConfig"/>, or 
        /// input <c>T:Ixrazo.Utils.Silverlight.Interface.IUserInactivityTimeoutProcessor</c> <paramref name="extUserInactivityTOProcessor"/> parameter is NULL !</exception>
        /// <exception cref="ArgumentNullException">Input <c>T:DanielVaughan.Logging.ILog</c> <paramref name="extLog"/> parameter is NULL!</exception>
        public EditDeviceEngineCounterCalibration_5ECInputsViewModel(IEditDeviceEngineCounterCalibration_5ECInputsView extView, IUIDispatcher extDispatcher, IUserInactivityDetector extInactivityDetector, IUserInactivityConfigurationProvider extUserInactivityConfig, IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, ILog extLog) : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // The base initializer runs before this check, so the base constructor has already
            // processed the view, dispatcher and inactivity arguments.
            if (extLog == null)
                throw new ArgumentNullException("extLog");

            this.log = extLog;

            // Assigned through the setters, so each 0 to 1 change is stored and raises one
            // notification. Writing the fields directly would store 1 without notifying.
            this.EngineCounter2Calibration = 1;
            this.EngineCounter3Calibration = 1;
            this.EngineCounter4Calibration = 1;
            this.EngineCounter5Calibration = 1;
            // Counter 6 gets the same start value; without this line it would read 0 while the
            // other four read 1.
            this.EngineCounter6Calibration = 1;
        }
        #endregion

        #region IEditDeviceEngineCounterCalibration_5ECInputsViewModel
        /// <summary>
        /// Virtual Guid property compared by value. An equal Guid from another source neither
        /// stores nor notifies.
        /// </summary>
        public virtual Guid DeviceID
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
        /// Ordinal string comparison: changing only the letter case of the caption still counts as
        /// a change and notifies.
        /// </summary>
        public virtual String Caption
        {
            get { return this._caption; }

            set
            {
                if (value != this._caption)
                {
                    this._caption = value;
                    CallPropertyChanged("Caption");
                }
            }
        }

        /// <summary>
        /// Independent of counter 2's description and calibration, which may be set and notify
        /// while this is false.
        /// </summary>
        public virtual Boolean EngineCounter2Enabled
        {
            get { return this._engineCounter2Enabled; }

            set
            {
                if (value != this._engineCounter2Enabled)
                {
                    this._engineCounter2Enabled = value;
                    CallPropertyChanged("EngineCounter2Enabled");
                }
            }
        }

        /// <summary>
        /// Stored as given; nothing here trims it or checks it against other counters'
        /// descriptions.
        /// </summary>
        public virtual String EngineCounter2Description
        {
            get { return this._engineCounter2Description; }

            set
            {
                if (value != this._engineCounter2Description)
                {
                    this._engineCounter2Description = value;
                    CallPropertyChanged("EngineCounter2Description");
                }
            }
        }

        public virtual Single EngineCounter2Calibration
        {
            get { return this._engineCounter2Calibration; }

            set
            {
                // Single comparison: float.NaN is never equal to itself and notifies on every
                // assignment, while -0 is equal to 0 and is dropped, leaving the stored 0.
                if (value != this._engineCounter2Calibration)
                {
                    this._engineCounter2Calibration = value;
                    CallPropertyChanged("EngineCounter2Calibration");
                }
            }
        }

        public virtual Boolean EngineCounter3Enabled
        {
            get { return this._engineCounter3Enabled; }

            set
            {
                // Counter 3 flag; no ordering between counter flags is enforced, so counter 3 may
                // be on while counter 2 is off.
                if (value != this._engineCounter3Enabled)
                {
                    this._engineCounter3Enabled = value;
                    CallPropertyChanged("EngineCounter3Enabled");
                }
            }
        }

        public virtual String EngineCounter3Description
        {
            get { return this._engineCounter3Description; }

            set
            {
                if (value != this._engineCounter3Description)
                {
                    this._engineCounter3Description = value;
                    CallPropertyChanged("EngineCounter3Description");
                }
            }
        }

        public virtual Single EngineCounter3Calibration
        {
            get { return this._engineCounter3Calibration; }

            set
            {
                // Zero and negative calibrations pass this check like any other changed value.
                if (value != this._engineCounter3Calibration)
                {
                    this._engineCounter3Calibration = value;
                    CallPropertyChanged("EngineCounter3Calibration");
                }
            }
        }

        public virtual Boolean EngineCounter4Enabled
        {
            get { return this._engineCounter4Enabled; }

            set
            {
                if (value != this._engineCounter4Enabled)
                {
                    this._engineCounter4Enabled = value;
                    CallPropertyChanged("EngineCounter4Enabled");
                }
            }
        }

        public virtual String EngineCounter4Description
        {
            get { return this._engineCounter4Description; }

            set
            {
                if (value != this._engineCounter4Description)
                {
                    this._engineCounter4Description = value;
                    CallPropertyChanged("EngineCounter4Description");
                }
            }
        }

        public virtual Single EngineCounter4Calibration
        {
            get { return this._engineCounter4Calibration; }

            set
            {
                // Counter 4 calibration: assigning 2.5f over the initial 1 stores 2.5f and
                // notifies once, and a repeat of 2.5f is silent.
                if (value != this._engineCounter4Calibration)
                {
                    this._engineCounter4Calibration = value;
                    CallPropertyChanged("EngineCounter4Calibration");
                }
            }
        }

        public virtual Boolean EngineCounter5Enabled
        {
            get { return this._engineCounter5Enabled; }

            set
            {
                if (value != this._engineCounter5Enabled)
                {
                    this._engineCounter5Enabled = value;
                    CallPropertyChanged("EngineCounter5Enabled");
                }
            }
        }

        public virtual String EngineCounter5Description
        {
            get { return this._engineCounter5Description; }

            set
            {
                if (value != this._engineCounter5Description)
                {
                    this._engineCounter5Description = value;
                    CallPropertyChanged("EngineCounter5Description");
                }
            }
        }

        public virtual Single EngineCounter5Calibration
        {
            get { return this._engineCounter5Calibration; }

            set
            {
                // Same guard as the other calibrations; values are not clamped or rounded before
                // being stored.
                if (value != this._engineCounter5Calibration)
                {
                    this._engineCounter5Calibration = value;
                    CallPropertyChanged("EngineCounter5Calibration");
                }
            }
        }

        public virtual Boolean EngineCounter6Enabled
        {
            get { return this._engineCounter6Enabled; }

            set
            {
                // Counter 6 flag, the extra counter this view model has over the four-counter
                // variant.
                if (value != this._engineCounter6Enabled)
                {
                    this._engineCounter6Enabled = value;
                    CallPropertyChanged("EngineCounter6Enabled");
                }
            }
        }

        public virtual String EngineCounter6Description
        {
            get { return this._engineCounter6Description; }

            set
            {
                // Counter 6 description, stored as free text like the other descriptions.
                if (value != this._engineCounter6Description)
                {
                    this._engineCounter6Description = value;
                    CallPropertyChanged("EngineCounter6Description");
                }
            }
        }

        public virtual Single EngineCounter6Calibration
        {
            get { return this._engineCounter6Calibration; }

            set
            {
                // Starts at 1 from the constructor and accepts any Single value after that,
                // including zero and negative values.
                if (value != this._engineCounter6Calibration)
                {
                    this._engineCounter6Calibration = value;
                    CallPropertyChanged("EngineCounter6Calibration");
                }
            }
        }
        #endregion IEditDeviceEngineCounterCalibration_5ECInputsViewModel


        #region Interface IDialogViewModel

        /// <summary>
        /// Explicit implementation returning the base's OK command, so interface callers get the
        /// command the base exposes.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceEngineCounterCalibration_5ECInputsView, IEditDeviceEngineCounterCalibration_5ECInputsViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        /// <summary>
        /// Returns the base's Cancel command unchanged.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceEngineCounterCalibration_5ECInputsView, IEditDeviceEngineCounterCalibration_5ECInputsViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        /// <summary>
        /// Add and remove go to the base event, so subscribing through the interface and
        /// unsubscribing through the base act on one list.
        /// </summary>
        event Action<IEditDeviceEngineCounterCalibration_5ECInputsViewModel, MessageBoxResult> IDialogViewModel<IEditDeviceEngineCounterCalibration_5ECInputsView, IEditDeviceEngineCounterCalibration_5ECInputsViewModel>.OnViewClosed
        {
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }

        /// <summary>
        /// Specifies is calling of method CloseCancel is allowed
        /// </summary>
        /// <param name="extParam">Only for internal use in the library</param>
        /// <remarks>Is raised only in case when a user tries to close a view using button "Cancel".
        /// If a data in ViewModel should be validate then the code should be placed just to the method.</remarks>
        /// <returns>TRUE means a method CloseCancel of this class can be called</returns>
        protected override bool CanCloseCancel(object extParam)
        {
            // Always true, whatever extParam holds and whatever values the five counters contain.
            return true;
        }
        #endregion
    }
}
