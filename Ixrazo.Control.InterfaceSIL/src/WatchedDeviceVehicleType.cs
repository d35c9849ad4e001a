/*
 * Byte-backed vehicle kinds numbered 0 to 18, with UNDEFINED at zero and so the value of an unset
 * field.
 */
namespace Ixrazo.Control.InterfaceSIL
{
    public enum WatchedDeviceVehicleType : byte
    {
        UNDEFINED = 0,	

        CAR = 1,	

        TRUCK_1_TRAILER = 2,	

        TRUCK_2_TRAILER = 3,	

        MOTORBIKE = 4,	

        TRUCK = 5,	

        WAGON = 6,		

        CISTERN = 7,	

        DIGGER = 8,

        BACKHOE_LOADER = 9,

        TRACTOR = 10,

        AIRPLANE = 11,

        BOAT = 12,

        ARROW = 13,

        TRAILER = 14,	

        PALETTE = 15,	

        POINT = 16,		
        // Names used by the newer code, numbered after the existing members.
        Auto = 17,
        /// <summary>
        /// A separate value (18) from CAR (1), so a check against CAR does not match it.
        /// </summary>
        PASSENGER_CAR = 18,
    }
}
