/*
 * Records a device's driving time for one calendar day: an optional last start time and the
 * driving time already finished. Each accessor locks on syncObj, which is not declared in this
 * class.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
  public class DeviceDrivingTime : VersionedBusinessObjectBase
  {
    private Guid _deviceID;

    public virtual Guid DeviceID
    {
      get { lock (syncObj) { return _deviceID; } }
      set { lock (syncObj) { _deviceID = value; } }
    }

    private DateTime _day;

    public virtual DateTime Day
    {
      get
      {
        // Day is cut to midnight on both set and get, so 14:30 on a given day is stored and
        // returned as 00:00 of that day.
        lock (syncObj) { return _day.Date; }
      }
      set { lock (syncObj) { _day = value.Date; } }
    }

    private DateTime? _lastStart;

    public virtual DateTime? LastStart
    {
      get { lock (syncObj) { return _lastStart; } }
      set { lock (syncObj) { _lastStart = value; } }
    }

    private TimeSpan _drivingTime_Finished;

    public virtual TimeSpan DrivingTime_Finished
    {
      get { lock (syncObj) { return _drivingTime_Finished; } }
      set { lock (syncObj) { _drivingTime_Finished = value; } }
    }
  }
}
