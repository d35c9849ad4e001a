/*
 * Holds one ETLOC50 record of type byte 254. It stores a satellite count, a GPS-access flag,
 * optional extra latitude and longitude values, a configured speed threshold and a configured
 * battery-voltage threshold. Every property reads and writes its field under the inherited syncObj
 * lock.
 */
using Ixrazo.Utils.CommSIL;
using Ixrazo.Utils.SysSIL.Portable;
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
	/// <summary>
	/// pdt: rekord ETLOC50 typu X FE
	/// </summary>
	public class Etloc50_ALARM_POWER_Record : Etloc50BaseRecord
	{
        /// <summary>
        /// A byte holds 0 to 255, so the count cannot be negative.
        /// </summary>
        private byte _visibleSatelites;
        private bool _gpsAccess;
        /// <summary>
        /// Null means no extra latitude value was given. A new record starts as null, not 0.
        /// </summary>
        private int? _latitudeMs;
        private int? _longitudeMs;
        /// <summary>
        /// Signed 16-bit, from -32768 to 32767.
        /// </summary>
        private short _speedLimitKmH;
        private double _acuVoltageLimitV;
		public Etloc50_ALARM_POWER_Record()
			: base()
		{
			// Convert.ToByte reads the text as a decimal number, so "254" gives 254 (0xFE), the
			// type byte of this record kind.
			TypeBinary = Convert.ToByte( "254" );
		}
        /// <summary>
        /// The type byte comes from the caller here, so a record built this way is not forced to
        /// 254.
        /// </summary>
        public Etloc50_ALARM_POWER_Record( byte extRecordTypeBinary, DateTime extRecordTimeUTC, int extPCZ )
            : base( extRecordTypeBinary, extRecordTimeUTC, extPCZ )
        {
        }

        /// <summary>
        /// pdt: liczba satelitów GPS
        /// </summary>
        public virtual byte VisibleSatelites
        {
            get
            {
                // The lock also makes a value written on one thread visible to a reader on
                // another.
                lock( syncObj )
                {
                    return _visibleSatelites;
                }
            }
            set
            {
                lock( syncObj )
                {
                    _visibleSatelites = value;
                }
            }
        }
        /// <summary>
        /// pdt: dostęp jednostki do GPS
        /// </summary>
        public virtual bool GPSAccess
        {
            get
            {
                lock( syncObj )
                {
                    return _gpsAccess;
                }
            }
            set
            {
                lock( syncObj )
                {
                    _gpsAccess = value;
                }
            }
        }
        /// <summary>
        /// pdt: dodatkowa informacja o szerokości geograficznej
        /// </summary>
        public virtual int? LatitudeMs
        {
            get
            {
                // An int? holds both a has-value flag and the number. Reading it under the lock
                // ensures both parts come from the same write.
                lock( syncObj )
                {
                    return _latitudeMs;
                }
            }
            set
            {
                lock( syncObj )
                {
                    _latitudeMs = value;
                }
            }
        }
        /// <summary>
        /// pdt: dodatkowa informacja o długości geograficznej
        /// </summary>
        public virtual int? LongitudeMs
        {
            get
            {
                lock( syncObj )
                {
                    return _longitudeMs;
                }
            }
            set
            {
                lock( syncObj )
                {
                    _longitudeMs = value;
                }
            }
        }
        /// <summary>
        /// pdt: ustawiony próg przekroczenia prędkości KmH
        /// </summary>
        public virtual short SpeedLimitKmH
        {
            get
            {
                lock( syncObj )
                {
                    return _speedLimitKmH;
                }
            }
            set
            {
                lock( syncObj )
                {
                    _speedLimitKmH = value;
                }
            }
        }
        /// <summary>
        /// pdt: ustawiony próg przekroczenia napięcia akumulatora w Voltach
        /// </summary>
        public virtual double AcuVoltageLimitV
        {
            get
            {
                // A double is 64 bits and may not be read or written atomically on 32-bit
                // platforms. The lock keeps every read whole.
                lock( syncObj )
                {
                    return _acuVoltageLimitV;
                }
            }
            set
            {
                lock( syncObj )
                {
                    _acuVoltageLimitV = value;
                }
            }
        }
    }
}
