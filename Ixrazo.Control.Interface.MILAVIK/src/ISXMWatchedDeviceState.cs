using System;
using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// SXM unit state with the last known GPS fix; the nullable fields stay null until the first
    /// position arrives.
    /// </summary>
    public interface ISXMWatchedDeviceState : IWatchedDeviceState, ISearchKeywordsSupport
    {
        #region Last GPS position

        /// <summary>
        /// Souřadnice - zeměpisná šířka v ms
        /// Posledně známá pozice
        /// </summary>
        int? LatitudeMs { get; set; }

        /// <summary>
        /// Souřadnice - zeměpisná délka v ms
        /// Posledně známá pozice
        /// </summary>
        int? LongitudeMs { get; set; }

        /// <summary>
        /// Výška v m
        /// Posledně známá pozice
        /// </summary>
        int? HeightM { get; set; }

        /// <summary>
        /// Rychlost v km/h
        /// Posledně známá pozice
        /// </summary>
        short? SpeedKmPerH { get; set; }

        /// <summary>
        /// Azimut - poslední známý zaznamenaný - 0..360,
        /// Posledně známá pozice
        /// </summary>
        short? Azimuth { get; set; }

        /// <summary>
        /// Čas ze satelitu, UTC
        /// Posledně známá pozice
        /// </summary>
        DateTime? GPSTime { get; set; }

        #endregion

        #region Inputs

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In1Active { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In2Active { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In3Active { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In4Active { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In5Active { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In6Active { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In7Active { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In8Active { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In1IsAlarm { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In2IsAlarm { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In3IsAlarm { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In4IsAlarm { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In5IsAlarm { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In6IsAlarm { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In7IsAlarm { get; set; }

        /// <summary>
        /// Vstupy, výstupy
        /// </summary>
        bool In8IsAlarm { get; set; }

        #endregion

        /// <summary>
        /// Medium
        /// </summary>
        CommunicationMedium Medium { get; set; }

        /// <summary>
        /// Verze terminálu, se kterým jednotka komunikuje
        /// </summary>
        SXMModemVersion ModemVersion { get; set; }

        /// <summary>
        /// Index zprávy, kterou přijala jednotka
        /// </summary>
        short MsgIndex { get; set; }

        /// <summary>
        /// Druh zprávy, kterou poslední přijala jednotka
        /// </summary>
        SXMMsgType MsgType { get; set; }

        /// <summary>
        /// Doba do dalšího automatického hlášení o pozici
        /// </summary>
        short AlarMsgPeriodSec { get; set; }

        /// <summary>
        /// Doba do dalšího automatického hlášení o pozici
        /// </summary>
        short AutoMsgPeriodMin { get; set; }

        #region Operational configuration of unit

        /// <summary>
        /// Odstavit zařízení (vypnout GPS a pro SXM1 také GSM). 
        /// Pokud je zařízení za stavu power down bez napájení, 
        /// pak probohu 21 s od připojení napětí do zařízení nelze 
        /// provádět plnou inicializaci. U modemu SXM1 tím není 
        /// defakto možné zajistit ani příjem příkazu z databáze.
        /// </summary>
        bool OperCFG_PowerDown { get; set; }

        /// <summary>
        /// Povolit zasílání hlášení o periodické poloze v případě, 
        /// že je zařízení v režimu AutoMsgPeriodic_4_16_OnOff=false.
        /// </summary>
        bool OperCFG_ShowAllMessages { get; set; }

        /// <summary>
        /// Povolit zasílání hlášení o periodické poloze s periodou AutoMsgPeriodMin,
        /// která je definována jako switch_4.
        /// Pokud je 4. bit definován jako PeriodicMessageCfgMin4 v červeném, 
        /// pak platí AutoMsgPeriodMin = PeriodicMessageCfgMin4/2.
        /// </summary>
        bool OperCFG_PowerPeriodic_4_16_OnOff { get; set; }

        /// <summary>
        /// Povolit provádění hraničních kontrol řízených podle 
        /// SetBordersMode_1 a SetBordersMode_2 
        /// </summary>
        bool OperCFG_CheckBordersActive { get; set; }

        /// <summary>
        /// Nastavení, zda se má v podmnožinách Out of Borders 
        ///  (SetBordersMode_1 nebo SetBordersMode_2) nastavit Alarm_bit_1
        /// </summary>
        bool OperCFG_OutOfBordersAsAlarm { get; set; }

        /// <summary>
        /// UDP: DATEX - souhrnná nebo detailní hlášení v UDP módu
        /// The setting indicates that Unit can send cumulated Periodic unit position
        /// </summary>
        bool OperCFG_CumulatedPeriodicMessages { get; set; }

        /// <summary>
        /// SXM2.x: Odesílat cumulated periodic messages do internetu
        /// </summary>
        bool OperCFG_SXM2x_SEndPeriodicMessagesToInternet { get; set; }

        /// <summary>
        /// R3: Zahájit vysílání AutoMessages až poté co vozidlo ujede zadanou vzdálenost
        /// </summary>
        bool OperCFG_SendAutoMessageOnlyOnRun { get; set; }

        /// <summary>
        /// Čas stavu SXM jednotky
        /// </summary>
        DateTime OriginationTime { get; set; }

        #endregion

        #region Outputs

        /// <summary>
        /// Změna konfigurace - nastavení výstupů
        /// @Hardware_Output_1
        /// </summary>
        bool Outputs_Out1On { get; set; }

        /// <summary>
        /// Změna konfigurace - nastavení výstupů
        /// @Hardware_Output_1_Signalization
        /// </summary>
        bool Outputs_Out1AlwaysOn { get; set; }

        /// <summary>
        /// Změna konfigurace - nastavení výstupů
        /// @Hardware_Output_2
        /// </summary>
        bool Outputs_Out2On { get; set; }

        /// <summary>
        /// Změna konfigurace - nastavení výstupů
        /// @Hardware_Output_2_Signalization
        /// </summary>
        bool Outputs_Out2AlwaysOn { get; set; }

        /// <summary>
        /// Změna konfigurace - nastavení výstupů
        /// @Hardware_Output_3 (Jen Scania)
        /// </summary>
        bool Outputs_Out3On { get; set; }

        /// <summary>
        /// Změna konfigurace - nastavení výstupů
        /// @Hardware_Output_3_Signalization (Jen Scania)
        /// </summary>
        bool Outputs_Out3AlwaysOn { get; set; }

        #endregion

        /// <summary>
        /// Jednotka v některé nastavené oblasti,..
        /// </summary>
        BorderCheckState OutOfSecondaryBorders { get; set; }

        #region Route check

        /// <summary>
        /// UniRoute: Překročena rychlost vozidla 
        /// </summary>
        bool RouteCheckState_SpeedLimitExceeded { get; set; }

        /// <summary>
        /// UniRoute: Poloha v CheckPointu (RouteOutPointIN_OUT = IN) 
        /// </summary>
        bool RouteCheckState_InCheckPoint { get; set; }

        /// <summary>
        /// UniRoute: Pokud je RouteCheckState_CheckPointsCheckInProgress = 1, 
        /// pak RouteCheckState_CheckRouteInProgress musí být = 0 
        /// </summary>
        bool RouteCheckState_CheckPointsCheckInProgress { get; set; }

        /// <summary>
        /// UniRoute: Pokud je RouteCheckState_CheckRouteInProgress = 1, 
        /// pak RouteCheckState_CheckPointsCheckInProgress musí být = 0
        /// </summary>
        bool RouteCheckState_CheckRouteInProgress { get; set; }

        /// <summary>
        /// UniRoute: CheckPointu (RouteOutPointIN_OUT = IN) 
        /// z důvodu překročení času pro pobyt v CheckPointu
        /// </summary>
        bool RouteCheckState_InCheckPointTime { get; set; }

        /// <summary>
        /// UniRoute: CheckPointu (RouteOutPointIN_OUT = IN) 
        /// z důvodu nedosažení polohy nastaveného RouteMaxRadiusFromCheckPoint
        /// </summary>
        bool RouteCheckState_InCheckPointSpace { get; set; }

        /// <summary>
        /// UniRoute: Vozidlo není na trase - out of route check point
        /// </summary>
        bool RouteCheckState_OutOfRoute { get; set; }

        /// <summary>
        /// UniRoute: Číslo kmenového bodu, do kterého vjelo (IN) nebo z 
        /// kterého vyjelo (OUT) vozidlo v adresářové množině CheckPointů
        /// </summary>
        byte RoutePointNumberInOut { get; set; }
        
        #endregion

        /// <summary>
        /// (SXM2.x - Redistribute), (SXM1 - Internet n.)
        /// Čas SCTS od sítě GSM
        /// </summary>
        DateTime? SCTS { get; set; }

        /// <summary>
        /// Tel. číslo
        /// </summary>
        string TlfNum { get; set; }

        /// <summary>
        /// Globální stav hranic sledovací jednotky
        /// </summary>
        SXMWatchedBorders WatchedBorders { get; set; }

        #region Unitstate

        /// <summary>
        /// UnitState - pokud je hlášena porucha (pro info o poruše je třeba dočíst GetDiagnosticData())
        /// </summary>
        bool UnitState_MainAcuError { get; set; }

        /// <summary>
        /// UnitState - pokud je hlášena porucha (pro info o poruše je třeba dočíst GetDiagnosticData())
        /// </summary>
        bool UnitState_BackupAcuError { get; set; }

        /// <summary>
        /// UnitState - Out of primary borders
        /// </summary>
        BorderCheckState UnitState_OutOfPrimaryBorders { get; set; }

        /// <summary>
        /// UnitState
        /// </summary>
        bool UnitState_IsPosition { get; set; }

        /// <summary>
        /// UnitState
        /// </summary>
        bool UnitState_GSPAccess { get; set; }

        /// <summary>
        /// UnitState
        /// </summary>
        bool UnitState_Reset { get; set; }

        /// <summary>
        /// UnitState
        /// </summary>
        bool UnitState_DisplayMsg { get; set; }

        /// <summary>
        /// UnitState
        /// </summary>
        bool UnitState_LowGSMSignal { get; set; }

        /// <summary>
        /// UnitState
        /// </summary>
        bool UnitState_RegisteredInGSM { get; set; }

        /// <summary>
        /// UnitState
        /// </summary>
        bool UnitState_EEPROM_ERROR { get; set; }

        /// <summary>
        /// UnitState
        /// </summary>
        bool UnitState_EPROM_ERROR { get; set; }

        /// <summary>
        /// UnitState
        /// </summary>
        bool UnitState_Alarm { get; set; }

        /// <summary>
        /// UnitState
        /// </summary>
        bool UnitState_GPSCommunicate { get; set; }

        /// <summary>
        /// UnitState
        /// </summary>
        bool UnitState_LogisticNumber2Valid { get; set; }

        /// <summary>
        /// UnitState
        /// </summary>
        bool UnitState_InternetNumber2Valid { get; set; }

        #endregion

        /// <summary>
        /// Identifikační číslo řidiče
        /// </summary>
        long DriverID { get; set; }

        /// <summary>
        /// Poslední přihlášené ID řidiče
        /// </summary>
        long LastLoggedInDriverID { get; set; }

        /// <summary>
        /// Nastavení místa
        /// </summary>
        string PlaceName { get; set; }
    }
}
