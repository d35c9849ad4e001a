/*
 * Carries the outcome of an asynchronous payment-card data upload. It holds the file name and card
 * data type alongside the cancel flag, error and user state. All are read-only after construction.
 */
using System;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
	public class UploadPaymentCardDataCompletedEventArgs : EventArgs
	{
		public UploadPaymentCardDataCompletedEventArgs(string extFileName, PaymentCardType extCardDataType, bool extCanceled, Exception extError, object extUserState)
		{
			FileName = extFileName;
			Cancelled = extCanceled;
			Error = extError;
			UserState = extUserState;
			// CardDataType is assigned last, but the order of these assignments has no effect
			// because each sets an independent property.
			CardDataType = extCardDataType;
		}

		public String FileName { get; private set; }

		public bool Cancelled { get; private set; }

		public Exception Error { get; private set; }

		public Object UserState { get; private set; }

		public PaymentCardType CardDataType { get; private set; }
	}
}
