namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// ID I/O elementu v Teltonika AVL zprave 
	/// </summary>
	public enum Teltonika_IOelementID : ushort
	{
		/// <summary>
		/// ID239, Ig, Ignition (0 – OFF, 1 – ON)
		/// </summary>
		Ignition = 239,
		/// <summary>
		/// ID1, In1, Digital Input 1 (0 – low, 1 – high)
		/// </summary>
		In1 = 1,
		/// <summary>
		/// ID2, In2, Digital Input 2 (0 – low, 1 – high)
		/// </summary>
		In2 = 2,
		/// <summary>
		/// ID3, In3, Digital Input 3 (0 – low, 1 – high)
		/// </summary>
		In3 = 3,
		/// <summary>
		/// ID179, DigOut1, Digital Output 1 (0 – low, 1 – high)
		/// </summary>
		Out1 = 179,
		/// <summary>
		/// ID180, DigOut2, Digital Output 2 (0 – low, 1 – high)
		/// </summary>
		Out2 = 180,
		/// <summary>
		/// ID9, AIN1, Analog Input 1 (0 – 5000 mV)
		/// </summary>
		AnalogIn1 = 9,
		/// <summary>
		/// ID20, Movement, Movement (0 – No movement, 1 – movement)
		/// </summary>
		FM1100_MovementSensor = 20,
		/// <summary>
		/// ID66, ExtPowVoltage, External Voltage (0 – 65 000 mV)
		/// </summary>
		ExternalPowerVoltage = 66,
		/// <summary>
		/// ID67, BatteryVoltage, Battery Voltage (0 – 65 000 mV)
		/// </summary>
		BatteryVoltage = 67,
		/// <summary>
		/// ID69, GNSSStatus, GNSS Status (0- OFF, power saving is not active 1- OFF, power saving is active 4- acquired satellite fix. GPS units are working,3-ON , data is collected in offline mode GPS unit is off
		/// </summary>
		GNSSStatus = 69,
		/// <summary>
		/// ID70, PCBTemperature, Pcb Temperature (-128 – 127 °C)
		/// </summary>
		PCBtemperature = 70,
		/// <summary>
		/// ID241, GSM Operator, Active GSM Operator (“23201” – “A1”; “23203” – “T-mobile”)
		/// </summary>
		GSMOperatorID = 241,
		/// <summary>
		/// ID205, GSM Cell ID, Gsm Cell Id(0 – 65535 Cell ID)
		/// </summary>
		GSMCellID = 205,
		/// <summary>
		/// ID78, PIN: always 0: EventIO ID 218 PIN1: BATCH:BATN1 and PIN2:BATN2
		/// </summary>
		DriverID = 78,
		/// <summary>
		/// ID72, Temp1
		/// </summary>
		TemperatureStC = 72,
		/// <summary>
		/// ID87, BTM, AVL ID: 387 Bytes 034
		/// </summary>
		LVCAN_TachoM_FMSCAN_FuelTankLevelPercent = 87,
		/// <summary>
		/// ID83, FFR, AVL ID: 383 Bytes 0 – 4
		/// </summary>
		LVCAN_FuelConsumptionTotalMl = 83,
		/// <summary>
		/// ID84, BLL, AVL ID: 384 Bytes 0 – 12
		/// </summary>
		LVCAN_FuelTankLevelL_FMSCAN_AcceleratorPedalPositionPercent = 84,
		/// <summary>
		/// ID89, FLvl, AVL ID: 389 Bytes 0 – 12
		/// </summary>
		LVCAN_FuelTankLevelPercent = 89,
		/// <summary>
		/// ID85, RPM, AVL ID: 385 Bytes 0 – 12
		/// </summary>
		LVCAN_EngineRPM = 85,
		/// <summary>
		/// ID81, VSpd, AVL ID: 381 Bytes 0 – 12
		/// </summary>
		LVCAN_SpeedKmH = 81,
		/// <summary>
		/// ID82, PdlPos, AVL ID: 382 Bytes 0 – 11
		/// </summary>
		LVCAN_AcceleratorPedalPostionPercent = 82,
		/// <summary>
		/// ID107, FFRttl, AVL ID: 407 Bytes 0 – 4
		/// </summary>
		LVCAN_FuelConsumptionTotalMl2 = 107,
		/// <summary>
		/// ID113, Batt, AVL ID: 113 Bytes 0 – 1
		/// </summary>
		BatteryLevelPercent = 113,
		/// <summary>
		/// ID116, Charger, AVL ID: 116 Bytes 0 – 1
		/// </summary>
		ChargerConnected = 116,
		/// <summary>
		/// ID389, PagerEvntIO, AVL ID: 389 Bytes 0 – 4
		/// </summary>
		PagerPressedButtons = 389,
		/// <summary>
		/// ID236, Alarm
		/// </summary>
		PagerAlarm = 236,
		/// <summary>
		/// ID192, Tacho, AVL ID: 239 Bytes 0 – 1
		/// </summary>
		FMSCAN_TachoM = 192,
		/// <summary>
		/// ID86, FuelCons, AVL ID: 384 Bytes 35
		/// </summary>
		FMSCAN_FuelConsumptionTotalMl = 86,
		/// <summary>
		/// ID138 HiResTotalFuelConsumption
		/// </summary>
		FMSCAN_HiResolutionTotalFuelConsumption = 138,
		/// <summary>
		/// ID88, Engine RPM, AVL ID: 388 Bytes 0 – 12
		/// </summary>
		FMSCAN_EngineRPM = 88,
		/// <summary>
		/// ID80, Speed, AVL ID: 380 Bytes 0 – 12 Source: Real-Time Clock
		/// </summary>
		FMSCAN_SpeedKmH = 80,
		/// <summary>
		/// ID36, Tacho, AVL ID: 36 Bytes 0 – 2
		/// </summary>
		FMB64LVCAN_TachoM = 36,
		/// <summary>
		/// ID17 FuelConsumptionTotal
		/// </summary>
		FMB64LVCAN_FuelConsumptionTotalMl = 17,
		/// <summary>
		/// ID34, FLvlL, AVL ID: 34 Bytes 0 – 3
		/// </summary>
		FMB64LVCAN_FuelTankLevelL = 34,
		/// <summary>
		/// ID37, FLvl, AVL ID: 37 Bytes 0 – 1
		/// </summary>
		FMB64LVCAN_FuelTankLevelPercent = 37,
		/// <summary>
		/// ID35, RPM, AVL ID: 35 Bytes 0 – 1
		/// </summary>
		FMB64LVCAN_EngineRPM = 35,
		/// <summary>
		/// ID30, VSpd, AVL ID: 30 Bytes 0 – 2
		/// </summary>
		FMB64LVCAN_SpeedKmH = 30,
		/// <summary>
		/// ID31, PdlPos, AVL ID: 31 Bytes 0 – 1
		/// </summary>
		FMB64LVCAN_AcceleratorPedalPostionPercent = 31,
		/// <summary>
		/// ID184, TachoM, AVL ID: 184 Bytes 0
		/// </summary>
		FMB64_TachographDriver1WorkingState = 184,
		/// <summary>
		/// ID196, Driver1ID
		/// </summary>
		FMB64_TachographDriver1CardLSB = 196,
		/// <summary>
		/// ID240, Movement, AVL ID: 240 Bytes 0 – 1
		/// </summary>
		FMB64_MovementSensor = 240,

		/// <summary>
		/// T1 [-10 – +12bit signed] [1° C]
		/// </summary>
		EyeSensorTemperature1 = 10800,
		/// <summary>
		/// T2 [-10 – +12bit signed] [1° C]
		/// </summary>
		EyeSensorTemperature2 = 10801,
		/// <summary>
		/// T3 [-10 – +12bit signed] [1° C]
		/// </summary>
		EyeSensorTemperature3 = 10802,
		/// <summary>
		/// T4 [-10 – +12bit signed] [1° C]
		/// </summary>
		EyeSensorTemperature4 = 10803,
		/// <summary>
		/// H1 [0  -  100][1%]
		/// </summary>
		EyeSensorHumidity1 = 10804,
		/// <summary>
		/// H2 [0  -  100][1%]
		/// </summary>
		EyeSensorHumidity2 = 10805,
		/// <summary>
		/// H3 [0  -  100][1%]
		/// </summary>
		EyeSensorHumidity3 = 10806,
		/// <summary>
		/// H4 [0  -  100][1%]
		/// </summary>
		EyeSensorHumidity4 = 10807,
		/// <summary>
		/// B1 [0 or 1]
		/// </summary>
		EyeSensorLowBattery1 = 10820,
		/// <summary>
		/// B2 [0 or 1]
		/// </summary>
		EyeSensorLowBattery2 = 10821,
		/// <summary>
		/// B3 [0 or 1]
		/// </summary>
		EyeSensorLowBattery3 = 10822,
		/// <summary>
		/// B4 [0 or 1]
		/// </summary>
		EyeSensorLowBattery4 = 10823,
	}
}
