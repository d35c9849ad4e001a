using System;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
	/// <summary>
	/// Download progress snapshot; values are stored as given without any range check.
	/// </summary>
	public class DownloadProgressChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DownloadProgressChangedEventArgs"/> class.
		/// </summary>
		/// <param name="extBytestReceived">The ext bytest received.</param>
		/// <param name="extTotalBytesToReceive">The ext total bytes to receive.</param>
		/// <param name="extProgressPercentage">The ext progress percentage.</param>
		/// <param name="extUserState">State of the ext user.</param>
		public DownloadProgressChangedEventArgs(long extBytestReceived, long extTotalBytesToReceive, int extProgressPercentage, object extUserState)
		{
			BytesReceived = extBytestReceived;
			TotalBytesToReceive = extTotalBytesToReceive;
			// Passed in separately rather than derived from the byte counts, so it need not agree
			// with them, for example when the total is unknown.
			ProgressPercentage = extProgressPercentage;
			UserState = extUserState;
		}

		/// <summary>
		/// Gets the bytes received.
		/// </summary>
		/// <value>The bytes received.</value>
		public long BytesReceived { get; private set; }

		/// <summary>
		/// Gets the total bytes to receive.
		/// </summary>
		/// <value>The total bytes to receive.</value>
		public long TotalBytesToReceive { get; private set; }

		/// <summary>
		/// Gets the progress percentage.
		/// </summary>
		/// <value>The progress percentage.</value>
		public int ProgressPercentage { get; private set; }

		/// <summary>
		/// Gets the state of the user.
		/// </summary>
		/// <value>The state of the user.</value>
		public Object UserState { get; private set; }

	}
}
