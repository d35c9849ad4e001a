namespace Ixrazo.Control.InterfaceSIL
{
    public enum SXMWatchedBorders : byte
    {
        /// <summary>
        /// Codes count up from 0; the RESERVE entries keep slots 6 to 15 taken, so new regions
        /// should replace a reserve.
        /// </summary>
        NO_WATCH_BORDERS = 0,
        CZ,
        SK,
        CZ_EU,
        SK_EU,
        CZ_H_EU,
	    RESERVE_1,
	    RESERVE_2,
	    RESERVE_3,
	    RESERVE_4,
	    RESERVE_5,
	    RESERVE_6,
	    RESERVE_7,
	    RESERVE_8,
	    RESERVE_9,
	    RESERVE_10,
	    // Names used by the newer code, numbered after the existing members.
	    Unknown,
    }
}
