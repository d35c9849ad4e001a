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
}
