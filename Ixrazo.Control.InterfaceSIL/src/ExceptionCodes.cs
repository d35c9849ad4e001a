/*
 * Short-backed codes 1 to 4, each named for one way a mileage reading is rejected.
 */
namespace Ixrazo.Control.InterfaceSIL
{
    public enum ExceptionCodes : short
    {
        Mileage_PrevMileageIsGreaterThanNewMileage = 1,

        Mileage_NextMileageIsLowerThanNewMileage = 2,

        Mileage_ReadingTimeCouldntBeGreatherThanLastRideTime = 3,

        Mileage_ReadingCouldntBeWithinRide = 4
    }
}
