/*
 * Reports upload progress as a percentage together with the caller's user state, both fixed at
 * construction.
 */
using System;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
	public class UploadProgressChangedEventArgs : EventArgs
	{
		public UploadProgressChangedEventArgs(int extProgressPercentage, object extUserState)
		{
			ProgressPercentage = extProgressPercentage;
			UserState = extUserState;
		}

		public int ProgressPercentage { get; private set; }

		public Object UserState { get; private set; }

	}
}
