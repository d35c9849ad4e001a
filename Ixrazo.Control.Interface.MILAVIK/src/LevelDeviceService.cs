namespace Ixrazo.Control.Interface.MILAVIK
{
    public enum LevelDeviceService : byte
    {
        /// <summary>
        /// Zero means no service has been set.
        /// </summary>
        UNDEFINED = 0x00,
        /// <summary>
        /// Set access
        /// </summary>
        SET_ACCESS = 0x21,

        /// <summary>
        /// Clear access
        /// </summary>
        CLR_ACCESS = 0x22,

        /// <summary>
        /// Ping - dotaz na komunikaci
        /// </summary>
        PING = 0x2E,

        /// <summary>
        /// Negative response
        /// </summary>
        NEG_RESPONSE = 0x2F,

        /// <summary>
        /// Notifikace
        /// </summary>
        PSW = 0x51,

        /// <summary>
        /// Answered by the Level_LL_INFO events.
        /// </summary>
        LL_INFO = 0x68,

        /// <summary>
        /// Multi-part OR transfer, marking a middle part.
        /// </summary>
        OR_INNER = 0x6C,

        /// <summary>
        /// Multi-part OR transfer, marking the first part.
        /// </summary>
        OR_FIRST = 0x6D,

        /// <summary>
        /// Multi-part OR transfer, marking the last part.
        /// </summary>
        OR_LAST = 0x6E,

        /// <summary>
        /// OR transfer sent as a single part.
        /// </summary>
        OR_ONE = 0x6F,

        /// <summary>
        /// CR series, mapped to the Level_CR_* events.
        /// </summary>
        CR_INNER = 0x70,

        /// <summary>
        /// CR series, marking the beginning.
        /// </summary>
        CR_BEGIN = 0x71,

        /// <summary>
        /// CR series, marking the current record.
        /// </summary>
        CR_CURRENT = 0x72,

        /// <summary>
        /// CR series, marking a single standalone record.
        /// </summary>
        CR_ALONE = 0x73,

        /// <summary>
        /// Detailed position, mapped to EventType.Level_BIGGPS.
        /// </summary>
        BIGGPS = 0x8A,

        /// <summary>
        /// Short position report.
        /// </summary>
        SMALLGPS = 0x8F,

        /// <summary>
        /// Used in messages types REQUEST, ANSWER, EVENT
        /// </summary>
        KEEP_RX = 0xFA,
        // Names used by the newer code, numbered after the existing members.
        NEGATIVE_RESPONSE = 0xFB,
        REPORT_INFO = 0xFC,
    }
}
