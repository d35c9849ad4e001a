namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Typy zpráv pro Awb protokol
    /// </summary>
    public enum LevelAwbMsgType : byte
    {
        /// <summary>
        /// neznámý formát zprávy
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        /// pozice vozidla
        /// </summary>
        POS = 1,

        /// <summary>
        /// potvrzeni konfigurace border check v Level AWB jednotce
        /// </summary>
        BORDERS_CFG_ACK = 0x48,

        /// <summary>
        /// potvrzeni ukonceni alarmu s ACK
        /// </summary>
        ALARM_END_ACK = 0x41,

        /// <summary>
        /// potvrzeni konfigurace Level AWB jednotce s ACK
        /// </summary>
        OUT_CFG_ACK = 0x4f,

        /// <summary>
        /// potvrzeni nastaveni servisniho audova s ACK
        /// </summary>
        SERVIS_CFG_ACK = 0x53,

        /// <summary>
        /// potvrzeni nastaveni odesilani daat jizdni knihy s ACK
        /// </summary>
        RIDES_BOOK_CFG_ACK = 0x4B,

        /// <summary>
        /// potvrzeni nastaveni nastaveni EU roamingu s ACK
        /// </summary>
        EU_ROAMING_CFG_ACK = 0x45,

        /// <summary>
        /// potvrzeni nastaveni odpocinkoveho mista s ACK
        /// </summary>
        STAND_PLACE_CFG_ACK = 0x4d,

        /// <summary>
        /// Block ACK codes are 0x80 + input number, for example IN2 gives 0x82.
        /// </summary>
        IN2_BLOK_ACK = 0x82,
        IN3_BLOK_ACK = 0x83,
        IN4_BLOK_ACK = 0x84,
        IN5_BLOK_ACK = 0x85,
        IN6_BLOK_ACK = 0x86,
        IN7_BLOK_ACK = 0x87,        // Baterie, jen AWB-BF
        IN8_BLOK_ACK = 0x88,

        /// <summary>
        /// Unblock ACK codes are 0x90 + input number, for example IN2 gives 0x92.
        /// </summary>
        IN2_OK_ACK = 0x92,
        IN3_OK_ACK = 0x93,
        IN4_OK_ACK = 0x94,
        IN5_OK_ACK = 0x95,
        IN6_OK_ACK = 0x96,
        IN7_OK_ACK = 0x97,          // Baterie, jen AWB-BF
        IN8_OK_ACK = 0x98,

        /// <summary>
        /// 0x89 and 0x90 fall beside the input ranges; 0x90 lies below IN2_OK_ACK at 0x92.
        /// </summary>
        CT_BLOK_ACK = 0x89,
        CT_OK_ACK = 0x90,

        /// <summary>
        /// 0x99..0x9B, mapped to the Level_AWB_MTEL1..3 events.
        /// </summary>
        MTEL1 = 0x99,
        MTEL2 = 0x9a,
        MTEL3 = 0x9b,

        /// <summary>
        /// state of autobus terminal
        /// </summary>
        INS_STAV = 0x9c,
    }
}
