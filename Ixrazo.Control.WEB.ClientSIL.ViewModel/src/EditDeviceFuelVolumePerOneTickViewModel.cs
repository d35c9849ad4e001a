/*
 * Holds a per-tick fuel volume as a float, plus a device ID, for an edit dialog. Both values raise
 * change notifications through CallPropertyChanged only when they actually change. The constructor
 * puts in a default volume so the dialog opens with a value. Dialog behaviour and validation come
 * from DialogViewModelBaseWithValidation; this class allows Cancel unconditionally and exposes the
 * base CloseOk and CloseCancel commands and the OnViewClosed event through explicit interface
 * members.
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
    public class EditDeviceFuelVolumePerOneTickViewModel :
        DialogViewModelBaseWithValidation<IEditDeviceFuelVolumePerOneTickView, IEditDeviceFuelVolumePerOneTickViewModel>,
        IEditDeviceFuelVolumePerOneTickViewModel
    {
        /// <summary>
        /// Being static, this event keeps its handlers referenced independently of any instance's
        /// lifetime.
        /// </summary>
        public static event Action<IEditDeviceFuelVolumePerOneTickViewModel, MessageBoxResult> EditDeviceFuelVolumePerOneTickFinishedEvent;


        #region Fields
        /// <summary>
        /// Set once in the constructor after a null check, so it is never null afterwards.
        /// </summary>
        private ILog log;
        /// <summary>
        /// Single-precision value, compared with exact != in the setter.
        /// </summary>
        private float _fuelVolumePerOneTickCm3;
        private Guid _deviceID;
        #endregion Fields
        public EditDeviceFuelVolumePerOneTickViewModel(
            IEditDeviceFuelVolumePerOneTickView extView,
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
            // Assigned through the property, so PropertyChanged fires during construction; 3.1F
            // differs from the field's initial 0, so the change check passes and the value is
            // stored.
            FuelVolumePerOneTickCm3 = 3.1F; //default value
        }
        #region Properties

        public float FuelVolumePerOneTickCm3
        {
            get { return _fuelVolumePerOneTickCm3; }
            set
            {
                // Only a real change notifies; a caller overwriting the default with 3.1F again
                // raises nothing.
                if (value != _fuelVolumePerOneTickCm3)
                {
                    _fuelVolumePerOneTickCm3 = value;
                    CallPropertyChanged("FuelVolumePerOneTickCm3");
                }
            }
        }

        public Guid DeviceID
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

        /// <summary>
        /// Cancel is always allowed, whatever the current input.
        /// </summary>
        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        #region Interface implementation

        /// <summary>
        /// Returns the base command, so interface callers and direct callers use the same CloseOk
        /// path.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceFuelVolumePerOneTickView, IEditDeviceFuelVolumePerOneTickViewModel>.CloseOkCommand
        {
            get { return this.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<IEditDeviceFuelVolumePerOneTickView, IEditDeviceFuelVolumePerOneTickViewModel>.CloseCancelCommand
        {
            get { return this.CloseCancelCommand; }
        }

        /// <summary>
        /// Forwards to the class's own OnViewClosed, so interface subscribers and direct
        /// subscribers share one handler list.
        /// </summary>
        event Action<IEditDeviceFuelVolumePerOneTickViewModel, System.Windows.MessageBoxResult> IDialogViewModel<IEditDeviceFuelVolumePerOneTickView, IEditDeviceFuelVolumePerOneTickViewModel>.OnViewClosed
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
