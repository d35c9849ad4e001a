/*
 * Picks grid backgrounds. Ride rows depend on engine counter, fuel-level delta and ride type, and
 * month rows on average fuel consumption against two economy limits.
 */
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{  
    public interface IRideStateBrushFactory
    {
        object RidesGridBackground(
            bool extEngineCounterInsideRide,
            bool extFuelTankLevelDeltaOutOfRange,
            RideType extRideType, bool? extFirstRideForColorByDate);

        /// <summary>
        /// The CAN average (float) and the receipts average (double) may each be null; both limits
        /// are required doubles in L/100 km.
        /// </summary>
        object MonthsGridBackground(float? extCAN_FuelConsumptionAverageL100km, double? extReceiptsRegister_FuelConsumptionAverageL100km, double extEconomyFuelConsumptionLimit1_L100km, double extEconomyFuelConsumptionLimit2_L100km);
    }
}
