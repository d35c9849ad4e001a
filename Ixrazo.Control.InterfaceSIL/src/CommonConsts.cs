using System;

namespace Ixrazo.Control.InterfaceSIL
{
	/// <summary>
	/// Shared limits and identifiers for driver login checks, long-standing alarms, file types and
	/// device search.
	/// </summary>
	public sealed class CommonConsts
	{
		public const Int64 DRIVER_CARD_NOT_LOGGED_IN = 0; // 0 = driver not logged in
		public const Int32 MAX_RIDES_BOOK_ARCHIVE_DATA_FOR_VISUALISATION_DAYS = 8;
		/// <summary>
		/// The start limit is above the stop limit, so a speed hovering between 1 and 3 km/h does
		/// not toggle the long-standing state.
		/// </summary>
		public const Int32 LONG_STANDING_WITH_IGN_ON_START_SPEED_LIMIT_KMH = 3; // km/h
		public const Int32 LONG_STANDING_WITH_IGN_ON_STOP_SPEED_LIMIT_KMH = 1; // km/h
		/// <summary>
		/// Standing with ignition on must last this many minutes before the motion alarm starts.
		/// </summary>
		public const Int32 LONG_STANDING_WITH_IGN_ON_TIME_LIMIT_MIN = 15; // motion alarm standing time start limit
		public const String ExportedFileExtension = ".eed";
		public const String CCSDataFileExtension = ".txe";
		public const String DevicesInitDataFileExtension = ".did";
		public const Int32 DEVICE_LONG_TERM_COMMUNICATION_FAILURE_DAYS = 7; // days
		/// <summary>
		/// Appended to the text of out-of-route notification SMS messages.
		/// </summary>
		public const String OutOfRouteNotificationSMSpostfix = ", QDTRMO";
		public const string HtmlSignalRcallRequestFileExtension = ".hsrcr";
		// doba platnosti aktualizacnich dat pro AETR v logistickem systemu
		public const Int32 AETR_PROCESSING_DAYS = 14;
		/// <summary>
		/// Device search keys shorter than this are not searched.
		/// </summary>
		public const Int32 DEVICES_SEARCH_MIN_KEY_LENGTH_CHARS = 3;
		public const Int32 CHECK_NO_DRIVER_LOGGED_IN_TIMEOUT_MIN = 10; // 10 minut
	}
}
