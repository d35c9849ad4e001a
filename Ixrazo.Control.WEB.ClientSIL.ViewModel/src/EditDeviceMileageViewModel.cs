/*
 * View model for a dialog that edits one device mileage reading, exposing distance in kilometres
 * and imperial miles, a reading time, a caption and a validation error list for binding.
 * Kilometres is the only stored distance, and the miles property converts to and from it on every
 * read and write. Setting Mileage copies the record's values into the editable fields. Closing
 * with OK writes those values back into that record, or into a new one built for DeviceID, and
 * then runs the base dialog close. Caption, device, mileage, distance and time accessors lock
 * syncObj, and the setters that raise change notifications do so only when the value actually
 * differs.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using DanielVaughan.Logging;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
    {
    public class EditDeviceMileageViewModel : DialogViewModelBase<IEditDeviceMileageView, IEditDeviceMileageViewModel>,
        IEditDeviceMileageViewModel
        {
        /// <summary>
        /// Required logger; the constructor rejects null.
        /// </summary>
        private ILog                            log;

        string                                  _viewCaption;
        Guid                                    _deviceID;
        RidesBookDeviceMileage                  _mileage;
        /// <summary>
        /// Single source for distance; MileageMi is computed from this field and never stored
        /// separately.
        /// </summary>
        float                                   _mileageKm;
        DateTime                                _readingTime;

        ObservableCollection<ValidationError>   _errorsStep;
        SupportedUnits                          _units;


        public EditDeviceMileageViewModel(
                IEditDeviceMileageView extView,
                IUIDispatcher extDispatcher,
                IUserInactivityDetector extInactivityDetector,
                IUserInactivityConfigurationProvider extUserInactivityConfig,
                IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
                ILog extLog)
            : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
            {
            // The base constructor has already run by the time a null logger is rejected here.
            if (extLog == null)
                {
                throw new ArgumentNullException("extLog");
                }
            log = extLog;
            }


        public string ViewCaption
            {
            get
                {
                lock (syncObj)
                    {
                    // A null caption is replaced and stored as an empty string, so bindings never
                    // read null.
                    if (_viewCaption == null)
                        {
                        _viewCaption = String.Empty;
                        }
                    return _viewCaption;
                    }
                }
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

        public Guid DeviceID
            {
            get
                {
                lock (syncObj)
                    {
                    return _deviceID;
                    }
                }
            set
                {
                lock (syncObj)
                    {
                    if (value != _deviceID)
                        {
                        _deviceID = value;
                        CallPropertyChanged("DeviceID");
                        }
                    }
                }
            }

        public RidesBookDeviceMileage Mileage
            {
            get
                {
                lock (syncObj)
                    {
                    return _mileage;
                    }
                }
            // No notification is raised for Mileage itself. The nested MileageKm and ReadingTime
            // setters notify only for values that changed, and they re-enter syncObj, which works
            // because a lock is reentrant on the same thread.
            set
                {
                lock (syncObj)
                    {
                    _mileage = value;
                    if (_mileage != null)
                        {
                        MileageKm = _mileage.MileageKm;
                        ReadingTime = _mileage.ReadingTime;
                        }
                    else
                        {
                        // With no record, the editor starts from zero km and the current local
                        // time.
                        MileageKm = 0;
                        ReadingTime = DateTime.Now;
                        }
                    }
                }
            }


        public float MileageKm
            {
            get
                {
                lock (syncObj)
                    {
                    return _mileageKm;
                    }
                }
            set
                {
                lock (syncObj)
                    {
                    if (value != _mileageKm)
                        {
                        _mileageKm = value;
                        CallPropertyChanged("MileageKm");
                        // MileageMi is derived from the same field, so both bindings must refresh
                        // on any change.
                        CallPropertyChanged("MileageMi");
                        }
                    }
                }
            }

        public float MileageMi
            {
            get
                {
                lock (syncObj)
                    {
                    return (float)Ixrazo.Utils.SysSIL.Portable.Conversion.KmToImperialMiles(_mileageKm);
                    }
                }
            set
                {
                lock (syncObj)
                    {
                    // A miles entry is converted to km and cast to float before the comparison, so
                    // only the kilometre value is kept and the miles shown afterwards are
                    // recomputed from it.
                    float newValue = (float) Ixrazo.Utils.SysSIL.Portable.Conversion.ImperialMilesToKm(value);

                    if (newValue != _mileageKm)
                        {
                        _mileageKm = newValue;
                        CallPropertyChanged("MileageKm");
                        CallPropertyChanged("MileageMi");
                        }
                    }
                }
            }

        public DateTime ReadingTime
            {
            get
                {
                lock (syncObj)
                    {
                    return _readingTime;
                    }
                }
            set
                {
                lock (syncObj)
                    {
                    if (value != _readingTime)
                        {
                        _readingTime = value;
                        CallPropertyChanged("ReadingTime");
                        }
                    }
                }
            }
            

        public ObservableCollection<ValidationError> ValidationErrors
            {
            get
                {
                // The collection is created lazily, so the getter never returns null; assigning
                // null through the setter just leads to a fresh empty collection on the next read.
                if (_errorsStep == null)
                    {
                    _errorsStep = new ObservableCollection<ValidationError>();
                    }
                return _errorsStep;
                }
            set
                {
                _errorsStep = value;
                }
            }
            

        /// <summary>
        /// Records the selected display unit and notifies only on a change; none of the distance
        /// properties read it.
        /// </summary>
        public virtual SupportedUnits Units
            {
            get
                {
                return this._units;
                }
            set
                {
                if (value != this._units)
                    {
                    this._units = value;
                    CallPropertyChanged("Units");
                    }
                }
            }
            
        protected override bool CanCloseCancel(object extParam)
            {
            return true;
            }


        protected override bool CanCloseOk(object extParam)
            {
            // OK stays unavailable while any validation error is present; an empty collection
            // allows the close.
            if (ValidationErrors.Count > 0)
                {
                return false;
                }
            return true;
            }


        protected override void CloseOk(object extParam)
            {
            // An existing record is updated in place, so any holder of the same reference sees the
            // edited time and distance.
            RidesBookDeviceMileage newMileage = Mileage;

            if (newMileage == null)
                {
                // A new record takes DeviceID, DateTime.Now as its second argument, and the edited
                // ReadingTime and MileageKm.
                newMileage = new RidesBookDeviceMileage(DeviceID, DateTime.Now, ReadingTime, MileageKm);
                }
            else
                {
                newMileage.ReadingTime = ReadingTime;
                newMileage.MileageKm = MileageKm;
                }

            // Reassigning runs the Mileage setter, which copies the record back into MileageKm and
            // ReadingTime before the base close proceeds.
            Mileage = newMileage;
            base.CloseOk(extParam);
            }


        #region IDialogViewModel Members

        /// <summary>
        /// The explicit interface members forward to the base class's commands, so callers using
        /// the interface get the same command objects.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceMileageView, IEditDeviceMileageViewModel>.CloseOkCommand
            {
            get
                {
                return CloseOkCommand;
                }
            }

        RelayCommand IDialogViewModel<IEditDeviceMileageView, IEditDeviceMileageViewModel>.CloseCancelCommand
            {
            get
                {
                return CloseCancelCommand;
                }
            }

        /// <summary>
        /// Subscriptions made through the interface are added to and removed from the base class's
        /// OnViewClosed event.
        /// </summary>
        event Action<IEditDeviceMileageViewModel, MessageBoxResult> IDialogViewModel<IEditDeviceMileageView, IEditDeviceMileageViewModel>.OnViewClosed
            {
            add
                {
                OnViewClosed += value;
                }
            remove
                {
                OnViewClosed -= value;
                }
            }

        #endregion
        }
    }
