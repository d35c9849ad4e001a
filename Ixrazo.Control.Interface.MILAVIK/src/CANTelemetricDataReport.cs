/*
 * Holds one device's driving-statistics summary for an interval bounded by a begin and an end
 * time, as a plain property bag with no calculations of its own. Every property reads and writes
 * its backing field while holding the single private syncObj lock, so one read or one write is
 * never interleaved with another on the same instance. A sequence of calls (several property reads
 * in a row, for example) is not atomic as a whole. The two event-array properties never hand out
 * null: each getter substitutes an empty array, and each setter stores a shallow copy of what it
 * is given.
 */
using System;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
  public class CANTelemetricDataReport
  {
    private Guid _deviceID;
    private DateTime _intervalBegin;
    private DateTime _intervalEnd;
    private double _movingSpeedAverageKmH;
    private int _can_WeightAverageKg;
    private Int16 _engineRPMLimit;
    private int _engineRPMLimitExceededPercent;
    private Int16 _superelevationMPer100km;
    private Int16 _speedLimitKmH;
    private Byte _speedLimitExceedPercent;
    private double _decelerationAverageMS_2;
    private int _motorBrakeToServiceBrakePercent;
    private Byte _cruiseControlActivePercent;
    private Int16 _engineRPMWarningLimit;
    /// <summary>
    /// Exposed through EngineRPMWarningLimitExceeded; it can be null only before the first get or
    /// set, because both accessors replace null with an empty array.
    /// </summary>
    private WatchedDeviceRecorderSXMFormatEvent[] _engineRPMWarningLimitExceeded;
    private double _brakePedalDepressPer100km;
    private Byte _freeDriveTimePercent;
    private Byte _acceleratorPositionAverage;
    private Byte _engineIdlePercent;
    private float _startsPer100km;
    /// <summary>
    /// Same null-to-empty handling as _engineRPMWarningLimitExceeded, exposed through DetailData.
    /// </summary>
    private WatchedDeviceRecorderSXMFormatEvent[] _detailData;
    private double _speedAverageKmH;
    private double _kmLengthTotal;
    private double _fuelConsumptionAverageL100km;

    public virtual Guid DeviceID
    {
      // Each accessor takes syncObj, including this 16-byte Guid, so a reader on another thread
      // sees either the old value or the new one and never a half-written value.
      get { lock (syncObj) { return _deviceID; } }
      set { lock (syncObj) { _deviceID = value; } }
    }

    public virtual DateTime IntervalBegin
    {
      get { lock (syncObj) { return _intervalBegin; } }
      set { lock (syncObj) { _intervalBegin = value; } }
    }

    public virtual DateTime IntervalEnd
    {
      get { lock (syncObj) { return _intervalEnd; } }
      set { lock (syncObj) { _intervalEnd = value; } }
    }

    public virtual Double MovingSpeedAverageKmH
    {
      get { lock (syncObj) { return _movingSpeedAverageKmH; } }
      set { lock (syncObj) { _movingSpeedAverageKmH = value; } }
    }

    public virtual int CAN_WeightAverageKg
    {
      get { lock (syncObj) { return _can_WeightAverageKg; } }
      set { lock (syncObj) { _can_WeightAverageKg = value; } }
    }

    public virtual Int16 EngineRPMLimit
    {
      get { lock (syncObj) { return _engineRPMLimit; } }
      set { lock (syncObj) { _engineRPMLimit = value; } }
    }

    public virtual int EngineRPMLimitExceededPercent
    {
      get { lock (syncObj) { return _engineRPMLimitExceededPercent; } }
      set { lock (syncObj) { _engineRPMLimitExceededPercent = value; } }
    }

    public virtual Int16 SuperelevationMPer100km
    {
      get { lock (syncObj) { return _superelevationMPer100km; } }
      set { lock (syncObj) { _superelevationMPer100km = value; } }
    }

    public virtual Int16 SpeedLimitKmH
    {
      get { lock (syncObj) { return _speedLimitKmH; } }
      set { lock (syncObj) { _speedLimitKmH = value; } }
    }

    public virtual Byte SpeedLimitExceedPercent
    {
      get { lock (syncObj) { return _speedLimitExceedPercent; } }
      set { lock (syncObj) { _speedLimitExceedPercent = value; } }
    }

    public virtual double DecelerationAverageMS_2
    {
      get { lock (syncObj) { return _decelerationAverageMS_2; } }
      set { lock (syncObj) { _decelerationAverageMS_2 = value; } }
    }

    public virtual int MotorBrakeToServiceBrakePercent
    {
      get { lock (syncObj) { return _motorBrakeToServiceBrakePercent; } }
      set { lock (syncObj) { _motorBrakeToServiceBrakePercent = value; } }
    }

    public virtual Byte CruiseControlActivePercent
    {
      get { lock (syncObj) { return _cruiseControlActivePercent; } }
      set { lock (syncObj) { _cruiseControlActivePercent = value; } }
    }

    public virtual Int16 EngineRPMWarningLimit
    {
      get { lock (syncObj) { return _engineRPMWarningLimit; } }
      set { lock (syncObj) { _engineRPMWarningLimit = value; } }
    }

    /// <summary>
    /// Reading returns the stored array itself rather than a copy, so element changes a caller
    /// makes through it are seen by later readers; only assignment makes a copy.
    /// </summary>
    public virtual WatchedDeviceRecorderSXMFormatEvent[] EngineRPMWarningLimitExceeded
    {
      get
      {
        lock (syncObj)
        {
          // The empty array is created on first read and kept, so later reads return the same
          // instance until the next set.
          if (_engineRPMWarningLimitExceeded == null)
            _engineRPMWarningLimitExceeded = new WatchedDeviceRecorderSXMFormatEvent[0];
          return _engineRPMWarningLimitExceeded;
        }
      }
      set
      {
        lock (syncObj)
        {
          // Clone copies only the array; the event objects are shared with the caller, so
          // replacing an element in the caller's array afterwards does not affect this report, but
          // changing an event object does.
          if (value != null)
            _engineRPMWarningLimitExceeded = (WatchedDeviceRecorderSXMFormatEvent[])value.Clone();
          else
            _engineRPMWarningLimitExceeded = new WatchedDeviceRecorderSXMFormatEvent[0];
        }
      }
    }

    public virtual double BrakePedalDepressPer100km
    {
      get { lock (syncObj) { return _brakePedalDepressPer100km; } }
      set { lock (syncObj) { _brakePedalDepressPer100km = value; } }
    }

    public virtual Byte FreeDriveTimePercent
    {
      get { lock (syncObj) { return _freeDriveTimePercent; } }
      set { lock (syncObj) { _freeDriveTimePercent = value; } }
    }

    public virtual Byte AcceleratorPositionAverage
    {
      get { lock (syncObj) { return _acceleratorPositionAverage; } }
      set { lock (syncObj) { _acceleratorPositionAverage = value; } }
    }

    public virtual Byte EngineIdlePercent
    {
      get { lock (syncObj) { return _engineIdlePercent; } }
      set { lock (syncObj) { _engineIdlePercent = value; } }
    }

    public virtual float StartsPer100km
    {
      get { lock (syncObj) { return _startsPer100km; } }
      set { lock (syncObj) { _startsPer100km = value; } }
    }

    /// <summary>
    /// Same contract as EngineRPMWarningLimitExceeded: a null assignment becomes an empty array,
    /// and a read never returns null.
    /// </summary>
    public virtual WatchedDeviceRecorderSXMFormatEvent[] DetailData
    {
      get
      {
        lock (syncObj)
        {
          if (_detailData == null)
            _detailData = new WatchedDeviceRecorderSXMFormatEvent[0];
          return _detailData;
        }
      }
      set
      {
        lock (syncObj)
        {
          if (value != null)
            _detailData = (WatchedDeviceRecorderSXMFormatEvent[])value.Clone();
          else
            _detailData = new WatchedDeviceRecorderSXMFormatEvent[0];
        }
      }
    }

    public virtual double SpeedAverageKmH
    {
      get { lock (syncObj) { return _speedAverageKmH; } }
      set { lock (syncObj) { _speedAverageKmH = value; } }
    }

    public virtual double KmLengthTotal
    {
      get { lock (syncObj) { return _kmLengthTotal; } }
      set { lock (syncObj) { _kmLengthTotal = value; } }
    }

    public virtual double FuelConsumptionAverageL100km
    {
      get { lock (syncObj) { return _fuelConsumptionAverageL100km; } }
      set { lock (syncObj) { _fuelConsumptionAverageL100km = value; } }
    }

    /// <summary>
    /// Field initializers run before any constructor body regardless of where they are declared, so
    /// the lock object exists before any property can be used.
    /// </summary>
    private object syncObj = new object();
  }
}
