/*
 * Backs a dialog for creating or editing a ReportedAppointment: the user picks a device, the
 * conditions that trigger a report (a time, a km limit or engine-counter hours) and the channels
 * (email and/or SMS). The constructor fills the device list with the in-use devices, sorted by
 * RegNo. Assigning Appointment copies the record into the bindable properties, or resets them to
 * defaults when it is null. CanCloseOk enables OK only for a consistent form. When the dialog
 * closes with OK, viewClosedCallback writes the properties back into the record and assigns it to
 * Appointment again. Most properties guard their fields with the base class's syncObj and raise
 * PropertyChanged only when the value actually changes.
 */
using System;
using System.Linq;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using System.Windows;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight.Interface;
using System.Collections.ObjectModel;
using Ixrazo.Utils.Silverlight;
using DanielVaughan.Logging;
using System.Threading;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class EditReportedAppointmentViewModel : DialogViewModelBaseWithValidation<IEditReportedAppointmentView, IEditReportedAppointmentViewModel>, IEditReportedAppointmentViewModel
    {
        public static event Action<IEditReportedAppointmentViewModel, MessageBoxResult> AddReportedAppointmentFinishedEvent;
        public static event Action<IEditReportedAppointmentViewModel, MessageBoxResult> EditReportedAppointmentFinishedEvent;
        private IClientViewModelServices viewModelServices;
        private ILog log;
        private ObservableCollection<SelectedDeviceInfoItem> _availableDevicesInfo;
        private SelectedDeviceInfoItem _selectedDeviceInfo;
        private string _appointmentDescription;
        private DateTime _monitoringStartTime;
        private bool _reportAfterTime;
        private DateTime _reportTime;
        private bool _reportAfterKm;
        private int _reportKmLimit;
        private bool _reportAfterEngineCounterTime;
        private int _reportEngineCounterTimeLimitHours;
        /// <summary>
        /// Set to 2 in the constructor and on reset; CanCloseOk rejects values below 2 while the
        /// engine-counter condition is on.
        /// </summary>
        private byte _engineCounterInput;
        private bool _reportByEmail;
        private string _reportEmail;
        private bool _reportBySMS;
        private string _reportSMSTlfNum;
        /// <summary>
        /// Derived from the record's three AlreadyReported flags; while true the dialog cannot be
        /// confirmed with OK.
        /// </summary>
        private bool _appointmentAlreadyReported;
        
        private string _viewCaption;
        /// <summary>
        /// The record being edited; null means a new one is being created, and viewClosedCallback
        /// then makes one.
        /// </summary>
        private ReportedAppointment _appointment;

        public EditReportedAppointmentViewModel(
            IEditReportedAppointmentView extView, 
            IUIDispatcher extDispatcher,
            IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            IClientViewModelServices extViewModelServices,
            ILog extLog
        ) :
            base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            if (extViewModelServices == null)
                throw new ArgumentNullException("extViewModelServices");

            if (extLog == null)
                throw new ArgumentNullException("extLog");

            viewModelServices = extViewModelServices;
            log = extLog;

            // A null or empty result skips the loop, and AvailableDevicesInfo stays the empty
            // collection its getter creates lazily.
            WatchedDevice[] devices = extViewModelServices.GetDevices();

            if (devices != null && devices.Length > 0)
            {
                ObservableCollection<SelectedDeviceInfoItem> ocsdii = new ObservableCollection<SelectedDeviceInfoItem>();
                foreach (WatchedDevice wd in devices)
                {
                    // Devices not in use are left out, so an appointment for such a device finds
                    // no match in the Appointment setter and SelectedDeviceInfo ends up null.
                    if (wd.Config.UseState == DeviceUseState.inUse)
                        ocsdii.Add(new SelectedDeviceInfoItem(extDispatcher, wd, null));
                }

                // Assigned through the private setter so that bound views receive a
                // PropertyChanged for the sorted list.
                AvailableDevicesInfo = new ObservableCollection<SelectedDeviceInfoItem>(ocsdii.OrderBy(dii => dii.RegNo));
            }

            // These are the same defaults the Appointment setter applies when it is given null.
            MonitoringStartTime = DateTime.Now;
            EngineCounterInput = 2;
        }

        public ObservableCollection<SelectedDeviceInfoItem> AvailableDevicesInfo
        {
            get
            {
                // The list is created on first read, so bindings and the DeviceID lookup in the
                // Appointment setter never see null, even after the setter stored null.
                lock (syncObj)
                {
                    if (_availableDevicesInfo == null)
                        _availableDevicesInfo = new ObservableCollection<SelectedDeviceInfoItem>();

                    return _availableDevicesInfo;
                }
            }

            private set
            {
                lock (syncObj)
                {
                    _availableDevicesInfo = value;
                    CallPropertyChanged("AvailableDevicesInfo");
                }
            }
        }

        public virtual SelectedDeviceInfoItem SelectedDeviceInfo
        {
            get { lock (syncObj) { return _selectedDeviceInfo; } }
            set
            {
                lock (syncObj)
                {
                    // This equality guard keeps an unchanged value from raising PropertyChanged;
                    // the other setters below follow the same pattern.
                    if (value != _selectedDeviceInfo)
                    {
                        _selectedDeviceInfo = value;
                        CallPropertyChanged("SelectedDeviceInfo");
                    }
                }
            }
        }

        public virtual string AppointmentDescription
        {
            get 
            {
                lock (syncObj)
                {
                    // The string getters turn null into an empty string, so the Length checks in
                    // CanCloseOk work even after null has been assigned.
                    if (_appointmentDescription == null)
                        _appointmentDescription = string.Empty;

                    return _appointmentDescription;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _appointmentDescription)
                    {
                        _appointmentDescription = value;
                        CallPropertyChanged("AppointmentDescription");
                    }
                }
            }
        }

        public virtual DateTime MonitoringStartTime 
        { 
            get { lock (syncObj) { return _monitoringStartTime; } }
            set
            {
                lock (syncObj)
                {
                    if (value != _monitoringStartTime)
                    {
                        _monitoringStartTime = value;
                        CallPropertyChanged("MonitoringStartTime");
                    }
                }
            }
        }

        public virtual bool ReportAfterTime 
        { 
            get { lock (syncObj) { return _reportAfterTime; } }
            set
            {
                lock (syncObj)
                {
                    if (value != _reportAfterTime)
                    {
                        _reportAfterTime = value;
                        CallPropertyChanged("ReportAfterTime");
                    }
                }
            }
        }

        public virtual DateTime ReportTime 
        { 
            get { lock (syncObj) { return _reportTime; } }
            set
            {
                lock (syncObj)
                {
                    if (value != _reportTime)
                    {
                        _reportTime = value;
                        CallPropertyChanged("ReportTime");
                    }
                }
            }
        }

        public virtual bool ReportAfterKm 
        { 
            get { lock (syncObj) { return _reportAfterKm; } }
            set
            {
                lock (syncObj)
                {
                    if (value != _reportAfterKm)
                    {
                        _reportAfterKm = value;
                        CallPropertyChanged("ReportAfterKm");
                    }
                }
            }
        }
        
        public virtual int ReportKmLimit 
        { 
            get { lock (syncObj) { return _reportKmLimit; } }
            set
            {
                lock (syncObj)
                {
                    if (value != _reportKmLimit)
                    {
                        _reportKmLimit = value;
                        CallPropertyChanged("ReportKmLimit");
                    }
                }
            }
        }

        public virtual bool ReportAfterEngineCounterTime 
        { 
            get { lock (syncObj) { return _reportAfterEngineCounterTime; } }
            set
            {
                lock (syncObj)
                {
                    if (value != _reportAfterEngineCounterTime)
                    {
                        _reportAfterEngineCounterTime = value;
                        CallPropertyChanged("ReportAfterEngineCounterTime");
                    }
                }
            }
        }
        
        public virtual int ReportEngineCounterTimeLimitHours 
        { 
            get { lock (syncObj) { return _reportEngineCounterTimeLimitHours; } }
            set
            {
                lock (syncObj)
                {
                    if (value != _reportEngineCounterTimeLimitHours)
                    {
                        _reportEngineCounterTimeLimitHours = value;
                        CallPropertyChanged("ReportEngineCounterTimeLimitHours");
                    }
                }
            }
        }

        /// <summary>
        /// Unlike most neighbouring properties, this one reads and writes its field without taking
        /// syncObj.
        /// </summary>
        public virtual byte EngineCounterInput
        {
            get { return _engineCounterInput; }
            set
            {
                if (value != _engineCounterInput)
                {
                    _engineCounterInput = value;
                    CallPropertyChanged("EngineCounterInput");
                }
            }        
        }

        public virtual bool ReportByEmail 
        { 
            get { lock (syncObj) { return _reportByEmail; } }
            set
            {
                lock (syncObj)
                {
                    if (value != _reportByEmail)
                    {
                        _reportByEmail = value;
                        CallPropertyChanged("ReportByEmail");
                    }
                }
            }
        }

        public virtual string ReportEmail 
        { 
            get 
            {
                lock (syncObj)
                {
                    if (_reportEmail == null)
                        _reportEmail = string.Empty;

                    return _reportEmail;
                }
            }
            set 
            {
                lock (syncObj)
                {
                    if (value != _reportEmail)
                    {
                        _reportEmail = value;
                        CallPropertyChanged("ReportEmail");
                    }
                }
            }
        }

        public virtual bool ReportBySMS 
        { 
            get { lock (syncObj) { return _reportBySMS; } }
            set
            {
                lock (syncObj)
                {
                    if (value != _reportBySMS)
                    {
                        _reportBySMS = value;
                        CallPropertyChanged("ReportBySMS");
                    }
                }
            }
        }

        public virtual string ReportSMSTlfNum 
        { 
            get 
            {
                lock (syncObj)
                {
                    if (_reportSMSTlfNum == null)
                        _reportSMSTlfNum = string.Empty;

                    return _reportSMSTlfNum;
                }
            }
            set 
            {
                lock (syncObj)
                {
                    if (value != _reportSMSTlfNum)
                    {
                        _reportSMSTlfNum = value;
                        CallPropertyChanged("ReportSMSTlfNum");
                    }
                }
            }
        }

        /// <summary>
        /// The setter is private; only the Appointment setter changes this value.
        /// </summary>
        public virtual bool AppointmentAlreadyReported
        {
            get { return _appointmentAlreadyReported; }
            private set
            {
                if (value != _appointmentAlreadyReported)
                {
                    _appointmentAlreadyReported = value;
                    CallPropertyChanged("AppointmentAlreadyReported");
                }
            }
        }


        public string ViewCaption
        {
            get { lock (syncObj) { if (_viewCaption == null) _viewCaption = String.Empty; return _viewCaption; } }
            set
            {
                lock (syncObj)
                {
                    if (value != _viewCaption)
                    {
                        _viewCaption = value;
                        CallPropertyChanged("ViewCaption");
                    }
                }
            }
        }

        /// <summary>
        /// The whole copy runs under one syncObj lock. Each property setter takes the same lock
        /// again, which C# Monitor locks allow on the same thread. There is no equality guard, so
        /// assigning the same object again still re-syncs every property.
        /// </summary>
        public ReportedAppointment Appointment
        {
            get { lock (syncObj) { return _appointment; } }
            set
            {
                lock (syncObj)
                {
                    _appointment = value;
                    if (_appointment != null)
                    {
                        AppointmentDescription = _appointment.AppointmentDescription;
                        // The device is matched by DeviceID; FirstOrDefault yields null when no
                        // listed device has that ID.
                        SelectedDeviceInfo = AvailableDevicesInfo.Where(sd => sd.DeviceID == _appointment.DeviceID).FirstOrDefault();

                        MonitoringStartTime = _appointment.MonitoringStartTime;
                        EngineCounterInput = _appointment.EngineCounterInput;

                        // Each nullable limit becomes a flag plus a value. For example,
                        // ReportAfterKm = 15000 gives ReportAfterKm true and ReportKmLimit 15000,
                        // while null gives false and 0.
                        if (_appointment.ReportAfterEngineCounterHours != null)
                        {
                            ReportAfterEngineCounterTime = true;
                            ReportEngineCounterTimeLimitHours = _appointment.ReportAfterEngineCounterHours.Value;
                        }
                        else
                        {
                            ReportAfterEngineCounterTime = false;
                            ReportEngineCounterTimeLimitHours = 0;
                        }

                        if (_appointment.ReportAfterKm != null)
                        {
                            ReportAfterKm = true;
                            ReportKmLimit = _appointment.ReportAfterKm.Value;
                        }
                        else
                        {
                            ReportAfterKm = false;
                            ReportKmLimit = 0;
                        }

                        if (_appointment.ReportTimeUTC != null)
                        {
                            ReportAfterTime = true;
                            // The time is stored in UTC and edited in local time;
                            // viewClosedCallback converts it back with ToUniversalTime.
                            ReportTime = _appointment.ReportTimeUTC.Value.ToLocalTime();
                        }
                        else
                        {
                            ReportAfterTime = false;
                            ReportTime = DateTime.Now;
                        }

                        ReportByEmail = _appointment.ReportByEmail;
                        ReportEmail = _appointment.ReportEmail;
                        ReportBySMS = _appointment.ReportBySMS;
                        ReportSMSTlfNum = _appointment.ReportSMSTlfNum;

                        // Any one of the three already-reported flags marks the whole appointment
                        // as reported.
                        AppointmentAlreadyReported = _appointment.TimeAlreadyReported ||
                                                     _appointment.KmAlreadyReported ||
                                                     _appointment.EngineCounterAlreadyReported;
                    }
                    else
                    {
                        // A null record resets the form to the defaults for a new appointment.
                        AppointmentDescription = string.Empty;
                        SelectedDeviceInfo = null;

                        EngineCounterInput = 2;
                        MonitoringStartTime = DateTime.Now;

                        ReportAfterEngineCounterTime = false;
                        ReportEngineCounterTimeLimitHours = 0;

                        ReportAfterKm = false;
                        ReportKmLimit = 0;

                        ReportAfterTime = false;
                        ReportTime = DateTime.Now;

                        ReportByEmail = false;
                        ReportEmail = string.Empty;

                        ReportBySMS = false;
                        ReportSMSTlfNum = string.Empty;

                        AppointmentAlreadyReported = false;
                    }
                }
            }
        }

        /// <summary>
        /// OK needs all of these: a device, a non-empty description, at least one channel whose
        /// address or number is non-empty, and at least one condition. Each chosen condition also
        /// needs a positive limit or a future time. The engine-counter condition needs an input of
        /// at least 2, and the appointment must not be reported yet.
        /// </summary>
        protected override bool CanCloseOk(object extParam)
        {
            if (!base.CanCloseOk(extParam))
                return false;

            if (SelectedDeviceInfo == null)
                return false;

            if (AppointmentDescription.Length <= 0)
                return false;

            if(!ReportByEmail && !ReportBySMS)
                return false;

            if(ReportByEmail && ReportEmail.Length <= 0)
                return false;

            if(ReportBySMS && ReportSMSTlfNum.Length <= 0)
                return false;

            if (!ReportAfterKm && !ReportAfterTime && !ReportAfterEngineCounterTime)
                return false;

            if(ReportAfterKm && ReportKmLimit <= 0)
                return false;

            // The check compares against the clock at the moment it runs, so a form that was valid
            // can become invalid later. For example, a ReportTime one minute in the future fails
            // once that minute has passed.
            if (ReportAfterTime && ReportTime <= DateTime.Now)
                return false;

            if (ReportAfterEngineCounterTime && ReportEngineCounterTimeLimitHours <= 0)
                return false;

            if (ReportAfterEngineCounterTime && EngineCounterInput < 2)
                return false;

            if (AppointmentAlreadyReported)
                return false;

            return true;
        }

        /// <summary>
        /// Cancel is always allowed.
        /// </summary>
        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        protected override void viewClosedCallback(object sender, EventArgs e)
        {
            // The form is written back only for OK; any other result leaves Appointment unchanged.
            if (dialogResult == MessageBoxResult.OK)
            {
                //save result in Appointment

                ReportedAppointment ra;

                // An existing record is changed in place rather than copied, so other holders of
                // the same object see the edits.
                if (Appointment == null)
                    ra = new ReportedAppointment();
                else
                    ra = Appointment;

                ra.AppointmentDescription = AppointmentDescription;
                // SelectedDeviceInfo is dereferenced without a null check; CanCloseOk refuses OK
                // while it is null.
                ra.DeviceID = SelectedDeviceInfo.DeviceID;
                ra.EngineCounterInput = EngineCounterInput;
                ra.MonitoringStartTime = MonitoringStartTime;

                // Each condition that is switched off is stored as null, which is the reverse of
                // the mapping in the Appointment setter.
                if (ReportAfterEngineCounterTime)
                    ra.ReportAfterEngineCounterHours = ReportEngineCounterTimeLimitHours;
                else
                    ra.ReportAfterEngineCounterHours = null;

                if (ReportAfterKm)
                    ra.ReportAfterKm = ReportKmLimit;
                else
                    ra.ReportAfterKm = null;

                if(ReportAfterTime)
                    ra.ReportTimeUTC = ReportTime.ToUniversalTime();
                else
                    ra.ReportTimeUTC = null;

                ra.ReportByEmail = ReportByEmail;
                ra.ReportEmail = ReportEmail;

                ra.ReportBySMS = ReportBySMS;
                ra.ReportSMSTlfNum = ReportSMSTlfNum;

                // The culture name of the current thread is stored with the record.
                ra.ReportMessageCultureName = Thread.CurrentThread.CurrentCulture.Name;

                ra.UserID = viewModelServices.Server.CurrentUser.ID;

                // Reassigning runs the Appointment setter again, so the properties, including
                // AppointmentAlreadyReported, are refreshed from the saved record.
                Appointment = ra;
            }

            // The base handler runs after the write-back, so anything it triggers sees the updated
            // Appointment.
            base.viewClosedCallback(sender, e);
        }

        #region IDialogViewModel Members

        /// <summary>
        /// These explicit interface members expose the base class's commands and close event to
        /// callers that hold only the interface.
        /// </summary>
        RelayCommand IDialogViewModel<IEditReportedAppointmentView, IEditReportedAppointmentViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<IEditReportedAppointmentView, IEditReportedAppointmentViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        event Action<IEditReportedAppointmentViewModel, MessageBoxResult> IDialogViewModel<IEditReportedAppointmentView, IEditReportedAppointmentViewModel>.OnViewClosed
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
