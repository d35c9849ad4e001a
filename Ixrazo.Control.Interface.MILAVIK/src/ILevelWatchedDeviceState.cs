using System;
using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Level unit state, holding both the plain Level protocol and the extended AWB protocol views.
    /// </summary>
    public interface ILevelWatchedDeviceState : IWatchedDeviceState, ISearchKeywordsSupport
    {
        /// <summary>
        /// Okamžitá pozice jednotky pro Level
        /// </summary>
        LevelGPSposition GPSPosition { get; set; }

        /// <summary>
        /// Vstupní stavy
        /// </summary>
        LevelInputs Inputs { get; set; }

        /// <summary>
        /// Výstupy
        /// </summary>
        LevelOutputsConfirmedSettings OutConfirmed { get; set; }

        /// <summary>
        /// Informace o poslední přijaté zprávě pro běžný Level protokol
        /// </summary>
        LevelProtocolRxMsgInfo LevelProtocolRxMsg { get; set; }

        /// <summary>
        /// Informace o poslední přijaté zprávě pro rozšířený Level protokol
        /// </summary>
        AwbLevelProtocolRxMsgInfo AwbLevelProtocolRxMsg { get; set; }

        /// <summary>
        /// Informace o poslední platné DriverID
        /// </summary>
        DriverIDInfo DriverID { get; set; }

        /// <summary>
        /// Základní informace o aktuální hodnotě CAN zpráv
        /// </summary>
        CANInfo CAN { get; set; }

        /// <summary>
        /// Informace o konfiguraci rozšířených funkcí Level/AWB protokolu 
        /// </summary>
        AwbProtocolExtendedFunctionsInfo AwbProtocolExtendeFunctions { get; set; }

        /// <summary>
        /// Stav konfigurace border check v Level AWB jednotce
        /// </summary>
        BoolConfirmedSettings PrimaryBordersCheckConfirmed { get; set; }

        /// <summary>
        /// Stav konfigurace SendRidesBookData v Level AWB jednotce
        /// </summary>
        BoolConfirmedSettings  SendRidesBookDataConfirmed { get; set; }

        /// <summary>
        /// Stav konfigurace ServiceMode v Level AWB jednotce 
        /// </summary>
        BoolConfirmedSettings ServiceModeConfirmed { get; set; }

        /// <summary>
        /// Stav konfigurace EURoaming v Level AWB jednotce
        /// </summary>
        BoolConfirmedSettings EURoamingConfirmed { get; set; }

        /// <summary>
        /// Stav konfigurace StandPlaceCheck v Level AWB jednotce
        /// </summary>
        BoolConfirmedSettings StandPlaceCheckConfirmed { get; set; }

        /// <summary>
        /// Latest CAN telemetry record.
        /// </summary>
        CANTelemetricInfo CANTelemetricData { get; set; }

        /// <summary>
        /// Latest FMS 3D record.
        /// </summary>
        FMS3DRecordInfo FMS3DRecordData { get; set; }

        /// <summary>
        /// UTC time of the last message redistributed over the AWB protocol.
        /// </summary>
        DateTime ReportAwbProtocolRedistributionLastMsgTimeUTC { get; set; }

        /// <summary>
        /// Begin address of the last redistributed AWB message.
        /// </summary>
        long ReportAwbProtocolRedistributionLastMsgBeginAddress { get; set; }

        /// <summary>
        /// Set once a long standing has been reported, so the same standing is not reported twice.
        /// </summary>
        bool GarvovanStandingAlreadyReported { get; set; }

        /// <summary>
        /// Same once-only guard for LongStandingWithRouteCheckToOldPCO events.
        /// </summary>
        bool LongStandingWithRouteCheckToOldPCOalreadyReported { get; set; }

        /// <summary>
        /// Null while the vehicle is not in a long standing that is being watched.
        /// </summary>
        DateTime? LongStandingWithRouteCheckToOldPCOstartTimeUTC { get; set; }

        /// <summary>
        /// UTC time the speed limit was briefly exceeded during the standing; null if it never was.
        /// </summary>
        DateTime? LongStandingWithRouteCheckToOldPCOshortTermSpeedLimitExceededTimeUTC { get; set; }

        /// <summary>
        /// Optional wrapper, so an unknown state stays apart from false.
        /// </summary>
        UniversalDeviceOptionalBoolValue LongGPSfailure { get; set; }

        /// <summary>
        /// Values are in millivolts, so 12.5 V is stored as 12500.
        /// </summary>
        UniversalDeviceOptionalInt32Value ExternalPowerVoltageMV { get; set; }

        UniversalDeviceOptionalInt32Value BackupPowerVoltageMV { get; set; }

        /// <summary>
        /// Block state, matching the CardReader BLOK/OK request events.
        /// </summary>
        UniversalDeviceOptionalBoolValue CardReaderIsBlocked { get; set; }
        
        /// <summary>
        /// One flag per input IN2..IN8, matching the IN*_BLOK/OK event codes.
        /// </summary>
        UniversalDeviceOptionalBoolValue IN2isBlocked { get; set; }
        UniversalDeviceOptionalBoolValue IN3isBlocked { get; set; }
        UniversalDeviceOptionalBoolValue IN4isBlocked { get; set; }
        UniversalDeviceOptionalBoolValue IN5isBlocked { get; set; }
        UniversalDeviceOptionalBoolValue IN6isBlocked { get; set; }
        UniversalDeviceOptionalBoolValue IN7isBlocked { get; set; }
        UniversalDeviceOptionalBoolValue IN8isBlocked { get; set; }

        /// <summary>
        /// Null while there is no connection fault.
        /// </summary>
        DateTime? ConnectionFaultTime { get; set; }

        /// <summary>
        /// Set once an operator has handled the current fault.
        /// </summary>
        bool ConnectionFaultAlreadyProcessedByoperator { get; set; }
    }
}
