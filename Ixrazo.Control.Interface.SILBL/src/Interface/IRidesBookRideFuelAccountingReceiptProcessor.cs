using System;
using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.Interface.SILBL.Interface
{
    /// <summary>
    /// Receives each ride in the order in which they appear in the transmission and decides which fuel receipt fuel belongs to by 
    /// marking this inside the ride object directly.
    /// </summary>
    public interface IRidesBookRideFuelAccountingReceiptProcessor
    {
        /// <param name="extRides">Rides from inside the ridesbook</param>
        /// <param name="extFuelReceipts">Fuel receipts associated with this vehicle</param>
        void PairFuelAccountingReceiptToRide(RidesBookRide[] extRides, RidesBookDeviceFuelAccountingReceipt[] extFuelReceipts,
            out Ride_FuelAccountingReceiptPair[] extPairs);
    }

    /// <summary>
    /// Links one ride of a vehicle to the fuel purchase assigned to it, along with the ride's
    /// distances.
    /// </summary>
    public partial class Ride_FuelAccountingReceiptPair
    {
        /// <summary>
        /// A null purchase timestamp represents a ride that has no fuel receipt paired with it.
        /// </summary>
        public Ride_FuelAccountingReceiptPair(short extVehicleId, DateTime extRideStartTimestampUTC, DateTime? extFuelPurchaseTimestampUTC, double extDistanceGpsKm,
            double extDistanceOdoKm)
        {
            VehicleId = extVehicleId;
            RideStartTimestampUTC = extRideStartTimestampUTC;
            FuelPurchaseTimestampUTC = extFuelPurchaseTimestampUTC;
            DistanceGpsKm = extDistanceGpsKm;
            DistanceOdoKm = extDistanceOdoKm;
        }

        /// <summary>
        /// This overload leaves both distances at their default of 0, so a zero distance does not
        /// by itself mean the ride had no length.
        /// </summary>
        public Ride_FuelAccountingReceiptPair(short extVehicleId, DateTime extRideStartTimestampUTC, DateTime? extFuelPurchaseTimestampUTC)
        {
            VehicleId = extVehicleId;
            RideStartTimestampUTC = extRideStartTimestampUTC;
            FuelPurchaseTimestampUTC = extFuelPurchaseTimestampUTC;
        }

        /// <summary>
        /// The vehicle id together with the ride start time identifies the ride. All timestamps are
        /// expected in UTC.
        /// </summary>
        public short VehicleId { get; set; }
        public DateTime RideStartTimestampUTC { get; set; }
        public DateTime? FuelPurchaseTimestampUTC { get; set; }
        /// <summary>
        /// GPS and odometer distances are kept separately so that they can be compared or chosen
        /// between later.
        /// </summary>
        public double DistanceGpsKm { get; set; }
        public double DistanceOdoKm { get; set; }
    }
}
