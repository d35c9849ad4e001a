/*
 * Holds a single read-write Confirmed flag for the new web notification dialog.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
	public interface INewWebNotificationViewModel
	: IDialogViewModel<INewWebNotificationView, INewWebNotificationViewModel>,
	  IDisposable
	{
		bool Confirmed
		{
			get;
			set;
		}
	} // interface INewWebNotificationViewModel
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
