using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
	/// <summary>
	/// NONE is the zero value, so a dialog that was closed without a choice reports no command.
	/// </summary>
	public enum EditDeviceSettingsViewModelCommand
	{
		NONE,
		CHANGE_ROUTE_SETTINGS,
		// the dialog reports OKRoutesSettings and the monitoring view model acts on CHANGE: both
		// mean the route settings were changed
		CHANGE = CHANGE_ROUTE_SETTINGS,
		OKRoutesSettings = CHANGE_ROUTE_SETTINGS,
	}

	public interface IEditDeviceSettingsViewModel
	: IDialogViewModel<IEditDeviceSettingsView, IEditDeviceSettingsViewModel>,
	  IDisposable
	{
		Guid DeviceID
		{
			get;
			set;
		}

		/// <summary>
		/// This is read-only; the owner reads it after the dialog closes to decide what to do next.
		/// </summary>
		EditDeviceSettingsViewModelCommand SelectedCommand
		{
			get;
		}

		GuardedRouteConfig GuardedRoutesConfig
		{
			get;
			set;
		}
	} // interface IEditDeviceSettingsViewModel
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
