using System;
using System.Collections.Generic;
using System.Linq;
using Ixrazo.Control.Interface.MILAVIK;
namespace Ixrazo.Control.Interface.SILBL.Interface
{
  /// <summary>
  /// Couples one logbook ride with one fuel receipt. The parameterless constructor leaves both
  /// properties null; the other constructor guarantees both are set.
  /// </summary>
  public partial class Ride_FuelAccountingReceiptPair
  {
    #region Constructor and destructor
    public Ride_FuelAccountingReceiptPair() {}
    /// <exception cref="ArgumentNullException"></exception>
    public Ride_FuelAccountingReceiptPair
    (
      RidesBookRide      extRide,
      RidesBookDeviceFuelAccountingReceipt extReceipt
    )
    {
      if(extRide == null) { throw new ArgumentNullException("extRide"); }
      if(extReceipt == null) { throw new ArgumentNullException("extReceipt"); }

      Ride = extRide;
      Receipt = extReceipt;
    }//Ride_FuelAccountingReceiptPair
    #endregion
    
    
    #region Properties
    public virtual RidesBookRide Ride {get; private set;}
    public virtual RidesBookDeviceFuelAccountingReceipt Receipt {get; private set;}
    #endregion
  }
}

namespace Ixrazo.Control.Interface.SILBL
{
  using Ixrazo.Control.Interface.SILBL.Interface;
  using System;
  using System.Linq;
  using System.Collections.Generic;
  using Ixrazo.Control.Interface.MILAVIK;

  public class RidesBookRideFuelAccountingReceiptProcessor : IRidesBookRideFuelAccountingReceiptProcessor
  {
    #region Methods
    /// <summary>
    /// Pairs receipts with rides in a single forward pass. Both sequences are sorted by time, and
    /// each receipt is used at most once. A null for either input gives an empty result, not an
    /// exception.
    /// </summary>
    public void PairFuelAccountingReceiptToRide
    (
      RidesBookRide[] extRides,
      RidesBookDeviceFuelAccountingReceipt[] extFuelReceipts,
      out Ride_FuelAccountingReceiptPair[] extPairs
    )
    {
      // An empty ride array is also handled: the loop below never runs, so the result is empty.
      if(extRides == null || extFuelReceipts == null) { extPairs = new Ride_FuelAccountingReceiptPair[0]; return; }

      // Сортирую Rides по времени начала
      extRides = extRides.OrderBy(r => r.BeginTime).ToArray();
      // Определяю минимальное время накладных на основе Ride, с которого начинается просмотр
      DateTime receiptsMinIssuedDateTime = (extRides.Length > 0)
        ? (new DateTime(extRides[0].BeginTime.Year, extRides[0].BeginTime.Month, 1, 0, 0, 0, 0))
        : DateTime.MinValue;

      // Отбираю накладные, которые выделены после начала нижней границы Ride
      //  и помещаю в очередь и сорчтирую по времени выдачи
      Queue<RidesBookDeviceFuelAccountingReceipt> fuelAccountingReceiptQueue =
        new Queue<RidesBookDeviceFuelAccountingReceipt>
        (
          extFuelReceipts
            .Where(fr => fr.Issued >= receiptsMinIssuedDateTime)
            .OrderBy(fr => fr.Issued)
        );

      // Only rides that receive a receipt appear in the result. The fields of a ride are not
      // changed.
      List<Ride_FuelAccountingReceiptPair> pairs = new List<Ride_FuelAccountingReceiptPair>();
      RidesBookDeviceFuelAccountingReceipt frCurrent = fuelAccountingReceiptQueue.Count > 0
        ? fuelAccountingReceiptQueue.Dequeue()
        : null;

      // A ride gets at most one receipt. Once a ride is paired, the next receipt is compared with
      // the following ride, so a second receipt within the same ride goes to a later ride.
      // Example: rides A (10:00–11:00) and B (12:00–13:00), receipts at 10:15 and 10:30. A gets
      // 10:15, and B gets 10:30 because 10:30 is before B's start.
      for(int indxRide = 0; indxRide < extRides.Length; indxRide++)
      {
        // Once the receipts run out, the remaining rides stay unpaired.
        if(frCurrent == null) { break; } // Закончились накладные

        // Если текущая накладная выдана более поздней датой, то всё, переходим следующему Ride
        if(frCurrent.Issued > extRides[indxRide].EndTime) { continue; }

        // A receipt issued before this ride begins goes to this ride, the first one not yet ended
        // when the receipt was issued. Receipts from earlier in the same month are kept by the
        // filter above and land here.
        if(frCurrent.Issued < extRides[indxRide].BeginTime)
        {
          // Выписана до начала текущего Ride
          pairs.Add(new Ride_FuelAccountingReceiptPair(extRides[indxRide], frCurrent));
          frCurrent = fuelAccountingReceiptQueue.Count > 0
            ? fuelAccountingReceiptQueue.Dequeue()
            : null ;
        }
        else
        {
          // между BeginTime и EndTime,
          // и, следовательно, относится к текущему Ride
          pairs.Add(new Ride_FuelAccountingReceiptPair(extRides[indxRide], frCurrent));

          frCurrent = fuelAccountingReceiptQueue.Count > 0
            ? fuelAccountingReceiptQueue.Dequeue()
            : null ;

        } // if
      } // for

      // Pairs come out in ride begin-time order.
      extPairs = pairs.ToArray();
    }//PairFuelAccountingReceiptToRide

    #endregion
  }
}
