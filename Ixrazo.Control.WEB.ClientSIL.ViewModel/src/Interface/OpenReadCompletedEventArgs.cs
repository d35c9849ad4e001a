/*
 * Carries the outcome of an asynchronous open-read: the result stream, a cancel flag, any error
 * and the caller's user state. All are set once in the constructor.
 */
using System;
using System.IO;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
	public class OpenReadCompletedEventArgs : EventArgs
	{
		public OpenReadCompletedEventArgs(Stream extResult, bool extCanceled, Exception extError, object extUserState)
		{
			Result = extResult;
			Cancelled = extCanceled;
			Error = extError;
			UserState = extUserState;
		}

		public Stream Result { get; private set; }

		public bool Cancelled { get; private set; }

		public Exception Error { get; private set; }

		public Object UserState { get; private set; }
	}
}
