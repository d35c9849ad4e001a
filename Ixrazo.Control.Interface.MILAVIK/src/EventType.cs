namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Druhy událostí
    /// hodnoty jsou bit maskovatelné (MaskXXXXX)
    /// Tabulka se musi shodovat s MsSQL tabulkou t_SING_EventType
    /// </summary>
    public enum EventType : long
    {
        /// <summary>MaskAlarm "Alarmové události"</summary>
        _MaskAlarm = 0x80000000,        // alarmove eventy
        /// <summary>MaskWarning "Varovné události"</summary>
        _MaskWarning = 0x40000000,      // warningove eventy
        /// <summary>MaskAck "Potvrzení přijetí"</summary>
        _MaskAck = 0x20000000,
        /// <summary>MaskNoAck "Negativní potvrzení přijetí"</summary>
        _MaskNoAck = 0x10000000,
        /// <summary>MaskInformation "Informativní události"</summary>
        _MaskInformation = 0x08000000,
        /// <summary>MaskSystemError "Systémové chyby"</summary>
        _MaskSystemError = 0x04000000,
        /// <summary>MaskStoreToDB "Uložit do databáze"</summary>
        _MaskStoreToDB = 0x02000000,
        /// <summary>MaskNoTxEvent "nevysílat eventy ve směru do terminálu"</summary>
        _MaskNoTxEvent = 0x01000000,

        /// <summary>Unknown "neznámý event"</summary>
        Unknown = 0,

        /// <summary>UnknownRxMsgFormat "Přijata zpráva neznámého formátu"</summary>
        UnknownRxMsgFormat = _MaskStoreToDB | 0x00000001,
        /// <summary>AutomaticMsg "Automatický report" event ve směru z terminálu</summary>
        AutomaticMsg = _MaskStoreToDB | 0x00000002,        // event ve smeru z terminalu !!!
        /// <summary>PositionRequestResponse "Potvrzení požadavku na zaslání pozice"</summary>
        PositionRequestResponse = _MaskInformation | _MaskStoreToDB | 0x00000003, // event ve smeru z terminalu
        /// <summary>OperationConfigChangeAck "Potvrzení operační konfigurace zařízení"</summary>
        OperationConfigChangeAck = _MaskStoreToDB | _MaskAck | 0x04,       // event ve smeru z terminalu, potvrzeni operacni konfigurace zarizeni
        /// <summary>OperationConfigChangeNoAck "Negativní potvrzení operační konfigurace zařízení"</summary>
        OperationConfigChangeNoAck = _MaskStoreToDB | _MaskNoAck | 0x04,    // event ve smeru z terminalu, negativni potvrzeni operacni konfigurace zarizeni

        /// <summary>AlarmEndAck "Potvrzení ukončení alarmu"</summary>
        AlarmEndAck = _MaskStoreToDB | _MaskAck | 0x05,              // event ve smeru z terminalu, potvrzeni ukonceni alarmu
        /// <summary>AlarmEndNoAck "Negativní potvrzení ukončení alarmu"</summary>
        AlarmEndNoAck = _MaskStoreToDB | _MaskNoAck | 0x05,           // event ve smeru z terminalu, negativni potvrzeni ukonceni alarmu

        /// <summary>CarIsRequestingOperationConfig "Terminál si vyžádal operační konfiguraci"</summary>
        CarIsRequestingOperationConfig = _MaskWarning | _MaskStoreToDB | 0x00000006,

        /// <summary>OutChangeAck "Potvrzení nastavení výstupů"</summary>
        OutChangeAck = _MaskStoreToDB | _MaskAck | 0x07,     // event ve smeru z terminalu, potvrzeni nastaveni vystupu
        /// <summary>OutChangeNoAck "Negativní potvrzení nastavení výstupů"</summary>
        OutChangeNoAck = _MaskStoreToDB | _MaskNoAck | 0x07,           // event ve smeru z terminalu, negativni potvrzeni nastaveni vystupuu

        /// <summary>SpeedLimitChangeAck "Potvrzení nastavení rychlostních limitů"</summary>
        SpeedLimitChangeAck = _MaskStoreToDB | _MaskAck | 0x08,     // event ve smeru z terminalu
        /// <summary>SpeedLimitChangeNoAck "Negativní potvrzení nastavení rychlostních limitů"</summary>
        SpeedLimitChangeNoAck = _MaskStoreToDB | _MaskNoAck | 0x08,           // event ve smeru z terminalu

        /// <summary>StorePointSetDataAck "Potvrzení zaslání nové adresářové sady bodu obratu"</summary>
        StorePointSetDataAck = _MaskStoreToDB | _MaskAck | 0x09,     // event ve smeru z terminalu
        /// <summary>StorePointSetDataNoAck "Negativní potvrzení zaslání nové adresářové sady bodu obratu"</summary>
        StorePointSetDataNoAck = _MaskStoreToDB | _MaskNoAck | 0x09,           // event ve smeru z terminalu

        /// <summary>StoreRouteDataAck "Potvrzení zaslání kmenové trasy"</summary>
        StoreRouteDataAck = _MaskStoreToDB | _MaskAck | 0x0a,     // event ve smeru z terminalu
        /// <summary>StoreRouteDataNoAck "Negativní potvrzení zaslání kmenové trasy"</summary>
        StoreRouteDataNoAck = _MaskStoreToDB | _MaskNoAck | 0x0a,           // event ve smeru z terminalu

        /// <summary>PointsSetTimeCorrectionChangeAck "Potvrzení nastavení korekce času v adresářové podmnožině"</summary>
        PointsSetTimeCorrectionChangeAck = _MaskStoreToDB | _MaskAck | 0x0b,     // event ve smeru z terminalu
        /// <summary>PointsSetTimeCorrectionChangeNoAck "Negativní potvrzení nastavení korekce času v adresářové podmnožině"</summary>
        PointsSetTimeCorrectionChangeNoAck = _MaskStoreToDB | _MaskNoAck | 0x0b,           // event ve smeru z terminalu

        /// <summary>EntryExitCheckPoint "vstup/výstup na/z CheckPoint"</summary>
        EntryExitCheckPoint = _MaskInformation | _MaskStoreToDB | 0x0000000C, // event ve smeru z terminalu
        /// <summary>RxMsgFromUnknownModemID "Příchozí zpráva z neznámého Modem ID"</summary>
        RxMsgFromUnknownModemID = _MaskStoreToDB | 0x0000000D,
        /// <summary>PositionRequest "požadavek na zaslání pozice"</summary>
        PositionRequest = _MaskStoreToDB | 0x0000000E,
        /// <summary>AlarmEndRequest "Požadavek na ukončení alarmu"</summary>
        AlarmEndRequest = _MaskStoreToDB | 0x0000000F,
        /// <summary>SMSsSendingProblem "Problém s odesláním SMS"</summary>
        SMSsSendingProblem = _MaskSystemError | _MaskStoreToDB | 0x00000010,
        /// <summary>Level_BIGGPS "Detailní pozice level BIGGPS"</summary>
        Level_BIGGPS = _MaskStoreToDB | 0x00000011, // detail pro /comm/last/pos a /log/pos

        /// <summary>
        /// Carries no mask bits, so this event is neither stored to the database nor flagged as
        /// alarm, warning or acknowledgement.
        /// </summary>
        Redistribute = 0x0012,
        Level_PING = _MaskStoreToDB | 0x00000013,
        /// <summary>
        /// No _MaskStoreToDB, unlike Level_PING, so the acknowledgement of a ping stays out of the
        /// database.
        /// </summary>
        Level_PING_ACK = 0x00000014,
        RecorderData = 0x0015,
        RecorderIgnitionOff = 0x0016,
        RecorderIgnitionOn = 0x0017,

        /// <summary>RideAutomaticEnd "automatické ukončení jízdy"</summary>
        RideAutomaticEnd = 0x0018,

        /// <summary>EventKvitace "Event kvitace"</summary>
        EventKvitace = _MaskStoreToDB | 0x00000019,
        /// <summary>AssignDispatcherToEvent "Vložit komu je event pridelen"</summary>
        AssignDispatcherToEvent = _MaskStoreToDB | 0x0000001A,
        /// <summary>RemoveDispatcherFromEvent "Vyjmout komu je event pridelen"</summary>
        RemoveDispatcherFromEvent = _MaskStoreToDB | 0x0000001B,

        /// <summary>
        /// Same store flag as PositionRequest; only the low code 0x1C tells a web-issued request
        /// apart from 0x0E.
        /// </summary>
        WebPositionRequest = _MaskStoreToDB | 0X0000001C,     // vysilani reportu z webu

        /// <summary>
        /// This request/answer/error group carries no mask bits, so none of these values is marked
        /// for storage.
        /// </summary>
        Level_LL_INFO_Request = 0x0000001D,
        Level_LL_INFO = 0X0000001E,
        Level_LL_INFO_Error = 0X0000001F,
        Level_SET_ACCESS_Request = 0x00000020,
        Level_SET_ACCESS = 0X00000021,
        Level_SET_ACCESS_Error = 0X00000022,
        /// <summary>
        /// The four OR_ values differ only in the low code 0x23..0x26; each is stored to the
        /// database.
        /// </summary>
        Level_OR_FIRST = _MaskStoreToDB | 0x00000023,
        Level_OR_INNER = _MaskStoreToDB | 0x00000024,
        Level_OR_LAST = _MaskStoreToDB | 0x00000025,
        Level_OR_ONE = _MaskStoreToDB | 0x00000026,
        Level_NEG_RESPONSE = 0X00000027,
        Level_OR_ONE_Request = 0x00000028,
        Level_OR_ONE_Error = 0X00000029,
        Level_CLR_ACCESS_Request = 0x0000002A,
        Level_CLR_ACCESS = 0X0000002B,
        Level_CLR_ACCESS_Error = 0x0000002C,

        /// <summary>
        /// Stored position without the information flag, which PositionRequestResponse and 0x2E
        /// below do carry.
        /// </summary>
        Level_AWB_Position = _MaskStoreToDB | 0x0000002D,               // pozice, chybaji im ostatni parametry
        Level_AWB_PositionRequestResponse = _MaskInformation | _MaskStoreToDB | 0x0000002E,       // evnet ve smeru z Level terminalu !!!!
        /// <summary>
        /// Shares low code 0x2E with the line above; only _MaskNoAck versus _MaskInformation
        /// separates the positive and negative response.
        /// </summary>
        Level_AWB_PositionRequestNoAck = _MaskNoAck | _MaskStoreToDB | 0x0000002E,       // evnet ve smeru z Level terminalu !!!!
        /// <summary>
        /// Each ACK/NoAck pair shares its low code and differs only in _MaskAck or _MaskNoAck, so a
        /// test on the low bits alone cannot tell them apart.
        /// </summary>
        Level_AWB_BordersCfgACK = _MaskStoreToDB | _MaskAck | 0x2F,
        Level_AWB_BordersCfgNoAack = _MaskStoreToDB | _MaskNoAck | 0x2F,
        Level_AWB_AlarmEndACK = _MaskStoreToDB | _MaskAck | 0x30,
        Level_AWB_AlarmEndNoAck = _MaskStoreToDB | _MaskNoAck | 0x30,
        Level_AWB_OutputsCfgACK = _MaskStoreToDB | _MaskAck | 0x31,
        Level_AWB_OutputsCfgNoAck = _MaskStoreToDB | _MaskNoAck | 0x31,
        Level_AWB_ServiceModeCfgACK = _MaskStoreToDB | _MaskAck | 0x32,      // evnet ve smeru z Level terminalu !!!!
        Level_AWB_ServiceModeCfgNoAck = _MaskStoreToDB | _MaskNoAck | 0x32,      // evnet ve smeru z Level terminalu !!!!
        Level_AWB_SendRidesBookDataCfgACK = _MaskStoreToDB | _MaskAck | 0x33,      // evnet ve smeru z Level terminalu !!!!
        Level_AWB_SendRidesBookDataCfgNoAck = _MaskStoreToDB | _MaskNoAck | 0x33,      // evnet ve smeru z Level terminalu !!!!
        Level_AWB_EURoamingCfgACK = _MaskStoreToDB | _MaskAck | 0x34,     // evnet ve smeru z Level terminalu !!!!
        Level_AWB_EURoamingCfgNoAck = _MaskStoreToDB | _MaskNoAck | 0x34,     // evnet ve smeru z Level terminalu !!!!
        Level_AWB_StandPlaceCfgACK = _MaskStoreToDB | _MaskAck | 0x35,      // evnet ve smeru z Level terminalu !!!!
        Level_AWB_StandPlaceCfgNoAck = _MaskStoreToDB | _MaskNoAck | 0x35,      // evnet ve smeru z Level terminalu !!!!

        /// <summary>RxMsgFromUnknownTlfNumber "Příchozí zpráva z Tlf.Number, který není registrován"</summary>
        RxMsgFromUnknownTlfNumber = _MaskStoreToDB | 0x00000036,

        /// <summary>
        /// These outgoing requests carry only the store flag; their answers are the ACK/NoAck pairs
        /// above with codes 0x2E..0x35.
        /// </summary>
        Level_AWB_PositionRequest = _MaskStoreToDB | 0x00000037,
        Level_AWB_AlarmEndRequest = _MaskStoreToDB | 0x00000038,
        Level_AWB_OutputsCfgRequest = _MaskStoreToDB | 0x00000039,
        Level_AWB_PrimaryBordersCfgRequest = _MaskStoreToDB | 0x0000003A,
        Level_AWB_SendRidesBookDataCfgRequest = _MaskStoreToDB | 0x0000003B,
        Level_AWB_ChangeServiceModeCfgRequest = _MaskStoreToDB | 0x0000003C,
        Level_AWB_ChangeEURoamingCfgRequest = _MaskStoreToDB | 0x0000003D,
        Level_AWB_ChangeStandPlaceCfgRequest = _MaskStoreToDB | 0x0000003E,

        /// <summary>RxMsgFromUnknownIMEI "Příchozí zpráva z IMEI, která není registrována"</summary>
        RxMsgFromUnknownIMEI = _MaskStoreToDB | 0x0000003F,

        RecorderEngineRPMLimitExceeded = _MaskStoreToDB | 0x00000040,

        /// <summary>RecorderVehicleStart "Rozjezd vozu"</summary>
        RecorderVehicleStart = _MaskStoreToDB | 0x00000041,

        RecorderDataFMS3D = _MaskStoreToDB | 0x00000042,

        RxMsgFromUnknownUnitID = _MaskStoreToDB | 0x00000043,

        /// <summary>CytedorIOMessage "Cytedor undocumented IO message"</summary>
        CytedorIOMessage = _MaskStoreToDB | 0x00000044,

        /// <summary>EnterBaseStation</summary>
        EnterBaseStation = _MaskStoreToDB | 0x00000045,

        /// <summary>LeaveBaseStation</summary>
        LeaveBaseStation = _MaskStoreToDB | 0x00000046,

        /// <summary>Cytedor_ACK</summary>
        Cytedor_ACK = 0x00000047,

        /// <summary>TeltonikaFM1110_UDP_ACK</summary>
        TeltonikaFM1110_UDP_ACK = 0x00000048,

        /// <summary>TeltonikaFM1110_UDP_AVL_ACK</summary>
        TeltonikaFM1110_UDP_AVL_ACK = 0x00000049,

        /// <summary>CytedorAutomaticMsg</summary>
        CytedorAutomaticMsg = _MaskStoreToDB | 0x0000004A,

        RouteCheckStart = _MaskInformation | _MaskStoreToDB | 0x0000004B,

        RouteCheckStop = _MaskInformation | _MaskStoreToDB | 0x0000004C,

        OutOfRoute = _MaskAlarm | _MaskStoreToDB | 0x0000004D,

        Etloc50_PING = 0x0000004E,
        Etloc50_RECORDER_RECORDS = _MaskStoreToDB | 0x0000004F,
        Etloc50_TxACK = 0x00000051,
        Etloc50_NO_DATA = 0x00000052,
        Etloc50_TxMissingDataRequest = 0x00000053,
        Etloc50_TxPingCancel = 0x00000054,

        IgnitionOffPositionChange = _MaskStoreToDB | 0x00000055,

        Level_AWB_Alarm = _MaskStoreToDB | _MaskAlarm | 0x00000056,

        Etloc50_ALARM_IN2 = _MaskStoreToDB | _MaskAlarm | 0x00000057,
        Etloc50_ALARM_IN3 = _MaskStoreToDB | _MaskAlarm | 0x00000058,

        Etloc50_SPPED_LIMIT_EXCEED = _MaskInformation | _MaskStoreToDB | 0x00000059,
        Etloc50_ACU_FAILURE = _MaskInformation | _MaskStoreToDB | 0x0000005A,

        LevelAwbProtocolOldPCORedistribution = 0x0000005B,

        TeltonikaOverLevelAwbProtocolOldPCORedistribution = 0x0000005C,

        AlarmCardReader = _MaskStoreToDB | _MaskAlarm | 0x00000005D,

        SpeedLimitExceeded = _MaskStoreToDB | 0x0000005E,

        GarvovanLongStanding = _MaskStoreToDB | _MaskInformation | 0x0000005F,

        /// <summary>
        /// Input block ACKs use low codes 0x61..0x67 for IN2..IN8, one value per input.
        /// </summary>
        Level_AWB_IN2_BLOK_ACK = _MaskStoreToDB | _MaskAck | 0x61,
        Level_AWB_IN3_BLOK_ACK = _MaskStoreToDB | _MaskAck | 0x62,
        Level_AWB_IN4_BLOK_ACK = _MaskStoreToDB | _MaskAck | 0x63,
        Level_AWB_IN5_BLOK_ACK = _MaskStoreToDB | _MaskAck | 0x64,
        Level_AWB_IN6_BLOK_ACK = _MaskStoreToDB | _MaskAck | 0x65,
        Level_AWB_IN7_BLOK_ACK = _MaskStoreToDB | _MaskAck | 0x66,
        Level_AWB_IN8_BLOK_ACK = _MaskStoreToDB | _MaskAck | 0x67,

        /// <summary>
        /// NoAck twins reuse the same low codes 0x61..0x67 as the ACKs above.
        /// </summary>
        Level_AWB_IN2_BLOK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x61,
        Level_AWB_IN3_BLOK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x62,
        Level_AWB_IN4_BLOK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x63,
        Level_AWB_IN5_BLOK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x64,
        Level_AWB_IN6_BLOK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x65,
        Level_AWB_IN7_BLOK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x66,
        Level_AWB_IN8_BLOK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x67,

                
        /// <summary>
        /// Unblock (OK) codes start at 0x69, so input N maps to 0x67 + N, for example IN2 gives
        /// 0x69 and IN8 gives 0x6F.
        /// </summary>
        Level_AWB_IN2_OK_ACK = _MaskStoreToDB | _MaskAck | 0x69,
        Level_AWB_IN3_OK_ACK = _MaskStoreToDB | _MaskAck | 0x6A,
        Level_AWB_IN4_OK_ACK = _MaskStoreToDB | _MaskAck | 0x6B,
        Level_AWB_IN5_OK_ACK = _MaskStoreToDB | _MaskAck | 0x6C,
        Level_AWB_IN6_OK_ACK = _MaskStoreToDB | _MaskAck | 0x6D,
        Level_AWB_IN7_OK_ACK = _MaskStoreToDB | _MaskAck | 0x6E,
        Level_AWB_IN8_OK_ACK = _MaskStoreToDB | _MaskAck | 0x6F,

        Level_AWB_IN2_OK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x69,
        Level_AWB_IN3_OK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x6A,
        Level_AWB_IN4_OK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x6B,
        Level_AWB_IN5_OK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x6C,
        Level_AWB_IN6_OK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x6D,
        Level_AWB_IN7_OK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x6E,
        Level_AWB_IN8_OK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x6F,

        /// <summary>
        /// Card reader block and unblock take the two codes 0x70 and 0x71, just after the input
        /// range.
        /// </summary>
        Level_AWB_CT_BLOK_ACK = _MaskStoreToDB | _MaskAck | 0x70, 
        Level_AWB_CT_OK_ACK = _MaskStoreToDB | _MaskAck | 0x71, 
        Level_AWB_CT_BLOK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x70, 
        Level_AWB_CT_OK_NoAck = _MaskStoreToDB | _MaskNoAck | 0x71,

        /// <summary>
        /// The positive MTEL and INS_STAV reports carry the information flag in place of _MaskAck;
        /// their NoAck twins share the low codes 0x72..0x75.
        /// </summary>
        Level_AWB_MTEL1 = _MaskStoreToDB | _MaskInformation | 0x00000072,
        Level_AWB_MTEL1_NoAck = _MaskStoreToDB | _MaskNoAck | 0x72,
        Level_AWB_MTEL2 = _MaskStoreToDB | _MaskInformation | 0x00000073,
        Level_AWB_MTEL2_NoAck = _MaskStoreToDB | _MaskNoAck | 0x73,
        Level_AWB_MTEL3 = _MaskStoreToDB | _MaskInformation | 0x00000074,
        Level_AWB_MTEL3_NoAck = _MaskStoreToDB | _MaskNoAck | 0x74,
        Level_AWB_INS_STAV = _MaskStoreToDB | _MaskInformation | 0x00000075,
        Level_AWB_INS_STAV_NoAck = _MaskStoreToDB | _MaskNoAck | 0x75,

        ReportOutOfHomeCountry = _MaskStoreToDB | 0x00000076,

        LongStandingWithRouteCheckToOldPCO = _MaskStoreToDB | _MaskInformation | 0x00000077,


        /// <summary>
        /// Unlike the other CR_ values, the ACK is not stored to the database.
        /// </summary>
        Level_CR_ACK = 0x00000078,
        Level_CR_INNER = _MaskStoreToDB | 0x00000079, // mohlo by se pouzit pro standardni Level (ostatni z teto rady) 
        Level_CR_BEGIN = _MaskStoreToDB | 0x0000007a, // mohlo by se pouzit pro standardni Level (ostatni z teto rady) 
        Level_CR_CURRENT = _MaskStoreToDB | 0x0000007b, // mohlo by se pouzit pro standardni Level (ostatni z teto rady) 
        Level_CR_ALONE = _MaskStoreToDB | 0x0000007c, // mohlo by se pouzit pro standardni Level (ostatni z teto rady) 

        DistributeToHuGo = _MaskStoreToDB | 0x0000007D,

        Level_AWB_AlarmActivationNotification = _MaskStoreToDB | 0x0000007E,

        Level_AWB_OutOfPrimaryBordersActivationNotification = _MaskStoreToDB | 0x0000007F,

        TeltonikaAETR = 0x00000080,

        /// <summary>
        /// Shares low code 0x81 with Level_AWB_LongGPSfailure and is distinguished only by the
        /// information flag, so the full value is needed to tell them apart.
        /// </summary>
        NotLoggedInDriver = _MaskStoreToDB | 0x00000081,

        /// <summary>
        /// Same low code 0x81 as NotLoggedInDriver; the extra _MaskInformation bit is what
        /// separates the two.
        /// </summary>
        Level_AWB_LongGPSfailure = _MaskInformation | _MaskStoreToDB | 0x00000081,

        Level_AlarmChange = _MaskStoreToDB | _MaskAlarm | 0x00000082,
        Level_OutOfPrimaryBorders = _MaskWarning | _MaskStoreToDB | 0x00000083,
        Level_OutOfSecondaryBorders = _MaskWarning | _MaskStoreToDB | 0x00000084,

        /// <summary>
        /// Block and unblock requests alternate, with IN2 at 0x85/0x86 and each later input two
        /// higher, up to card reader 0x93/0x94.
        /// </summary>
        Level_AWB_IN2_BLOK_REQ = _MaskStoreToDB | 0x00000085,
        Level_AWB_IN2_OK_REQ = _MaskStoreToDB | 0x00000086,
        Level_AWB_IN3_BLOK_REQ = _MaskStoreToDB | 0x00000087,
        Level_AWB_IN3_OK_REQ = _MaskStoreToDB | 0x00000088,
        Level_AWB_IN4_BLOK_REQ = _MaskStoreToDB | 0x00000089,
        Level_AWB_IN4_OK_REQ = _MaskStoreToDB | 0x0000008A,
        Level_AWB_IN5_BLOK_REQ = _MaskStoreToDB | 0x0000008B,
        Level_AWB_IN5_OK_REQ = _MaskStoreToDB | 0x0000008C,
        Level_AWB_IN6_BLOK_REQ = _MaskStoreToDB | 0x0000008D,
        Level_AWB_IN6_OK_REQ = _MaskStoreToDB | 0x0000008E,
        Level_AWB_IN7_BLOK_REQ = _MaskStoreToDB | 0x0000008F,
        Level_AWB_IN7_OK_REQ = _MaskStoreToDB | 0x00000090,
        Level_AWB_IN8_BLOK_REQ = _MaskStoreToDB | 0x00000091,
        Level_AWB_IN8_OK_REQ = _MaskStoreToDB | 0x00000092,
        Level_AWB_CardReader_BLOK_REQ = _MaskStoreToDB | 0x00000093,
        Level_AWB_CardReader_OK_REQ = _MaskStoreToDB | 0x00000094,
        Level_AWB_INS_REQ = _MaskStoreToDB | 0x00000095,

        Level_OutOfStandPlace = _MaskWarning | _MaskStoreToDB | 0x00000096,
        Level_OutOfServicePlace = _MaskWarning | _MaskStoreToDB | 0x00000097,
        Level_MainACUfailure = _MaskWarning | _MaskStoreToDB | 0x00000098,
        Level_BackupACUfailure = _MaskWarning | _MaskStoreToDB | 0x00000099,

        ConnectionFault = _MaskStoreToDB | _MaskWarning | 0x0000009A,
        RideBegin = _MaskStoreToDB | 0x0000009B,
        RideEnd = _MaskStoreToDB | 0x0000009C,
        /// <summary>
        /// The only value carrying _MaskNoTxEvent and not _MaskStoreToDB, so it is neither stored
        /// nor sent to the terminal.
        /// </summary>
        CheckLevelDeviceDuplicityIpAddressTxEvent = _MaskNoTxEvent | 0x0000009D,

        PagerButtonAutomaticDeactivationAfterTimeout = _MaskStoreToDB | 0x0000009E,
        PagerIgnitionAutomaticDeactivationAfterTimeout = _MaskStoreToDB | 0x0000009F,

        /// <summary>
        /// Only button 1 is an alarm; buttons 2 to 4 and low battery are informational.
        /// </summary>
        PAGER_Button1Activation = _MaskStoreToDB | _MaskAlarm | 0x000000A0,
        PAGER_Button2Activation = _MaskStoreToDB | _MaskInformation | 0x000000A1,
        PAGER_Button3Activation = _MaskStoreToDB | _MaskInformation | 0x000000A2,
        PAGER_Button4Activation = _MaskStoreToDB | _MaskInformation | 0x000000A3,
        PAGER_LowBattery = _MaskStoreToDB | _MaskInformation | 0x000000A4,

        /// <summary>
        /// These values carry no alarm flag, the panic button included; only the store flag is set.
        /// </summary>
        BoschHilocate_Armed = _MaskStoreToDB | 0x000000A5,
        BoschHilocate_UNarmed = _MaskStoreToDB | 0x000000A6,
        BoschHilocate_PanicButton = _MaskStoreToDB | 0x000000A7,
        BoschHilocate_CargoDoorLocked = _MaskStoreToDB | 0x000000A8,
        BoschHilocate_CargoDoorUNlocked = _MaskStoreToDB | 0x000000A9,
        BoschHilocate_CargoDoorOpen = _MaskStoreToDB | 0x000000AA,
        BoschHilocate_LightSensor = _MaskStoreToDB | 0x000000AB,
        BoschHilocate_CargoIntrusionSensor = _MaskStoreToDB | 0x000000AC,
        BoschHilocate_TrailerUncouple = _MaskStoreToDB | 0x000000AD,


        /// <summary>
        /// Outgoing watch replies with no mask bits, so none of them is stored.
        /// </summary>
        LxxWatch_Tx_ConnectAck = 0x000000AE,
        LxxWatch_Tx_LOCATION_Ack = 0x000000AF,
        // 176  cannot distingish LOCATION / MULTI / BASE
        LxxWatch_Tx_LOCATION_MULTI_BASE_Ack = 0x000000B0, 
        LxxWatch_Tx_HEARTBEAT_Ack = 0x000000B1,
        LxxWatch_Tx_RRI_Ack = 0x000000B2,
        /// <summary>
        /// The last value used, 0xB3; new entries must also be added to t_SING_EventType with the
        /// same number.
        /// </summary>
        LxxWatch_Tx_Set_RRI_Interval = 0x000000B3,          
        // Name used by the newer code, numbered after the existing members: the server's notice
        // that a vehicle's route alarm (out of its guarded route) was evaluated.
        SysRouteAlarmFinished = _MaskInformation | _MaskStoreToDB | 0x000000B4,
    }
}
