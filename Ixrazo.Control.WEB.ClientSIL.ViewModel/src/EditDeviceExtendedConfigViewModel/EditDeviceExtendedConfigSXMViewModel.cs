/*
 * Fits the shared extended-config dialog view model to SXM devices, with SXM-typed config, view
 * and close event. All dependencies are forwarded to the base constructor, after which this class
 * subscribes to the base close event. On each close it casts the sender to this class and raises
 * the typed event. Both the base and SXM dialog interfaces return the same OK and Cancel commands,
 * and base-interface close handlers go directly onto the base event.
 */
using System;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

using DanielVaughan.Logging;

using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;

using System.Windows;
using Ixrazo.Control.Interface.MILAVIK;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.EditDeviceExtendedConfigViewModel
{
	/// <summary>
	/// Dialog view model for SXM devices. It reuses the base logic and exposes SXM-typed config,
	/// view and close event.
	/// </summary>
	public class EditDeviceExtendedConfigSXMViewModel :
			EditDeviceExtendedConfigViewModel,
			IEditDeviceExtendedConfigSXMViewModel
	{
		public EditDeviceExtendedConfigSXMViewModel(
				IEditDeviceExtendedConfigViewSXM extView,
				IUIDispatcher extDispatcher,
				IUserInactivityDetector extInactivityDetector,
				IUserInactivityConfigurationProvider extUserInactivityConfig,
				IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
				ILog extLog,
				IClientViewModelServices extClientServices,
				ISilViewModelGuiServices extViewModelGuiServices,
				IImageTools extImageTools) : base(
						  extView,
						  extDispatcher,
						  extInactivityDetector,
						  extUserInactivityConfig,
						  extUserInactivityTOProcessor,
						  extLog,
						  extClientServices,
						  extViewModelGuiServices,
						  extImageTools)
        {
            // Every base close is turned into a typed close notification by this subscription.
            base.OnViewClosed += _onBaseViewClosedCallback;
        }

        //
        // Callbacks to the base class events.
        ////

        // This will forward the event after the dialog has been closed.
        private void _onBaseViewClosedCallback(
                IEditDeviceExtendedConfigViewModel extViewModel,
                MessageBoxResult extDialogResult)
        {
            try
            {
                Action<IEditDeviceExtendedConfigSXMViewModel, MessageBoxResult> vOnViewClosed = OnViewClosed;

				if (vOnViewClosed != null)
                {
                    // Any sender that is not this class makes the cast throw. A null sender is
                    // handed on as null.
                    OnViewClosed(
						(EditDeviceExtendedConfigSXMViewModel) extViewModel,
						extDialogResult);
				}
            }
            catch (Exception exc)
            {
				// The exception from a failed cast or a typed handler is logged and not rethrown
				// to the raiser of the base event.
				log.Error("_onBaseViewClosed distribute event exception", exc);
            }
		}

		//
		// Public properties.
		////

		new public SXMWatchedDeviceExtendedConfig ExtendedConfig
		{
			get
			{
				// Throws InvalidCastException if the base holds a non-SXM config. Null passes
				// through unchanged.
				return (SXMWatchedDeviceExtendedConfig) base.ExtendedConfig;
			}
			set
			{
				base.ExtendedConfig = value;
			}
		}

		//
		// Events definitions.
		////

		public event Action<IEditDeviceExtendedConfigSXMViewModel, MessageBoxResult> OnViewClosed;

		//
		// Public properties.
		////

		new public IEditDeviceExtendedConfigViewSXM View
		{
			get { return (IEditDeviceExtendedConfigViewSXM) base.View;	}
		}

		//
		// Public methods.
		////

		public override WatchedDeviceExtendedConfig CreateExtendedConfig()
		{
			// A new SXM config is built for the current DeviceID on every call.
			return new SXMWatchedDeviceExtendedConfig(this.DeviceID);
		}

		//
		// IEditDeviceExtendedConfigViewModel
		////
		RelayCommand IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>.CloseOkCommand
		{
			get { return CloseOkCommand; }
		}

		RelayCommand IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>.CloseCancelCommand
		{
			get { return CloseCancelCommand; }
		}

		/// <summary>
		/// Subscriptions through the base interface use the base event, so those handlers see the
		/// untyped sender.
		/// </summary>
		event Action<IEditDeviceExtendedConfigViewModel, MessageBoxResult> IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>.OnViewClosed
		{
			add { base.OnViewClosed += value; }
			remove { base.OnViewClosed -= value; }
		}

		//
		// IEditDeviceExtendedConfigSXMViewModel
		////

		RelayCommand IDialogViewModel<IEditDeviceExtendedConfigViewSXM, IEditDeviceExtendedConfigSXMViewModel>.CloseOkCommand
		{
			get { return CloseOkCommand; }
		}

		RelayCommand IDialogViewModel<IEditDeviceExtendedConfigViewSXM, IEditDeviceExtendedConfigSXMViewModel>.CloseCancelCommand
		{
			get { return CloseCancelCommand; }
		}
	}
}
