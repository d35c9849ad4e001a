/*
 * Holds one RDEVT report: a ride event code together with the position validity flag and the
 * coordinates attached to it. The constructor stamps TypeBinary with the RDEVT record type, and
 * each accessor reads or writes its field under the syncObj lock inherited from LevelReportRecord.
 */
using System.Linq;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Utils.CommSIL;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Represents report with RDEVT message from device.
    /// </summary>
    public class LevelReport_RDEVT_Record 
        : LevelReportRecord, ILevelReport_POSITION_Record
    {
        /// <summary>
        /// Backed by a byte so that each code fits in one byte; the numbering has gaps (7 to 48 and
        /// 63 to 99), and UNDEFINED is 0xFF. Casting an unlisted byte such as 10 to RideEvent still
        /// succeeds and yields an unnamed value, so a switch over EventCode needs a default branch.
        /// </summary>
        public enum RideEvent : byte { BRAKING_LIMIT_EXCEEDED = 0, ENGINE_IDLE_LIMIT_EXCEEDED = 1, RPM_LIMIT_EXCEEDED = 2, CLUTCH_LIMIT_EXCEEDED = 3, ACCELERATION_LIMIT_EXCEEDED = 4,
  SPEED_LIMIT_EXCEEDED = 5, RIDE_ON_NEUTRAL = 6, LOCK_XY_DUE_ROAD_INEQUALITY = 49, BRAKING_1 = 50, BRAKING_2 = 51, BRAKING_3 = 52, ACCELERATION_1 = 53, ACCELERATION_2 = 54, ACCELERATION_3 = 55,
  LEFT_CURVE_1 = 56, LEFT_CURVE_2 = 57, LEFT_CURVE_3 = 58, RIGHT_CURVE_1 = 59, RIGHT_CURVE_2 = 60, RIGHT_CURVE_3 = 61, ROAD_BUMP = 62, TACHOGRAPH_CHANGE = 100,
  RETARDER_CHANGE = 101, VEHICLE_START = 102, UNDEFINED = 0xFF};

        public LevelReport_RDEVT_Record()
        {
            //binary report type
            TypeBinary = (byte)LevelReportRecordType.RDEVT;
        }

        /// <summary>
        /// Defaults to false, and the coordinates default to zero.
        /// </summary>
        protected bool _positionValid = false;
        public virtual bool PositionValid
        {
            get
            {
                lock (syncObj)
                {
                    return _positionValid;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _positionValid = value;
                }
            }
        }

        protected int _latitudeMs;
        public virtual int LatitudeMs
        {
            get
            {
                lock (syncObj)
                {
                    return _latitudeMs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _latitudeMs = value;
                }
            }
        }

        protected int _longitudeMs;
        public virtual int LongitudeMs
        {
            get
            {
                lock (syncObj)
                {
                    return _longitudeMs;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _longitudeMs = value;
                }
            }
        }

        /// <summary>
        /// Until it is set, this holds 0, which is BRAKING_LIMIT_EXCEEDED rather than UNDEFINED, so
        /// an unfilled record looks like a braking event.
        /// </summary>
        protected RideEvent _eventCode;
        public virtual RideEvent EventCode
        {
            get
            {
                lock (syncObj)
                {
                    return _eventCode;
                }
            }
            set
            {
                lock (syncObj)
                {
                    _eventCode = value;
                }
            }
        }
    }
}
