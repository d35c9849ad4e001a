/*
 * Pairs a device identifier with a ride time; unlike the other records here, its accessors take no
 * lock.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
  public class DeviceRideOnWeekend : BusinessObjectBase
  {
    private Guid _deviceID;
    public virtual Guid DeviceID
    {
      get { return _deviceID; }
      set { _deviceID = value; }
    }

    private DateTime _rideTime;
    public virtual DateTime RideTime
    {
      get { return _rideTime; }
      set { _rideTime = value; }
    }
  }
}
