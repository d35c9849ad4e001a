/*
 * Short-backed result codes, where 0 means OK and codes 1 to 13 are contiguous errors.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Error codes in the response (ANSWER / NEG_RESPONSE)
    /// </summary>
    public enum LevelDeviceResponseErrorCode : short
    {
        OK = 0,
        FALSE = 1,
        UNSUPPORTED = 2,
        ACCESS_DENIED = 3,
        INVALID_PARAM = 4,
        OVERFLOW = 5,
        NODEVICE = 6,
        UNEXPECTED = 7,
        ACCESS_BLOCKED = 8,
        AHEAD = 9,
        WDIS = 10,
        OOO = 11,
        CRCERR = 12,
        BADID = 13,
        /// <summary>
        /// Equals short.MaxValue, the largest value this short-backed enum can hold.
        /// </summary>
        UNKNOWN = 32767, 
    }
}
