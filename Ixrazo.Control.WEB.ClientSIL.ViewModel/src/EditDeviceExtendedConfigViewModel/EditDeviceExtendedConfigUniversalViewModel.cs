/*
 * Adapts the base extended-config dialog view model to universal devices. It narrows
 * ExtendedConfig and View to universal types by casting whatever the base holds, and its
 * CreateExtendedConfig override builds a UniversalWatchedDeviceExtendedConfig. The constructor
 * subscribes to the base OnViewClosed, so every close the base raises is re-raised on a new typed
 * OnViewClosed with the view model cast to the universal interface. Both dialog interface forms
 * return the base's CloseOk and CloseCancel commands. The base-typed interface event adds and
 * removes handlers directly on the base event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using DanielVaughan.Logging;
using Autofac;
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
using System.ComponentModel.DataAnnotations;
using DanielVaughan.Logging;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using System.Windows;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.EditDeviceExtendedConfigViewModel
{
    public class EditDeviceExtendedConfigUniversalViewModel : EditDeviceExtendedConfigViewModel, IEditDeviceExtendedConfigUniversalViewModel
    {
        /// <summary>
        /// Passes every dependency to the base unchanged; the only extra step is hooking the base
        /// close event so the typed event below can be raised.
        /// </summary>
        public EditDeviceExtendedConfigUniversalViewModel(IEditDeviceExtendedConfigViewUniversal extView,
            IUIDispatcher extDispatcher,
            IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            ILog extLog,
            IClientViewModelServices extClientServices,
            ISilViewModelGuiServices extViewModelGuiServices,
            IImageTools extImageTools) :
            base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor, extLog, extClientServices, extViewModelGuiServices, extImageTools)
        {
            // Subscribed once per instance and not removed here; without this line, handlers
            // attached to the new OnViewClosed would never be called.
            base.OnViewClosed += _onBaseViewClosedCallback;
        }

        #region Properties

        /// <summary>
        /// Hides the base property with a narrower type; a null base value comes back as null, but
        /// a base value of another config type makes the getter throw InvalidCastException.
        /// </summary>
        public new UniversalWatchedDeviceExtendedConfig ExtendedConfig
        {
            get
            {
                return (UniversalWatchedDeviceExtendedConfig)base.ExtendedConfig;
            }
            set
            {
                // The value is stored only in the base, so base code and this property always see
                // the same object.
                base.ExtendedConfig = value;
            }
        }

        #endregion Properties

        #region Callbacks

        /// <summary>
        /// Hides the base event so subscribers receive the universal interface; handlers added
        /// through the base-typed interface event go to the base event instead, so the two handler
        /// lists are separate.
        /// </summary>
        public new event Action<IEditDeviceExtendedConfigUniversalViewModel, System.Windows.MessageBoxResult> OnViewClosed;

        #region Call OnViewClosed handler

        private void _onBaseViewClosedCallback(IEditDeviceExtendedConfigViewModel extViewModel, System.Windows.MessageBoxResult extDialogResult)
        {
            try
            {
                // Copied to a local so that a handler removed between the null check and the call
                // cannot leave a null delegate to invoke.
                Action<IEditDeviceExtendedConfigUniversalViewModel, System.Windows.MessageBoxResult> c = this.OnViewClosed;

                if (c != null)
                {
                    // The cast assumes the base raises the event with an instance of this class;
                    // any other instance throws, and the catch below logs it.
                    c((EditDeviceExtendedConfigUniversalViewModel)extViewModel, extDialogResult);
                }
            }
            catch (Exception exc)
            {
                // Exceptions from the cast or from any subscriber are logged and not propagated to
                // whoever raised the base event.
                this.log.Error("_onBaseViewClosed distribute event exception", exc);
            }
        }

        #endregion Call OnViewClosed handler
        #endregion Callbacks

        #region Interface implimentation

        #region Methods

        /// <summary>
        /// Called in place of the base factory; device ID and device type are read from the current
        /// state at call time, so the new config carries whatever values they hold then.
        /// </summary>
        public override WatchedDeviceExtendedConfig CreateExtendedConfig()
        {
            UniversalWatchedDeviceExtendedConfig aExtendedConfig = new UniversalWatchedDeviceExtendedConfig(this.DeviceID, base.DeviceType);

            return aExtendedConfig;
        } // CreateExtendedConfig

        #endregion Methods

        #region IDialogViewModel<IEditDeviceExtendedConfigViewUniversal, IEditDeviceExtendedConfigUniversalViewModel>

        /// <summary>
        /// Both interface forms hand back the base's CloseOkCommand, so OK behaves the same through
        /// either interface.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceExtendedConfigViewUniversal, IEditDeviceExtendedConfigUniversalViewModel>.CloseOkCommand
        {
            get
            {
                return this.CloseOkCommand;
            }
        }

        RelayCommand IDialogViewModel<IEditDeviceExtendedConfigViewUniversal, IEditDeviceExtendedConfigUniversalViewModel>.CloseCancelCommand
        {
            get
            {
                return this.CloseCancelCommand;
            }
        }

        #endregion IDialogViewModel<IEditDeviceExtendedConfigViewUniversal, IEditDeviceExtendedConfigUniversalViewModel>

        #region IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>

        RelayCommand IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>.CloseOkCommand
        {
            get
            {
                return this.CloseOkCommand;
            }
        }

        RelayCommand IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>.CloseCancelCommand
        {
            get
            {
                return this.CloseCancelCommand;
            }
        }

        /// <summary>
        /// Handlers attached through the base-typed interface go straight to the base event and
        /// never pass through the forwarding callback above.
        /// </summary>
        event Action<IEditDeviceExtendedConfigViewModel, System.Windows.MessageBoxResult> IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>.OnViewClosed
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

        /// <summary>
        /// Casts the base view; this relies on the constructor having received an
        /// IEditDeviceExtendedConfigViewUniversal, which its parameter type guarantees unless the
        /// base replaces View.
        /// </summary>
        public new IEditDeviceExtendedConfigViewUniversal View
        {
            get
            {
                return (IEditDeviceExtendedConfigViewUniversal)base.View;
            }
        }

        #endregion IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>

        #endregion Interface implimentation
    } // EditDeviceExtendedConfigUniversalViewModel
}
