/*
 * Holds the position and status readings from a GPS report of a LevelGC_072 device, on top of the
 * packet header fields of LevelDeviceRxBinaryMsg. Every property reads or writes its backing field
 * inside a Monitor lock on the inherited syncObj. One read or write is therefore atomic against
 * the others, but a run of several reads is not a consistent snapshot. The full constructor passes
 * the header to the base, which tags the device type, and then resets every GPS field to a known
 * default. The parameterless one leaves CLR defaults and relies on the lazy Inputs getter.
 * LevelDevicePINGMsg extends this type.
 */
using System;
using System.Threading;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// zprava o GPS souradnicich
    /// </summary>
    public class LevelDeviceGPSMsg : LevelDeviceRxBinaryMsg
    {

        #region ctor

        /// <summary>
        /// provadi empty inicializaci
        /// </summary>
        public LevelDeviceGPSMsg()
            : base()
        {
        }

        /// <summary>
        /// Forwards all header values unchanged to LevelDeviceRxBinaryMsg, whose constructor stores
        /// them through its own locked properties. Only then are the GPS fields below reset, so the
        /// header is always in place before any GPS field is touched. Because the properties are
        /// virtual, these assignments go through any override a derived type declares.
        /// </summary>
        public LevelDeviceGPSMsg(DateTime extOriginationTimeUTC,
                         CommunicationMedium extMedium,
                         IPAddress extIP,
                         Guid extIPProviderID,
                         LevelDevicePacketType? extPacketType,
                         LevelDeviceService extServiceID,
                         byte? extMsgIndex,
                         byte? extConfirmType,
                         int extModemID)
            : base(extOriginationTimeUTC, extMedium, extIP, extIPProviderID, extPacketType, extServiceID, extMsgIndex, extConfirmType, extModemID)
        {
            // Non-nullable readings start at zero or false, so from these fields alone a reader
            // cannot tell a value nobody assigned from a real zero coordinate, speed or flag.
            LatitudeMs = 0;
            LongitudeMs = 0;
            // Optional readings start as null rather than zero. This lets a consumer tell "not
            // assigned" apart from a reported zero for height, fix type, access time, HDOP and
            // satellite count.
            HeightM = null;
            // DateTime.MinValue equals default(DateTime), so a message built with either
            // constructor starts with the same GPS time.
            GPSTimeUTC = DateTime.MinValue;
            SpeedKmPerH = 0;
            Fix = null;
            GPSAccess = false;
            GPSAccessTimeUTC = null;
            PositionValid = false;
            HDOP = null;
            SatelitesCount = null;
            // Building a new LevelGC072_Inputs from zero gives each message its own instance
            // instead of a shared one. The parameterless constructor skips this step, and the
            // Inputs getter then creates the same zero-valued object on first read.
            Inputs = new LevelGC072_Inputs(0);
        }

        #endregion

        #region Properties

        /// <summary>
        /// zem. sirka ve ms
        /// </summary>
        private int _latitudeMs;
        /// <summary>
        /// zem. sirka ve ms
        /// </summary>
        public virtual int LatitudeMs
        {

            // The lock is taken inside try, so the finally block releases it on every exit path.
            // The field is copied into the return value while the lock is held, and Monitor.Exit
            // runs before the caller receives that value. Every getter and setter in this class
            // follows the same pattern.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _latitudeMs;
                }
                finally
                {

                    Monitor.Exit(syncObj);
                }

            }

            // Setters take the same lock as getters, so a write never interleaves with a read of
            // the same message. Two setters called in turn can still be seen half applied by
            // another thread between the calls.
            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _latitudeMs = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// zem. delka v ms
        /// </summary>
        private int _longitudeMs;
        /// <summary>
        /// zem. delka v ms
        /// </summary>
        public virtual int LongitudeMs
        {

            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _longitudeMs;
                }
                finally
                {

                    Monitor.Exit(syncObj);
                }

            }

            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _longitudeMs = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// vyska nad morem v m
        /// </summary>
        private int? _heightM;
        /// <summary>
        /// vyska nad morem v m
        /// </summary>
        public virtual int? HeightM
        {

            // Height is nullable, and the full constructor leaves it null, so a missing height is
            // distinct from a height of zero metres.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _heightM;
                }
                finally
                {

                    Monitor.Exit(syncObj);
                }

            }

            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _heightM = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// cas GPS v UTC
        /// </summary>
        private DateTime _gpsTimeUTC;
        /// <summary>
        /// cas GPS v UTC
        /// </summary>
        public virtual DateTime GPSTimeUTC
        {

            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _gpsTimeUTC;
                }
                finally
                {

                    Monitor.Exit(syncObj);
                }

            }

            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _gpsTimeUTC = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// rychlost v km/h
        /// </summary>
        private Int16 _speedKmPerH;
        /// <summary>
        /// rychlost v km/h
        /// </summary>
        public virtual Int16 SpeedKmPerH
        {

            // SpeedKmPerH is an Int16, so it holds only values from -32768 to 32767. A wider
            // number must be brought into that range before it is assigned.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _speedKmPerH;
                }
                finally
                {

                    Monitor.Exit(syncObj);
                }

            }

            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _speedKmPerH = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// typ GPS fixu
        /// </summary>
        private LevelGPSFixType? _fix;
        /// <summary>
        /// typ GPS fixu
        /// </summary>
        public virtual LevelGPSFixType? Fix
        {

            // Fix is a nullable LevelGPSFixType, and null is distinct from every member of the
            // enum, so a consumer has to handle null before switching on the value.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _fix;
                }
                finally
                {

                    Monitor.Exit(syncObj);
                }

            }

            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _fix = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// pristup k GPS signalu
        /// </summary>
        private bool _gpsAccess;
        /// <summary>
        /// pristup k GPS signalu
        /// </summary>
        public virtual bool GPSAccess
        {

            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _gpsAccess;
                }
                finally
                {

                    Monitor.Exit(syncObj);
                }

            }

            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _gpsAccess = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// cas pristupu k GPS signalu
        /// </summary>
        private DateTime? _gpsAccessTimeUTC;
        /// <summary>
        /// cas pristupu k GPS signalu
        /// </summary>
        public virtual DateTime? GPSAccessTimeUTC
        {
            // GPSAccessTimeUTC is stored independently of GPSAccess, so the two hold whatever
            // combination the writer assigned; a time may be present while GPSAccess is false.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _gpsAccessTimeUTC;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }

            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _gpsAccessTimeUTC = value;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// platna GPS pozice
        /// </summary>
        private bool _positionValid;
        /// <summary>
        /// platna GPS pozice
        /// </summary>
        public virtual bool PositionValid
        {

            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _positionValid;
                }
                finally
                {

                    Monitor.Exit(syncObj);
                }

            }

            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _positionValid = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// HDOP
        /// </summary>
        private Int16? _hdop;
        /// <summary>
        /// HDOP
        /// </summary>
        public virtual Int16? HDOP
        {

            // HDOP is stored as a nullable 16-bit integer, so it carries no fractional part.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _hdop;
                }
                finally
                {

                    Monitor.Exit(syncObj);
                }

            }

            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _hdop = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// pocet vyhledanych satelitů
        /// </summary>
        private byte? _satelitesCount;
        /// <summary>
        /// pocet vyhledanych satelitu
        /// </summary>
        public virtual byte? SatelitesCount
        {

            // SatelitesCount is a nullable byte, so when it is set it ranges from 0 to 255.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _satelitesCount;
                }
                finally
                {

                    Monitor.Exit(syncObj);
                }

            }

            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _satelitesCount = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }


        /// <summary>
        /// stav vstupu a vystupu
        /// </summary>
        private LevelGC072_Inputs _inputs;
        /// <summary>
        /// stav vstupu a vystupu
        /// </summary>
        public virtual LevelGC072_Inputs Inputs
        {

            // Unlike the other getters, this one may write. When the field is null it stores a new
            // zero-valued LevelGC072_Inputs before returning, so Inputs never returns null. The
            // check and the creation both happen under the lock, so two threads reading at once
            // get the same new instance.
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    // The field is null after the parameterless constructor, or after a caller
                    // assigns null through the setter.
                    if (_inputs == null)
                        _inputs = new LevelGC072_Inputs(0);
                    return _inputs;
                }
                finally
                {

                    Monitor.Exit(syncObj);
                }

            }

            // Null is accepted here, and the next read replaces it with a fresh zero-valued
            // instance, so assigning null acts as a reset. The lock guards only the stored
            // reference, not later changes made to the object the getter returns.
            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _inputs = value;
                }

                finally
                {

                    Monitor.Exit(syncObj);
                }
            }
        }



        #endregion Properties

    }

}
