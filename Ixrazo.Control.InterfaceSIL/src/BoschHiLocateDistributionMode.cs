/*
 * Byte-backed distribution modes numbered 0 to 5, with OFF at zero and so the default.
 */
namespace Ixrazo.Control.InterfaceSIL
{
    public enum BoschHiLocateDistributionMode : byte
    {
        OFF = 0,

        SIMPLE = 1,

        TRACTOR_UNIT = 2,

        SEMI_TRAILER = 3,

        STRAIGHT_SOLO_TRUCK_v3 = 4,

        STRAIGHT_SOLO_TRUCK_v11 = 5
    }
}
