/*
 * Holds a fuel tank volume and a device ID for an edit dialog, raising change notifications
 * through CallPropertyChanged whenever either value actually changes. Dialog behaviour and
 * validation come from DialogViewModelBaseWithValidation; this class allows Cancel unconditionally
 * and exposes the base CloseOk and CloseCancel commands and the OnViewClosed event through
 * explicit interface members.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using DanielVaughan.Logging;
using Autofac;
using Ixrazo.Control.Interface.MILAVIK;
using System;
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
    public class EditDeviceFMS_CAN_FuelTankVolumeViewModel :
        DialogViewModelBaseWithValidation<IEditDeviceFMS_CAN_FuelTankVolumeView, IEditDeviceFMS_CAN_FuelTankVolumeViewModel>,
        IEditDeviceFMS_CAN_FuelTankVolumeViewModel
    {
        /// <summary>
        /// Being static, this event keeps its handlers referenced independently of any instance's
        /// lifetime.
        /// </summary>
        public static event Action<IEditDeviceFMS_CAN_FuelTankVolumeViewModel, MessageBoxResult> EditDeviceFMS_CAN_FuelTankVolumeFinishedEvent;
        #region Fields



        /// <summary>
        /// Set once in the constructor after a null check, so it is never null afterwards.
        /// </summary>
        private ILog log;
        /// <summary>
        /// Compared with exact != in the setter, so any difference in the double value counts as a
        /// change.
        /// </summary>
        private double _fuelTankVolumeL;
        private Guid _deviceID;


        #endregion Fields

        public EditDeviceFMS_CAN_FuelTankVolumeViewModel(
            IEditDeviceFMS_CAN_FuelTankVolumeView extView,
            IUIDispatcher extDispatcher,
            IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            ILog extLog)
            :
            base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // The null check runs after the base constructor, since the base call always executes
            // first.
            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }

            log = extLog;
        }

        #region Properties

        public virtual double FuelTankVolumeL
        {
            get { return _fuelTankVolumeL; }
            set
            {
                // Only a real change raises PropertyChanged; assigning 50.0 twice notifies once.
                if (value != _fuelTankVolumeL)
                {
                    _fuelTankVolumeL = value;
                    CallPropertyChanged("FuelTankVolumeL");
                }
            }
        }

        public virtual Guid DeviceID
        {
            get { return _deviceID; }
            set
            {
                // Comparison uses Guid equality, so assigning an equal Guid does not notify.
                if (value != _deviceID)
                {
                    _deviceID = value;
                    CallPropertyChanged("DeviceID");
                }
            }
        }

        #endregion Properties

        #region Interface implimentation
        #region Methods

        /// <summary>
        /// Cancel is always allowed, whatever the current input.
        /// </summary>
        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        #endregion Methods
        #region Interface implementation

        /// <summary>
        /// Returns the base command, so interface callers and direct callers use the same CloseOk
        /// path.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceFMS_CAN_FuelTankVolumeView, IEditDeviceFMS_CAN_FuelTankVolumeViewModel>.CloseOkCommand
        {
            get { return this.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<IEditDeviceFMS_CAN_FuelTankVolumeView, IEditDeviceFMS_CAN_FuelTankVolumeViewModel>.CloseCancelCommand
        {
            get { return this.CloseCancelCommand; }
        }

        /// <summary>
        /// Forwards to the class's own OnViewClosed, so interface subscribers and direct
        /// subscribers share one handler list.
        /// </summary>
        event Action<IEditDeviceFMS_CAN_FuelTankVolumeViewModel, System.Windows.MessageBoxResult> IDialogViewModel<IEditDeviceFMS_CAN_FuelTankVolumeView, IEditDeviceFMS_CAN_FuelTankVolumeViewModel>.OnViewClosed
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
