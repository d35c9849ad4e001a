/*
 * Holds the caption, the old password and the new password for a password change view model. It
 * derives from IViewModel rather than IDialogViewModel, so it reports closing through its own
 * OnViewClosed event carrying a MessageBoxResult.
 */
using System;
using System.Windows;

using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
	public interface IChangePasswordViewModel
		: IViewModel<IChangePasswordView>,
		  IDisposable
	{
		string ViewCaption
		{
			get;
			set;
		}

		/// <remarks>
		/// (<see cref="IChangePasswordViewModel"
		/// />, <see cref="MessageBoxResult"
		/// />)
		/// </remarks>
		event Action<IChangePasswordViewModel, MessageBoxResult> OnViewClosed;

		string OldPassword
		{
			get;
			set;
		}

		string NewPassword
		{
			get;
			set;
		}
	} // interface IChangePasswordViewModel
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
