/*
 * Holds one calculation day for a driver, split into fixed 20-minute periods. The lock object is
 * created lazily, Day is kept as a date only, and the period array is never null.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
  public class DriverAETRperDayDetailData
  {
    /// <summary>
    /// 72 periods × 20 minutes = 1440 minutes, which is exactly one day.
    /// </summary>
    public const int TIME_PERIODS_PER_DAY_COUNT = 72;

    private object _syncObj;
    protected object syncObj
    {
      get
      {
        // Locking on the instance itself makes creating the lock object once-only, even when two
        // threads read syncObj at the same time.
        lock (this)
        {
          if (_syncObj == null)
            _syncObj = new object();
          return _syncObj;
        }
      }
    }

    private DateTime _day;
    
    /// <summary>
    /// Výpočtový den (nesmí začínat minusem!).
    /// </summary>
    public virtual DateTime Day
    {
      get { lock (syncObj) { return _day.Date; } }
      set { lock (syncObj) { _day = value.Date; } }
    }

    private DriverAETRperDayTimePeriod[] _timePeriods;

    /// <summary>
    /// Jednotlivé 20minutové intervaly (časové pole).
    /// </summary>
    public virtual DriverAETRperDayTimePeriod[] TimePeriods
    {
      get
      {
        lock (syncObj)
        {
          // A fresh array has 72 null slots, so callers must create each period object themselves.
          if (_timePeriods == null)
            _timePeriods = new DriverAETRperDayTimePeriod[TIME_PERIODS_PER_DAY_COUNT];

          return _timePeriods;
        }
      }
      set {
        lock (syncObj)
        {
          // The array is kept as given, with no copy and no length check, so a caller may store an
          // array with a length other than 72.
          if (value != null)
            _timePeriods = value;
          else
            _timePeriods = new DriverAETRperDayTimePeriod[TIME_PERIODS_PER_DAY_COUNT];
        }
      }
    }
  }
}
