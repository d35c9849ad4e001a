/*
 * Holds the device id, a caption and, for four engine counters numbered 2 to 5, an enabled flag, a
 * description and a calibration value, all bindable for a dialog view. Each property is virtual
 * and stores and notifies only when the new value differs from the stored one. The constructor
 * checks the log once the base constructor has run, then sets all four calibrations to 1 through
 * their setters, so each raises one notification. The dialog's commands and closed event are
 * forwarded to the base class, and Cancel is always allowed.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    using System;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.Silverlight.Interface;
    using DanielVaughan.Logging;
    using System.Windows;

    public class EditDeviceEngineCounterCalibration_4ECInputsViewModel: DialogViewModelBaseWithValidation<IEditDeviceEngineCounterCalibration_4ECInputsView, IEditDeviceEngineCounterCalibration_4ECInputsViewModel>, IEditDeviceEngineCounterCalibration_4ECInputsViewModel
    {
        /// <summary>
        /// Static event of the type rather than of an instance. Handlers stay attached across every
        /// dialog instance until they are removed.
        /// </summary>
        public static event Action<IEditDeviceEngineCounterCalibration_4ECInputsViewModel, MessageBoxResult> EditDeviceEngineCounterCalibration_4ECInputsFinishedEvent;
        #region Fields

        private Guid _deviceID;

        private String _caption;

        /// <summary>
        /// Set once in the constructor after the null check, so it is non-null for the lifetime of
        /// a constructed instance.
        /// </summary>
        private ILog log;

        /// <summary>
        /// Each counter has three fields: an enabled flag that starts false, a description that
        /// starts null, and a calibration that starts at 0 until the constructor sets it.
        /// </summary>
        private Boolean _engineCounter2Enabled;

        private String _engineCounter2Description;

        /// <summary>
        /// Single rather than Double, so the stored calibration has about seven significant decimal
        /// digits.
        /// </summary>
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
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the EditDeviceEngineCounterCalibration_4ECInputsViewModel class.
        /// </summary>
        /// <exception cref="ArgumentNullException">Input<c>T:Ixrazo.Control.WEB.ClientSIL.Interface.IEditDeviceEngineCounterCalibration_4ECInputsView</c> <paramref name="extView"/>, 
        /// input <c>T:Ixrazo.Utils.Silverlight.Interface.IUIDispatcher</c> <paramref name="extDispatcher"/>, 
        /// input <c>T:Ixrazo.Utils.Silverlight.Interface.IUserInactivityDetector</c> <paramref name="extInactivityDetector"/>, 
        /// input <c>T:Ixrazo.Utils.Silverlight.Interface.IUserInactivityConfigurationProvider</c> <paramref name="extUserInactivityConfig"/>, or 
        /// input <c>T:Ixrazo.Utils.Silverlight.Interface.IUserInactivityTimeoutProcessor</c> <paramref name="extUserInactivityTOProcessor"/> parameter is NULL !</exception>
        /// <exception cref="ArgumentNullException">Input <c>T:DanielVaughan.Logging.ILog</c> <paramref name="extLog"/> parameter is NULL!</exception>
        public EditDeviceEngineCounterCalibration_4ECInputsViewModel(IEditDeviceEngineCounterCalibration_4ECInputsView extView, IUIDispatcher extDispatcher, IUserInactivityDetector extInactivityDetector, IUserInactivityConfigurationProvider extUserInactivityConfig, IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, ILog extLog) : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // Checked in the body, so the base constructor, which runs first, has already received
            // the other five arguments.
            if (extLog == null)
                throw new ArgumentNullException("extLog");

            this.log = extLog;

            // Calibrations start at 1 rather than Single's default 0. Because 1 differs from 0,
            // each of these four assignments stores the value and raises a notification; a later
            // assignment of 1 is silent.
            this.EngineCounter2Calibration = 1;
            this.EngineCounter3Calibration = 1;
            this.EngineCounter4Calibration = 1;
            this.EngineCounter5Calibration = 1;
        }
        #endregion

        #region IEditDeviceEngineCounterCalibration_4ECInputsViewModel
        /// <summary>
        /// Virtual, unlike DeviceID in the basic configuration view model. Assigning an equal Guid
        /// value causes no notification.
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
        /// Null to text, or text to different text, notifies; identical text, compared ordinally,
        /// does not.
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
        /// Counter flags are independent of the descriptions and calibrations, which can be set and
        /// notify while the flag is false.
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
        /// Stored as given, with no check against the other counters, so two counters may share a
        /// description.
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
                // Single comparison has edge cases. NaN never equals itself, so assigning
                // float.NaN notifies on every assignment, while -0 over 0 is dropped as equal. A
                // value such as 1.0000001f still differs from 1f, so it is stored and notifies.
                if (value != this._engineCounter2Calibration)
                {
                    this._engineCounter2Calibration = value;
                    CallPropertyChanged("EngineCounter2Calibration");
                }
            }
        }

        /// <summary>
        /// Same pattern as counter 2; enabling counter 3 does not require counter 2 to be enabled.
        /// </summary>
        public virtual Boolean EngineCounter3Enabled
        {
            get { return this._engineCounter3Enabled; }

            set
            {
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

        /// <summary>
        /// No range check: zero or negative calibrations are stored as given, just as for counter
        /// 2.
        /// </summary>
        public virtual Single EngineCounter3Calibration
        {
            get { return this._engineCounter3Calibration; }

            set
            {
                if (value != this._engineCounter3Calibration)
                {
                    this._engineCounter3Calibration = value;
                    CallPropertyChanged("EngineCounter3Calibration");
                }
            }
        }

        /// <summary>
        /// Counter 4 flag, independent of the flags for the other counters.
        /// </summary>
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

        /// <summary>
        /// Starts at 1 from the constructor. An assignment of 1 later is dropped by the change
        /// check.
        /// </summary>
        public virtual Single EngineCounter4Calibration
        {
            get { return this._engineCounter4Calibration; }

            set
            {
                if (value != this._engineCounter4Calibration)
                {
                    this._engineCounter4Calibration = value;
                    CallPropertyChanged("EngineCounter4Calibration");
                }
            }
        }

        /// <summary>
        /// Counter 5 flag, the last of the four counters this view model covers.
        /// </summary>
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

        /// <summary>
        /// Last of the four calibrations. Like the others, it starts at 1 and accepts any Single
        /// value.
        /// </summary>
        public virtual Single EngineCounter5Calibration
        {
            get { return this._engineCounter5Calibration; }

            set
            {
                if (value != this._engineCounter5Calibration)
                {
                    this._engineCounter5Calibration = value;
                    CallPropertyChanged("EngineCounter5Calibration");
                }
            }
        }
        #endregion IEditDeviceEngineCounterCalibration_4ECInputsViewModel


        #region Interface IDialogViewModel

        /// <summary>
        /// Explicit implementation returning the base's OK command, so interface callers and the
        /// base share one command.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceEngineCounterCalibration_4ECInputsView, IEditDeviceEngineCounterCalibration_4ECInputsViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        /// <summary>
        /// Returns the base's Cancel command unchanged.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceEngineCounterCalibration_4ECInputsView, IEditDeviceEngineCounterCalibration_4ECInputsViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        /// <summary>
        /// Forwards subscriptions to the base event, so handlers attached through the interface or
        /// through the base share one list.
        /// </summary>
        event Action<IEditDeviceEngineCounterCalibration_4ECInputsViewModel, MessageBoxResult> IDialogViewModel<IEditDeviceEngineCounterCalibration_4ECInputsView, IEditDeviceEngineCounterCalibration_4ECInputsViewModel>.OnViewClosed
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
            // Always true, independent of extParam and of the counter values, so Cancel is never
            // blocked.
            return true;
        }
        #endregion
    }
}
