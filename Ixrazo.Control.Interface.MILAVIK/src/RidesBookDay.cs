/*
 * Holds one day's entry of a rides book for a single transport device: start and end times, places
 * and coordinates, distance, driving time and fuel split into business and private parts, CAN
 * readings and pager counters. Each stored value is read and written under the syncObj lock.
 * Totals, averages and in-motion time are not stored. They are recomputed from their parts on
 * every read, so changing a part changes them at once. CAN figures are nullable: a derived total
 * is null only when both of its parts are null. Place names are cut to a column length limit when
 * set.
 */
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
  /// <summary>
  /// Day entry of the rides book
  /// </summary>
  public class RidesBookDay : VersionedBusinessObjectBase
  {
    #region Constructor

    /// <summary>
    /// Leaves every field at its default. The place fields stay null here, unlike the other
    /// constructor, until a setter is called.
    /// </summary>
    public RidesBookDay( ) { }

    /// <summary>
    /// Starts a fresh day for the given device with State NONE. BeginPlace and EndPlace are set to
    /// empty strings through their setters, so the getters never return null for an object built
    /// this way.
    /// </summary>
    public RidesBookDay( Guid extDeviceID )
    {
        DeviceID = extDeviceID;

        State = RidesBookDay_ProcessState.NONE;

        BeginPlace = string.Empty;
        EndPlace = string.Empty;
    }

    #endregion Constructor


    #region TaskBO properties

    /// <summary>
    /// Process state of the day. PagerStandingTime reads it: the IN_PROGRESS value switches that
    /// property to measuring against the current time of day.
    /// </summary>
    public virtual RidesBookDay_ProcessState State
    {
        get
        {
            lock( syncObj )
            {
                // A lock on a plain enum read keeps this getter consistent with the other
                // accessors, which all take the same syncObj.
                return _state;
            }
        }
        set
        {
            lock( syncObj )
            {
                _state = value;
            }
        }
    }
    

    #endregion TaskBO properties

    
    #region Quarter properties

    /// <summary>
    /// Transport device
    /// </summary>
    public virtual Guid DeviceID
    {
      get
      {
        lock( syncObj )
        {
          // Guid.Empty until set, from the field initializer.
          return _deviceID;
        }
      }
      set
      {
        lock( syncObj )
        {
          _deviceID = value;
        }
      }
    }

    /// <summary>
    /// Day begin time
    /// </summary>
    public virtual DateTime BeginTime
    {
      get
      {
        lock( syncObj )
        {
          // Stays DateTime.MinValue if never set. DayMonth, DayYear and the PagerStandingTime date
          // check all read it.
          return _beginTime;
        }
      }
      set
      {
        lock( syncObj )
        {
          _beginTime = value;
        }
      }
    }

    /// <summary>
    /// Day end time
    /// </summary>
    public virtual DateTime EndTime
    {
      get
      {
        lock( syncObj )
        {
          // Only stored. No property in this class derives anything from EndTime.
          return _endTime;
        }
      }
      set
      {
        lock( syncObj )
        {
          _endTime = value;
        }
      }
    }

    /// <summary>
    /// Month.
    /// For compress purposes. This used as key for year.
    /// </summary>
    public virtual int DayMonth
    {
        // Derived from BeginTime on each read. With BeginTime unset (DateTime.MinValue) this
        // returns 1.
        get{ return BeginTime.Month; }
        // The empty setter makes any assignment a no-op, so the value always follows BeginTime.
        set{}
    }

    /// <summary>
    /// Year.
    /// For compress purposes.
    /// </summary>
    public virtual int DayYear
    {
        // Same pattern as DayMonth. An unset BeginTime yields year 1.
        get{ return BeginTime.Year; }
        // Assignments are discarded and the year always comes from BeginTime.
        set{}
    }

    /// <summary>
    /// Begin time address
    /// </summary>
    public virtual string BeginPlace
    {
      get
      {
        lock( syncObj )
        {
          return _beginPlace;
        }
      }
      set
      {
        lock( syncObj )
        {
          // A null value becomes an empty string rather than null.
          if( value != null )
          {
              // A value longer than PlaceNameColumnLength keeps only its first
              // PlaceNameColumnLength characters. For example, a name one character over the limit
              // loses its last character. A value at or under the limit is stored unchanged.
              if( value.Length > StringPropertiesLengthLimits.PlaceNameColumnLength ) _beginPlace = value.Substring( 0, StringPropertiesLengthLimits.PlaceNameColumnLength );
              else                     _beginPlace = value;
          }
          else
          {
              _beginPlace = string.Empty;
          }
        }
      }
    }

    /// <summary>
    /// End time address
    /// </summary>
    public virtual string EndPlace
    {
      get
      {
        lock( syncObj )
        {
          return _endPlace;
        }
      }
      set
      {
        lock( syncObj )
        {
            // Same rule as BeginPlace: null is stored as an empty string, and over-long text is
            // cut to PlaceNameColumnLength characters.
            if( value != null )
            {
                if( value.Length > StringPropertiesLengthLimits.PlaceNameColumnLength ) _endPlace = value.Substring( 0, StringPropertiesLengthLimits.PlaceNameColumnLength );
                else                     _endPlace = value;
            }
            else
            {
                _endPlace = string.Empty;
            }
        }
      }
    }

    /// <summary>
    /// Latitude on begin
    /// </summary>
    public virtual Nullable<Int32> BeginLatitudeMs
    {
        get
        {
            lock( syncObj )
            {
                // Null means no coordinate was recorded. The class itself never computes or checks
                // these values.
                return _beginLatitudeMs;
            }
        }
        set
        {
            lock( syncObj )
            {
                _beginLatitudeMs = value;
            }
        }
    }

    /// <summary>
    /// Longitude on begin
    /// </summary>
    public virtual Nullable<Int32> BeginLongitudeMs
    {
        get
        {
            lock( syncObj )
            {
                return _beginLongitudeMs;
            }
        }
        set
        {
            lock( syncObj )
            {
                _beginLongitudeMs = value;
            }
        }
    }

    /// <summary>
    /// Height on begin
    /// </summary>
    public virtual Nullable<Int32> BeginHeightCm
    {
        get
        {
            lock( syncObj )
            {
                return _beginHeightCm;
            }
        }
        set
        {
            lock( syncObj )
            {
                _beginHeightCm = value;
            }
        }
    }

    /// <summary>
    /// Latitude on end
    /// </summary>
    public virtual Nullable<Int32> EndLatitudeMs
    {
        get
        {
            lock( syncObj )
            {
                // End coordinates follow the same nullable, store-as-given rule as the begin
                // coordinates.
                return _endLatitudeMs;
            }
        }
        set
        {
            lock( syncObj )
            {
                _endLatitudeMs = value;
            }
        }
    }

    /// <summary>
    /// Longitude on end
    /// </summary>
    public virtual Nullable<Int32> EndLongitudeMs
    {
        get
        {
            lock( syncObj )
            {
                return _endLongitudeMs;
            }
        }
        set
        {
            lock( syncObj )
            {
                _endLongitudeMs = value;
            }
        }
    }

    /// <summary>
    /// Height on end
    /// </summary>
    public virtual Nullable<Int32> EndHeightCm
    {
        get
        {
            lock( syncObj )
            {
                return _endHeightCm;
            }
        }
        set
        {
            lock( syncObj )
            {
                _endHeightCm = value;
            }
        }
    }

    /// <summary>
    /// Full length
    /// </summary>
    public virtual float KmLength
    {
      get
      {
        lock( syncObj )
        {
          // Summed on each read and never stored, so there is no setter. For example, 40 km
          // private plus 80 km business gives 120. The getters called here take syncObj again on
          // the same thread, which the reentrant C# lock allows.
          return KmLengthPrivate + KmLengthBusiness;
        }
      }
    }

    /// <summary>
    /// Business trip
    /// </summary>
    public virtual float KmLengthBusiness
    {
      get
      {
        lock( syncObj )
        {
          return _kmLengthBusiness;
        }
      }
      set
      {
        lock( syncObj )
        {
          _kmLengthBusiness = value;
        }
      }
    }

    /// <summary>
    /// Personal trip
    /// </summary>
    public virtual float KmLengthPrivate
    {
      get
      {
        lock( syncObj )
        {
          return _kmLengthPrivate;
        }
      }
      set
      {
        lock( syncObj )
        {
          _kmLengthPrivate = value;
        }
      }
    }

    /// <summary>
    /// Время всего движения
    /// </summary>
    public virtual TimeSpan TimeLength
    {
      get
      {
        lock( syncObj )
        {
          // Like KmLength, this is the sum of the two parts and has no setter. For example, 30 min
          // private plus 1 h 30 min business gives 2 h.
          return TimeLengthPRIVATE + TimeLengthBUSINESS;
        }
      }
    }

    /// <summary>
    /// Business part of TimeLength. It also feeds SpeedAverageKmH and InMotionTime.
    /// </summary>
    public virtual TimeSpan TimeLengthBUSINESS
    {
      get
      {
        lock( syncObj )
        {
          return _timeLengthBUSINESS;
        }
      }
      set
      {
        lock( syncObj )
        {
          _timeLengthBUSINESS = value;
        }
      }
    }

    /// <summary>
    /// Private part of TimeLength. Both parts default to TimeSpan.Zero.
    /// </summary>
    public virtual TimeSpan TimeLengthPRIVATE
    {
      get
      {
        lock( syncObj )
        {
          return _timeLengthPRIVATE;
        }
      }
      set
      {
        lock( syncObj )
        {
          _timeLengthPRIVATE = value;
        }
      }
    }

    /// <summary>
    /// Max speed
    /// </summary>
    public virtual float SpeedMaxKmH
    {
      get
      {
        lock( syncObj )
        {
          return _speedMaxKmH;
        }
      }
      set
      {
        lock( syncObj )
        {
          // Stored as given. Unlike the average, it is not derived from distance or time.
          _speedMaxKmH = value;
        }
      }
    }

    public virtual float SpeedAverageKmH
    {
        get
        {
            lock( syncObj )
            {
                // Both checks guard the division. A zero or negative distance, or a zero total
                // time, returns 0 instead of dividing by zero.
                if( KmLength > 0f && TimeLength.TotalHours > 0 )
                {
                    // Uses combined distance over combined hours. For example, 120 km over 2 h
                    // gives 60 km/h, and 45 km over 30 min gives 90 km/h.
                    return (float)(KmLength / TimeLength.TotalHours);
                }
                else
                {
                    return 0f;
                }
            }
        }
    }

    ///////////////////////////////PagerReport
    //Количество тревожных событий пульта
    //Количество событий нажатия кнопки на пульте

    ///////////////////////////////CANBUS_Report
    
    //Количество литров израсходованного топлива
    public virtual float FuelConsumptionTotalL
    {
      get
      {
        lock( syncObj )
        {
          // Litres from both parts, added on each read. For example, 3.5 business plus 1.5 private
          // gives 5.
          return FuelConsumptionTotalL_BUSINESS + FuelConsumptionTotalL_PRIVATE;
        }
      }
    }

    public virtual float FuelConsumptionTotalL_BUSINESS
    {
      get
      {
        lock( syncObj )
        {
          return _fuelConsumptionTotalL_BUSINESS;
        }
      }
      set
      {
        lock( syncObj )
        {
          _fuelConsumptionTotalL_BUSINESS = value;
        }
      }
    }

    public virtual float FuelConsumptionTotalL_PRIVATE
    {
      get
      {
        lock( syncObj )
        {
          return _fuelConsumptionTotalL_PRIVATE;
        }
      }
      set
      {
        lock( syncObj )
        {
          _fuelConsumptionTotalL_PRIVATE = value;
        }
      }
    }

    //Средний расход топлива за всю смену
    public virtual float FuelConsumptionAverageL100km
    {
        get
        {
            lock( syncObj )
            {
                // The at-least-1 km check also covers zero distance. For example, a 0.5 km day
                // reports 0 rather than an inflated value. Zero or negative fuel also reports 0.
                if( KmLength >= 1 && FuelConsumptionTotalL > 0 )
                {
                    // Dividing by km/100 gives litres per 100 km. For example, 9 L over 150 km is
                    // 9 / 1.5 = 6.
                    return FuelConsumptionTotalL / ( KmLength / 100 );
                }
                else
                {
                    return 0;
                }
            }
        }
    }

    public virtual float FuelConsumptionAverageL100km_BUSINESS
    {
        get
        {
            lock( syncObj )
            {
                if( KmLengthBusiness >= 1 && FuelConsumptionTotalL_BUSINESS > 0 )
                {
                    // Business-only figure. For example, 4 L over 50 km is 4 / 0.5 = 8. Under 1
                    // km, or no fuel, gives 0.
                    return FuelConsumptionTotalL_BUSINESS / ( KmLengthBusiness / 100 );
                }
                else
                {
                    return 0;
                }
            }
        }
    }

    public virtual float FuelConsumptionAverageL100km_PRIVATE
    {
        get
        {
            lock( syncObj )
            {
                if( KmLengthPrivate >= 1 && FuelConsumptionTotalL_PRIVATE > 0 )
                {
                    // Private-only figure with the same thresholds as the business version.
                    return FuelConsumptionTotalL_PRIVATE / ( KmLengthPrivate / 100 );
                }
                else
                {
                    return 0;
                }
            }
        }
    }

    public virtual Nullable<float> CAN_FuelConsumptionAverageL100km
    {
        get
        {
            lock( syncObj )
            {
                // Null here means no CAN data for either distance or fuel. Null is kept distinct
                // from the 0 returned for too short a distance.
                if( CAN_KmLength != null && CAN_FuelConsumptionTotalL != null )
                {
                    // Both operands are known to be non-null here, so the lifted comparisons act
                    // as plain float comparisons.
                    if( CAN_KmLength >= 1 && CAN_FuelConsumptionTotalL > 0 )
                    {
                        // Lifted division on float? values. For example, 12 L over 200 km gives 6.
                        // Each CAN_* getter used here re-sums its parts on every call.
                        return CAN_FuelConsumptionTotalL / ( CAN_KmLength / 100 );
                    }
                    else
                    {
                        // A CAN distance under 1 km, or zero fuel, gives 0 rather than null.
                        return 0;
                    }
                }
                else
                {
                    return null;
                }
            }
        }
    }

    public virtual Nullable<float> CAN_FuelConsumptionAverageL100km_BUSINESS
    {
        get
        {
            lock( syncObj )
            {
                // Only the business CAN parts are checked. The private CAN values do not affect
                // this result.
                if( CAN_KmLength_BUSINESS != null && CAN_FuelConsumptionTotalL_BUSINESS != null )
                {
                    if( CAN_KmLength_BUSINESS >= 1 && CAN_FuelConsumptionTotalL_BUSINESS > 0 )
                    {
                        return CAN_FuelConsumptionTotalL_BUSINESS / ( CAN_KmLength_BUSINESS / 100 );
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return null;
                }
            }
        }
    }

    public virtual Nullable<float> CAN_FuelConsumptionAverageL100km_PRIVATE
    {
        get
        {
            lock( syncObj )
            {
                // Private CAN figure. It is null when either private distance or private fuel is
                // missing.
                if( CAN_KmLength_PRIVATE != null && CAN_FuelConsumptionTotalL_PRIVATE != null )
                {
                    if( CAN_KmLength_PRIVATE >= 1 && CAN_FuelConsumptionTotalL_PRIVATE > 0 )
                    {
                        return CAN_FuelConsumptionTotalL_PRIVATE / ( CAN_KmLength_PRIVATE / 100 );
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return null;
                }
            }
        }
    }

    public virtual Nullable<float> CAN_FuelConsumptionTotalL
    {
        get
        {
            lock( syncObj )
            {
                // Returns a value if at least one part is present, treating the missing part as 0.
                // For example, business 7 and private null gives 7. Only both null gives null.
                if( CAN_FuelConsumptionTotalL_BUSINESS != null || CAN_FuelConsumptionTotalL_PRIVATE != null )
                {
                    return ( CAN_FuelConsumptionTotalL_BUSINESS ?? 0 ) + ( CAN_FuelConsumptionTotalL_PRIVATE ?? 0 );
                }
                else
                {
                    return null;
                }
            }
        }
    }

    public virtual Nullable<float> CAN_FuelConsumptionTotalL_BUSINESS
    {
        get
        {
            lock( syncObj )
            {
                // Null is the default from the field initializer and means no CAN reading.
                return _can_FuelConsumptionTotalL_BUSINESS;
            }
        }
        set
        {
            lock( syncObj )
            {
                _can_FuelConsumptionTotalL_BUSINESS = value;
            }
        }
    }

    public virtual Nullable<float> CAN_FuelConsumptionTotalL_PRIVATE
    {
        get
        {
            lock( syncObj )
            {
                return _can_FuelConsumptionTotalL_PRIVATE;
            }
        }
        set
        {
            lock( syncObj )
            {
                _can_FuelConsumptionTotalL_PRIVATE = value;
            }
        }
    }

    /// <summary>
    /// Same rule as CAN_FuelConsumptionTotalL. For example, business null and private 25.5 gives
    /// 25.5, and both null gives null.
    /// </summary>
    public virtual Nullable<float> CAN_KmLength
    {
        get
        {
            lock( syncObj )
            {
                if( CAN_KmLength_BUSINESS != null || CAN_KmLength_PRIVATE != null )
                {
                    return ( CAN_KmLength_BUSINESS ?? 0 ) + ( CAN_KmLength_PRIVATE ?? 0 );
                }
                else
                {
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// Business CAN distance. It feeds CAN_KmLength and the CAN business average.
    /// </summary>
    public virtual Nullable<float> CAN_KmLength_BUSINESS
    {
        get
        {
            lock( syncObj )
            {
                return _can_KmLength_BUSINESS;
            }
        }
        set
        {
            lock( syncObj )
            {
                _can_KmLength_BUSINESS = value;
            }
        }
    }

    /// <summary>
    /// Private CAN distance. It feeds CAN_KmLength and the CAN private average.
    /// </summary>
    public virtual Nullable<float> CAN_KmLength_PRIVATE
    {
        get
        {
            lock( syncObj )
            {
                return _can_KmLength_PRIVATE;
            }
        }
        set
        {
            lock( syncObj )
            {
                _can_KmLength_PRIVATE = value;
            }
        }
    }

    /// <summary>
    /// A 16-bit tank reading, null when absent. Nothing in this class combines the begin and end
    /// levels.
    /// </summary>
    public virtual Nullable<Int16> BeginCAN_FuelTankLevel
    {
      get
      {
        lock( syncObj )
        {
          return _beginCAN_FuelTankLevel;
        }
      }
      set
      {
        lock( syncObj )
        {
          _beginCAN_FuelTankLevel = value;
        }
      }
    }

    public virtual Nullable<Int16> EndCAN_FuelTankLevel
    {
      get
      {
        lock( syncObj )
        {
          return _endCAN_FuelTankLevel;
        }
      }
      set
      {
        lock( syncObj )
        {
          _endCAN_FuelTankLevel = value;
        }
      }
    }

    /// <summary>
    /// Begin odometer reading as a double. It is stored only, and the class derives no distance
    /// from the begin/end pair.
    /// </summary>
    public virtual Nullable<Double> BeginCAN_TachoKm
    {
        get
        {
            lock( syncObj )
            {
                return _beginCAN_TachoKm;
            }
        }
        set
        {
            lock( syncObj )
            {
                _beginCAN_TachoKm = value;
            }
        }
    }

    public virtual Nullable<Double> EndCAN_TachoKm
    {
        get
        {
            lock( syncObj )
            {
                return _endCAN_TachoKm;
            }
        }
        set
        {
            lock( syncObj )
            {
                _endCAN_TachoKm = value;
            }
        }
    }

    /// <summary>
    /// Begin cumulative fuel counter. Like the tachometer pair, it is stored only and is separate
    /// from the CAN_FuelConsumptionTotalL parts.
    /// </summary>
    public virtual Nullable<Double> BeginCAN_FuelConsumptionTotalL
    {
        get
        {
            lock( syncObj )
            {
                return _beginCAN_FuelConsumptionTotalL;
            }
        }
        set
        {
            lock( syncObj )
            {
                _beginCAN_FuelConsumptionTotalL = value;
            }
        }
    }

    public virtual Nullable<Double> EndCAN_FuelConsumptionTotalL
    {
        get
        {
            lock( syncObj )
            {
                return _endCAN_FuelConsumptionTotalL;
            }
        }
        set
        {
            lock( syncObj )
            {
                _endCAN_FuelConsumptionTotalL = value;
            }
        }
    }
    

    ///////////////////////////////TIMES

    public virtual TimeSpan StandingTime
    {
        // Standing time is stored. InMotionTime is derived from it.
        get
        {
            lock( syncObj )
            {
                return _standingTime;
            }
        }
        set
        {
            lock( syncObj )
            {
                _standingTime = value;
            }
        }
    }

    /// <summary>
    /// In motion time
    /// </summary>
    public virtual TimeSpan InMotionTime
    {
        get
        {
            lock( syncObj )
            {
                // Total driving time minus standing time. For example, TimeLength 8 h and
                // StandingTime 2 h 30 min give 5 h 30 min.
                return TimeLength - StandingTime;
            }
        }
    }

    public virtual TimeSpan PagerInMotionTime
    {
        get
        {
            lock( syncObj )
            {
                // Pager-reported moving time. It is kept apart from InMotionTime and is the only
                // stored input to PagerStandingTime.
                return _pagerInMotionTime;
            }
        }
        set
        {
            lock( syncObj )
            {
                _pagerInMotionTime = value;
            }
        }
    }
    
    public virtual TimeSpan PagerStandingTime
    {
        get
        {
            lock( syncObj )
            {
                // Takes the live branch only for a day still IN_PROGRESS whose BeginTime falls on
                // today's local date.
                if( this.State == RidesBookDay_ProcessState.IN_PROGRESS && BeginTime.Date == DateTime.Now.Date )
                {
                    // Measures against the clock. For example, at 14:00 with 3 h of pager motion
                    // this returns 11 h.
                    return DateTime.Now.TimeOfDay - _pagerInMotionTime;
                }
                else
                {
                    // A finished or past day is treated as a full 24 h. For example, 3 h of pager
                    // motion leaves 21 h standing.
                    return TimeSpan.FromDays(1) - _pagerInMotionTime;
                }
            }
        }
    }
    
    /// <summary>
    /// Int16 counter, so the largest value it can hold is 32767.
    /// </summary>
    public virtual Int16 PagerAlarmsCount
    {
        get
        {
            lock( syncObj )
            {
                return _pagerAlarmsCount;
            }
        }
        set
        {
            lock( syncObj )
            {
                _pagerAlarmsCount = value;
            }
        }
    }
    
    /// <summary>
    /// Pager button events are counted separately from pager alarms. Both are stored as given.
    /// </summary>
    public virtual Int16 PagerButtonEventsCount
    {
        get
        {
            lock( syncObj )
            {
                return _pagerButtonEventsCount;
            }
        }
        set
        {
            lock( syncObj )
            {
                _pagerButtonEventsCount = value;
            }
        }
    }
    
    #endregion Quarter properties

    
    #region TaskBO fields

    /// <summary>
    /// Default enum value until a constructor or setter assigns it. The parameterless constructor
    /// does not set it.
    /// </summary>
    private RidesBookDay_ProcessState _state;

    #endregion TaskBO fields

    #region Quarter fields

    // 1.
    private Guid _deviceID = Guid.Empty;

    // 2.
    private DateTime _beginTime;
    /// <summary>
    /// End of the day entry. EndTime reads it.
    /// </summary>
    private DateTime _endTime;

    // 3.
    private string _beginPlace;
    /// <summary>
    /// Null after the parameterless constructor. The setter never stores null.
    /// </summary>
    private string _endPlace;

    // 3.1.
    private Nullable<Int32> _beginLatitudeMs;
    /// <summary>
    /// Paired with _beginLatitudeMs. Both are null until set.
    /// </summary>
    private Nullable<Int32> _beginLongitudeMs;
    /// <summary>
    /// Nullable, so a missing height is distinct from 0 cm.
    /// </summary>
    private Nullable<Int32> _beginHeightCm;

    /// <summary>
    /// End-of-day position fields, null until set.
    /// </summary>
    private Nullable<Int32> _endLatitudeMs;
    private Nullable<Int32> _endLongitudeMs;
    private Nullable<Int32> _endHeightCm;

    // 4.
    private float _kmLengthBusiness;

    /// <summary>
    /// Private distance. It is added to _kmLengthBusiness in KmLength.
    /// </summary>
    private float _kmLengthPrivate;

    // 5.
    private TimeSpan _timeLengthBUSINESS;

    /// <summary>
    /// Private driving time. It is added to _timeLengthBUSINESS in TimeLength.
    /// </summary>
    private TimeSpan _timeLengthPRIVATE;

    // 6.
    private float _speedMaxKmH;

    // 7.
    
    private float _fuelConsumptionTotalL_BUSINESS;

    /// <summary>
    /// Private litres. They are added to the business litres in FuelConsumptionTotalL.
    /// </summary>
    private float _fuelConsumptionTotalL_PRIVATE;

    // 9.
    private Nullable<float> _can_FuelConsumptionTotalL_BUSINESS = null;

    /// <summary>
    /// Null until a CAN reading arrives. The CAN totals read the pair together.
    /// </summary>
    private Nullable<float> _can_FuelConsumptionTotalL_PRIVATE = null;

    //10.
    private Nullable<float> _can_KmLength_BUSINESS = null;

    /// <summary>
    /// Null until set. CAN_KmLength treats it as 0 only when the business part is present.
    /// </summary>
    private Nullable<float> _can_KmLength_PRIVATE = null;

    //11.
    private Nullable<Int16> _beginCAN_FuelTankLevel = null;
    /// <summary>
    /// Begin and end tank levels share the same nullable default.
    /// </summary>
    private Nullable<Int16> _endCAN_FuelTankLevel   = null;

    //12.
    private Nullable<Double> _beginCAN_TachoKm = null;
    /// <summary>
    /// Odometer pair, null when CAN data is absent.
    /// </summary>
    private Nullable<Double> _endCAN_TachoKm   = null;

    //13.
    private Nullable<Double> _beginCAN_FuelConsumptionTotalL = null;
    /// <summary>
    /// Cumulative fuel counter pair, null when absent.
    /// </summary>
    private Nullable<Double> _endCAN_FuelConsumptionTotalL   = null;

    //14.
    private TimeSpan _standingTime;

    /// <summary>
    /// The only stored input to PagerStandingTime.
    /// </summary>
    private TimeSpan _pagerInMotionTime;

    /// <summary>
    /// Zero by default, like the button event count below.
    /// </summary>
    private Int16 _pagerAlarmsCount;
    private Int16 _pagerButtonEventsCount;

  #endregion Quarter fields
  }

}
