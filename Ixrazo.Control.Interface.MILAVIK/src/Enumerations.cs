namespace Ixrazo.Control.Interface.MILAVIK
{
	public enum BorderCheckState : byte
	{
		OK						= 0,
		OUT_OF_BODER_WARNING	= 1,
		OUT_OF_BORDER_ALARM		= 2
	}

	public enum ETLOC50RecordType : byte
	{
		/// <summary>
		/// Values are byte codes, so every member must stay within 0 to 255.
		/// </summary>
		POSITION		= 1,

		RFID			= 194,
		ALARM_IN2		= 196,
		ALARM_IN3		= 198,
		SPEED_LIMIT		= 200,
		ACU_FAILURE		= 202,

		UNKNOWN			= 254
	}

	public enum DevicePermision : byte
	{
		Device_RidesBook		= 0,
		Device_Monitoring		= 1,
		Device_WebSendPositionRequest	= 2,
		Device_Zones		    = 3,
		// Names used by the newer code: the member above whose right the code shows, else
		// numbered after the existing members.
		HQ_Diagnostics = 4,
		HQ_LinkVerification = 5,
		HQ_LocationRequest = Device_WebSendPositionRequest,
		HQ_Monitorind = Device_Monitoring,
		RidesThroughZonesDataDisplayingAllowed = Device_Zones,
		ViewRidesBook = Device_RidesBook,
		Zone = Device_Zones,
	}

	public enum EventSummarizedInfo
	{
		DEFAULT			= 0,
		INFORMATION		= 1,
		WARNING			= 2,
		NACK			= 3,
		ACK				= 4,
		SYSTEM_ERROR	= 5,
		ALARM			= 6
	}

	public enum DeviceUseState
	{
		UNKNOWN			= 0,

		ACTIVE			= 1,
		STOCK			= 2,
		REPAIR			= 3,
		DISPATCH		= 4,
		DEPOSIT			= 5,
		SERVICE_TERMINATED	= 6,
		// Other names the code uses for the members above.
		Active = ACTIVE,
		Enabled = ACTIVE,
		ForService = ACTIVE,
		InUse = ACTIVE,
		USED = ACTIVE,
		inUse = ACTIVE,
	}

	public enum AutomaticExportItem_ExportDataType : byte
	{
		RIDES			= 0,
		DAYS			= 1,
		MONTHS			= 2,
		ENGINE_COUNTER  = 3,
		RIDES_THROUGH_STATE = 4,
		// Names used by the newer code, numbered after the existing members.
		CurrentValues = 5,
		RuntimeReport = 6,
	}

	public enum CAN_FuelTankLevelUnits : int
	{
		/// <summary>
		/// Members have no explicit values, so they are numbered 0 to 4 in order; inserting or
		/// reordering members changes the stored numbers.
		/// </summary>
		UNDEFINED,

		//percent 0-254
		FMS_0_4_PERCENT, //% 0.4

		VW_1L_WITH_RESERVE,

		COMMON_LITRES,
		COMMON_PERCENT,
		// Names used by the newer code, numbered after the existing members.
		Flowmeter_P_4P_1Out_VolumeTotalReset,
		Flowmeter_P_4P_2Out_PouringReset,
		// Other names the code uses for the members above.
		CAN_FMS_0_4_PERCENT = FMS_0_4_PERCENT,
		CAN_PERCENT = COMMON_PERCENT,
		CAN_VW_255_DIV_2_5 = VW_1L_WITH_RESERVE,
		CAN_VW_FuelTankLevelToL = VW_1L_WITH_RESERVE,
		FuelTankLevelInLiters = COMMON_LITRES,
		FuelTankLevelInPercents = COMMON_PERCENT,
		L = COMMON_LITRES,
		Litre = COMMON_LITRES,
		PERCENT = COMMON_PERCENT,
		Percent = COMMON_PERCENT,
		eCAN_FuelTankLevelUnits_FMS_0_4PERCENT = FMS_0_4_PERCENT,
		eCAN_FuelTankLevelUnits_VolskwagenPercent_0_0255 = VW_1L_WITH_RESERVE,
	}

	public enum Etloc50RxMsgType : byte
	{
		/// <summary>
		/// Unassigned, so this is 0, the default of the byte type.
		/// </summary>
		UNDEFINED,

		RECORDS					= 248,
		PING					= 249,
		NO_DATA					= 250
	}

	public enum SyvaNiaviceRxMsgType : byte
	{
		/// <summary>
		/// Unassigned, so this is 0, the default of the byte type.
		/// </summary>
		UNDEFINED,

		POSITION				= 7,
		IO						= 8
	}
}
