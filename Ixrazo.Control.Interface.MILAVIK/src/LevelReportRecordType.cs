namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// Typ Level záznamu
	/// </summary>
	public enum LevelReportRecordType : short
	{
		/// <summary>
		/// EVENT
		/// </summary>
		EVENT = 0,

		/// <summary>
		/// OC
		/// </summary>
		OC = 1,

		/// <summary>
		/// OCRING
		/// </summary>
		OCRING = 2,

		/// <summary>
		/// OCDONE
		/// </summary>
		OCDONE = 3,

		/// <summary>
		/// SMSS
		/// </summary>
		SMSS = 4,

		/// <summary>
		/// SMSE
		/// </summary>
		SMSE = 5,

		/// <summary>
		/// RESET
		/// </summary>
		RESET = 6,

		/// <summary>
		/// PWR_EXT_ON
		/// </summary>
		PWR_EXT_ON = 7,

		/// <summary>
		/// PWR_EXT_OFF
		/// </summary>
		PWR_EXT_OFF = 8,

		/// <summary>
		/// PWR_LOW
		/// </summary>
		PWR_LOW = 9,

		/// <summary>
		/// CREDIT_LOW
		/// </summary>
		CREDIT_LOW = 10,

		/// <summary>
		/// NOCTL_SMS
		/// </summary>
		NOCTL_SMS = 11,

		/// <summary>
		/// CTL_SMS
		/// </summary>
		CTL_SMS = 12,

		/// <summary>
		/// HOST
		/// </summary>
		HOST = 13,

		/// <summary>
		/// GPS
		/// </summary>
		GPS = 14,
		/// <summary>
		/// GPSSMALL
		/// </summary>
		GPSSMALL = 15,
		/// <summary>
		/// STATUS_IO
		/// </summary>
		STATUS_IO = 16,
		/// <summary>
		/// FILE
		/// </summary>
		FILE = 17,
		/// <summary>
		/// GPSREL
		/// </summary>
		GPSREL = 18,
		/// <summary>
		/// LATLON
		/// </summary>
		LATLON = 19,
		/// <summary>
		/// GPSIO
		/// </summary>
		GPSIO = 20,

		/// <summary>
		/// GpsIoTacho
		/// </summary>
		GpsIoTacho = 21,
		/// <summary>
		/// STATE
		/// </summary>
		STATE = 22,
		/// <summary>
		/// STATE2
		/// </summary>
		STATE2 = 23,
		/// <summary>
		/// M3DTA
		/// </summary>
		M3DTA = 24,

		/// <summary>
		/// M3GPS
		/// </summary>
		M3GPS = 25,

		/// <summary>
		/// FMS3D
		/// </summary>
		FMS3D = 32,

		/// <summary>
		/// CANHIST
		/// </summary>
		CANHIST = 34,

		/// <summary>
		/// RDEVT
		/// </summary>
		RDEVT = 35,

		/// <summary>
		/// STATE3
		/// </summary>
		STATE3 = 26,

		/// <summary>
		/// GPRSCNT,CNT1,CNT2
		/// </summary>
		GPRSCNT = 27,

		/// <summary>
		/// STATE4
		/// </summary>
		STATE4 = 28,

		/// <summary>
		/// FMSKEY
		/// </summary>
		FMSKEY = 29,
		/// <summary>
		/// MDBG
		/// </summary>
		MDBG = 97,
		/// <summary>
		/// DBG
		/// </summary>
		DBG = 98,
		/// <summary>
		/// SYS
		/// </summary>
		SYS = 99,
		/// <summary>
		/// WDT
		/// </summary>
		WDT = 100,
		/// <summary>
		/// FMT
		/// </summary>
		FMT = 101,
		/// <summary>
		/// PWR
		/// </summary>
		PWR = 102,
		/// <summary>
		/// CFG
		/// </summary>
		CFG = 103,
		/// <summary>
		/// Neznámý typ
		/// </summary>
		UNKNOWN = 0x7fff

	}

}
