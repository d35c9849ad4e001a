using System;
using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Device-neutral unit state, where every optional reading is a wrapper whose null means the
    /// value is not reported.
    /// </summary>
    public interface IUniversalWatchedDeviceState : IWatchedDeviceState, ISearchKeywordsSupport
    {
        /// <summary>
        /// Aktuální datum/čas zprávy
        /// </summary>
        DateTime MessageTime { get; set; }

        /// <summary>
        /// Poslední datum/čas pohybu
        /// </summary>
        DateTime? LastMovementTime { get; set; }

        /// <summary>
        /// Aktuální IP adresa zařízení
        /// </summary>
        IPAddress IP { get; set; }

        /// <summary>
        /// Aktuální médium zařízení
        /// </summary>
        CommunicationMedium? Medium { get; set; }

        /// <summary>
        /// Aktuální poskytovatel IP spojení zařízení
        /// </summary>
        Guid? IPProviderID { get; set; }

        /// <summary>
        /// Aktuální pozice zařízení
        /// </summary>
        UniversalDevicePosition Position { get; set; }

        /// <summary>
        /// (null) Okamžitá rychlost (z CAN nebo v GPS)
        /// </summary>
        UniversalDeviceOptionalInt32Value SpeedKmH { get; set; }
        
        /// <summary>
        /// Všechny digitální vstupy a výstupy zařízení
        /// </summary>
        UniversalDeviceIO IO { get; set; }

        /// <summary>
        /// Všechny analogové vstupy zařízení
        /// </summary>
        UniversalDeviceAnalogInputs AnalogInputs { get; set; }

        /// <summary>
        /// (null) Napájecí napětí zařízení z externího zdroje 
        /// (pro KKM=Spojuje se s intialní a bateri)
        /// </summary>
        UniversalDeviceOptionalInt32Value ExternalPowerVoltageMV { get; set; }

        /// <summary>
        /// (null) Napájecí napětí zařízení z interní baterie (když je známe odděleně)
        /// </summary>
        UniversalDeviceOptionalInt32Value BackupPowerVoltageMV { get; set; }

        /// <summary>
        /// (null) Aktuálně nalogovaný operátor
        /// </summary>
        UniversalDeviceOptionalInt64Value GSMOperatorID { get; set; }

        /// <summary>
        /// (null) Aktuální buňka GSM
        /// </summary>
        UniversalDeviceOptionalInt64Value GSMCellID { get; set; }

        /// <summary>
        /// (null) Přihlášené idenfifikační číslo řidiče
        /// </summary>
        UniversalDeviceOptionalInt64Value DriverID { get; set; }

        /// <summary>
        /// Last known driver, kept after DriverID becomes null.
        /// </summary>
        UniversalDeviceOptionalInt64Value LastDriverID { get; set; }

        /// <summary>
        /// (null) Teplota vstupu 1
        /// </summary>
        UniversalDeviceOptionalDoubleValue TemperatureStC { get; set; }

        /// <summary>
        /// (null) Aktuální (celkové) tachokilometry
        /// </summary>
        UniversalDeviceOptionalInt64Value CAN_TachoM { get; set; }

        /// <summary>
        /// (null) Spotřeba paliva
        /// </summary>
        UniversalDeviceOptionalInt64Value CAN_FuelConsumptionTotalMl { get; set; }

        /// <summary>
        /// (null) 
        /// </summary>
        UniversalDeviceOptionalInt32Value CAN_FuelTankLevelL { get; set; }

        /// <summary>
        /// (null) 
        /// </summary>
        UniversalDeviceOptionalInt32Value CAN_FuelTankLevelPercent { get; set; }

        /// <summary>
        /// (null) 
        /// </summary>
        UniversalDeviceOptionalInt32Value CAN_EngineRPM { get; set; }

        /// <summary>
        /// (null) 
        /// </summary>
        UniversalDeviceOptionalInt32Value CAN_SpeedKmH { get; set; }

        /// <summary>
        /// (null) 
        /// </summary>
        UniversalDeviceOptionalInt32Value CAN_AcceleratorPedalPostionPercent { get; set; }

        /// <summary>
        /// Alarm (když je in1=on)
        /// </summary>
        bool Alarm { get; set; }

        /// <summary>
        /// (null) Alarm čtečky (když je in2=on)
        /// </summary>
        UniversalDeviceOptionalBoolValue AlarmCardReader { get; set; }

        /// <summary>
        /// (null) Selhání hlavní ACU (když je in3=on)
        /// </summary>
        UniversalDeviceOptionalBoolValue MainAcuError { get; set; }

        /// <summary>
        /// (null) Alarm hlavní ACU (když je in7=on)
        /// </summary>
        UniversalDeviceOptionalBoolValue MainAcuAlarm { get; set; }

        /// <summary>
        /// (null) Selhání backup ACU (když je in4=on)
        /// </summary>
        UniversalDeviceOptionalBoolValue BackUpAcuError { get; set; }

        /// <summary>
        /// (null) Systémové info o tom kdy začal delay u čtečky
        /// </summary>
        DateTime? CardReaderEntryDelayStartTimeUTC { get; set; }

        /// <summary>
        /// (null) Pager button1 pressed (when in5=on)
        /// </summary>
        UniversalDeviceOptionalBoolValue PagerButton1Pressed { get; set; }

        /// <summary>
        /// (null) Pager button2 pressed (when in6=on)
        /// </summary>
        UniversalDeviceOptionalBoolValue PagerButton2Pressed { get; set; }

        /// <summary>
        /// (null) Pager button3 pressed (when in9=on)
        /// </summary>
        UniversalDeviceOptionalBoolValue PagerButton3Pressed { get; set; }

        /// <summary>
        /// (null) Pager button4 pressed (when in10=on)
        /// </summary>
        UniversalDeviceOptionalBoolValue PagerButton4Pressed { get; set; }

        /// <summary>
        /// (null) Charger connected (when in7=on)
        /// </summary>
        UniversalDeviceOptionalBoolValue ChargerConnected { get; set; }

        /// <summary>
        /// (null) Voltage percent MainAcu (when in8=on)
        /// </summary>
        UniversalDeviceOptionalInt32Value MainAcuVoltagePercent { get; set; }

        /// <summary>
        /// (null) Externí sensor 1 (jen KKM)
        /// </summary>
        UniversalDeviceExternalSensor ExternalSensor1 { get; set; }

        /// <summary>
        /// (null) Externí sensor 2 (jen KKM)
        /// </summary>
        UniversalDeviceExternalSensor ExternalSensor2 { get; set; }

        /// <summary>
        /// (null) Externí sensor 3 (jen KKM)
        /// </summary>
        UniversalDeviceExternalSensor ExternalSensor3 { get; set; }

        /// <summary>
        /// (null) Externí sensor 4 (jen KKM)
        /// </summary>
        UniversalDeviceExternalSensor ExternalSensor4 { get; set; }
    }
}
