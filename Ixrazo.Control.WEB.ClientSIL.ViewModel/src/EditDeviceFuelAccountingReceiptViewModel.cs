/*
 * Edits a device's fuel accounting receipt. Assigning FuelReceipt copies the receipt's fields into
 * the bindable properties, or resets them to defaults when given null. CloseOk writes those
 * properties back into the same receipt object, or into a new one, stores it as FuelReceipt and
 * then calls the base CloseOk. ViewCaption, DeviceID, FuelReceipt and FuelVolumeTotalL take
 * syncObj, while Description, Issued and TotalAmount do not. The FuelReceipt setter calls
 * FuelVolumeTotalL while still holding the lock, which works because C# lock is re-entrant on the
 * same thread.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using DanielVaughan.Logging;
using Autofac;
using Ixrazo.Control.Interface.MILAVIK;
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Ixrazo.Control.Interface.MILAVIK;
using System.Windows.Browser;
using DanielVaughan.Logging;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using DanielVaughan.Logging;
using Autofac;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using DanielVaughan.Logging;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;



namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class EditDeviceFuelAccountingReceiptViewModel :
        DialogViewModelBaseWithValidation<IEditDeviceFuelAccountingReceiptView, IEditDeviceFuelAccountingReceiptViewModel>,
        IEditDeviceFuelAccountingReceiptViewModel
    {
        #region Fields



        private ILog log;
        private String _viewCaption;
        /// <summary>
        /// Guards the locked properties only; Description, Issued and TotalAmount are read and
        /// written without it.
        /// </summary>
        private readonly Object syncObj = new Object();
        private Guid _deviceID;
        /// <summary>
        /// The receipt being edited; null means a new receipt is created on OK.
        /// </summary>
        private RidesBookDeviceFuelAccountingReceipt _fuelReceipt;
        private double _fuelVolumeTotalL;

        private String _description;
        private DateTime _issued;
        private double _totalAmount;

        #endregion Fields

        public EditDeviceFuelAccountingReceiptViewModel(
            IEditDeviceFuelAccountingReceiptView extView,
            IUIDispatcher extDispatcher,
            IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            ILog extLog)
            :
            base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }

            log = extLog;

            // Set through the property so a fresh dialog starts with the current local time and
            // raises a change notification.
            this.Issued = DateTime.Now;
        }

        #region Properties

        public virtual String ViewCaption
        {
            get
            {
                lock (syncObj)
                {

                    // Lazily replaces a null caption with an empty string, so the getter never
                    // returns null.
                    return _viewCaption ??
                          (_viewCaption = String.Empty);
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

        public virtual Guid DeviceID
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
                // No change notification here, and the FuelReceipt setter does not load DeviceID
                // from the receipt, so CloseOk always overwrites the receipt's DeviceID with this
                // value.
                lock(syncObj)
                {
                    _deviceID = value;
                }
            }
        }

        public virtual RidesBookDeviceFuelAccountingReceipt FuelReceipt
        {
            get
            {
                lock(syncObj)
                {
                    return _fuelReceipt;
                }
            }
            // No notification is raised for FuelReceipt itself; the view learns of the change only
            // through the individual property notifications below.
            set
            {
                lock(syncObj)
                {
                    _fuelReceipt = value;

                    // Loading goes through the property setters so each changed field raises
                    // PropertyChanged; fields equal to the current values stay silent.
                    if (_fuelReceipt != null)
                    {
                        // Update the properties with _fuelReceipt values
                        Description = _fuelReceipt.Description;
                        FuelVolumeTotalL = _fuelReceipt.FuelVolumeTotalL;
                        Issued = _fuelReceipt.Issued;
                        TotalAmount = _fuelReceipt.TotalAmount;
                    }
                    else
                    {
                        // Assign default values to the properties
                        Description = string.Empty;
                        // On null, the defaults match a blank receipt: empty text, zero volume and
                        // amount, and the current local time.
                        FuelVolumeTotalL = 0.0;
                        Issued = DateTime.Now;
                        TotalAmount = 0.0;
                    }
                }
            } // set
        } // FuelReceipt
        
        public Double FuelVolumeTotalL 
        {
            get
            {
                lock(syncObj)
                {
                    return _fuelVolumeTotalL;
                }
            }
            set
            {
                lock(syncObj)
                {
                    // Exact comparison: changing 40.0 to 40.5 notifies, while reassigning 40.5
                    // does not.
                    if (value != _fuelVolumeTotalL)
                    {
                        _fuelVolumeTotalL = value;
                        CallPropertyChanged("FuelVolumeTotalL");
                    }
                }
            }
        } // FuelVolumeTotalL

        public virtual String Description 
        {
            get
            {
                // Returns empty instead of null, but the setter compares against the raw field, so
                // assigning null after an empty string still counts as a change and notifies.
                return _description ?? String.Empty;
            }
            set
            {
                if (value != _description)
                {
                    _description = value;
                    CallPropertyChanged("Description");
                }
            }
        } // Description

        public virtual DateTime Issued 
        {
            get
            {
                return _issued;
            }
            set
            {
                if (value != _issued)
                {
                    _issued = value;
                    CallPropertyChanged("Issued");
                }
            }
        } // Issued

        public virtual double TotalAmount 
        {
            get
            {
                return _totalAmount;
            }
            set
            {
                if (value != _totalAmount)
                {
                    _totalAmount = value;
                    CallPropertyChanged("TotalAmount");
                }
            }
        } // TotalAmount

        #endregion Properties

        #region Interface implimentation
        #region Methods

        /// <summary>
        /// Copies the edited properties into a receipt before the base close runs, so whoever reads
        /// FuelReceipt after OK sees the edited values.
        /// </summary>
        protected override void CloseOk(object extParam)
        {
            RidesBookDeviceFuelAccountingReceipt aRidesBookDeviceFuelAccountingReceipt = this.FuelReceipt;

            // Example: with no receipt loaded, Description "Station", 40.5 L and 60.0 total become
            // a new receipt carrying the current DeviceID.
            if (aRidesBookDeviceFuelAccountingReceipt == null)
            {
                aRidesBookDeviceFuelAccountingReceipt = new RidesBookDeviceFuelAccountingReceipt
                {
                    Description = this.Description,
                    DeviceID = this.DeviceID,
                    FuelVolumeTotalL = this.FuelVolumeTotalL, 
                    Issued = this.Issued,
                    TotalAmount = this.TotalAmount,
                };
            } // aRidesBookDeviceFuelAccountingReceipt == null
            else
            {
                // An existing receipt is changed in place, so any other holder of the same
                // reference sees the edits right away.
                aRidesBookDeviceFuelAccountingReceipt.Description = this.Description;
                aRidesBookDeviceFuelAccountingReceipt.DeviceID = this.DeviceID;
                aRidesBookDeviceFuelAccountingReceipt.FuelVolumeTotalL = this.FuelVolumeTotalL;
                aRidesBookDeviceFuelAccountingReceipt.Issued = this.Issued;
                aRidesBookDeviceFuelAccountingReceipt.TotalAmount = this.TotalAmount;
            }

            // Goes through the setter, which reloads the same values into the properties; it does
            // not revert the edits.
            this.FuelReceipt = aRidesBookDeviceFuelAccountingReceipt;

            // Called last so the base close sees FuelReceipt already updated.
            base.CloseOk(extParam);
        }

        /// <summary>
        /// Cancel is always allowed; it does not touch FuelReceipt, so the stored receipt object
        /// keeps its earlier values.
        /// </summary>
        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        #endregion Methods
        #region Interface implementation

        RelayCommand IDialogViewModel<IEditDeviceFuelAccountingReceiptView, IEditDeviceFuelAccountingReceiptViewModel>.CloseOkCommand
        {
            get { return this.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<IEditDeviceFuelAccountingReceiptView, IEditDeviceFuelAccountingReceiptViewModel>.CloseCancelCommand
        {
            get { return this.CloseCancelCommand; }
        }

        /// <summary>
        /// Forwards to the class's own OnViewClosed, so interface subscribers and direct
        /// subscribers share one handler list.
        /// </summary>
        event Action<IEditDeviceFuelAccountingReceiptViewModel, System.Windows.MessageBoxResult> IDialogViewModel<IEditDeviceFuelAccountingReceiptView, IEditDeviceFuelAccountingReceiptViewModel>.OnViewClosed
        {
            add
            {
                this.OnViewClosed += value;
            }
            remove
            {
                this.OnViewClosed -= value;
            }
        }

        #endregion Interface implementation
        #endregion Interface implimentation
    }
}
