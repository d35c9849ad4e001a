/*
 * Holds a KKMicro unit's readings as an archive record derived from WatchedDeviceStateArchive. It
 * passes WatchedDeviceType.KKMicro and a state time to the base, using DateTime.MinValue when the
 * parameterless constructor is used. It carries the same readings as KKMWatchedDeviceState, each
 * in a private field behind a virtual property that locks the inherited syncObj and builds a
 * default object on a null read. Because both classes implement IKKMWatchedDeviceState, the
 * ignition, alarm, shady and acknowledgement flags come from the same IKKMWatchedDeviceStateUtils
 * calls. Unlike the live class, it does not override SearchKeywords.
 */
using System;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Dane konkretnej jednostki w momencie pobrania danych
    /// </summary>
    public class KKMWatchedDeviceStateArchive : Ixrazo.Control.Interface.MILAVIK.WatchedDeviceStateArchive, IKKMWatchedDeviceState
    {
        /// <summary>
        /// Konstruktor inicjalizacyjny
        /// </summary>
        public KKMWatchedDeviceStateArchive() : base(WatchedDeviceType.KKMicro, DateTime.MinValue) { }

        /// <summary>
        /// Konstruktor inicjalizacyjny
        /// </summary>
        /// <param name="extStateTime">Czas do kiedy sąstatusy archiwalne</param>
        public KKMWatchedDeviceStateArchive(DateTime extStateTime) : base(WatchedDeviceType.KKMicro, extStateTime) { }

        /// <summary>
        /// Each backing field is null until its property getter or setter runs, so the properties,
        /// not the fields, are the way to read a value here.
        /// </summary>
        private KKMState _stateInfo;
        /// <summary>
        /// There is no SearchKeywords override in this class, so the position affects search text
        /// only through whatever the base class does.
        /// </summary>
        private KKMGPSPosition _position;
        /// <summary>
        /// The integer readings (speed, tachograph distance, fuel level) share
        /// KKMOptionalInt32Value.
        /// </summary>
        private KKMOptionalInt32Value _speedKmH;
        private KKMOptionalInt32Value _tachoKm;
        private KKMOptionalInt32Value _fuelTankLevelPercent;
        /// <summary>
        /// The two driver slots are stored and defaulted separately from each other.
        /// </summary>
        private KKMDriverID _driver1;
        private KKMDriverID _driver2;
        /// <summary>
        /// The five double readings from here down share KKMOptionalDoubleValue.
        /// </summary>
        private KKMOptionalDoubleValue _engineRPM;
        private KKMOptionalDoubleValue _engineTimeCounterH;
        private KKMOptionalDoubleValue _coolantTemperatureCDG;
        private KKMOptionalDoubleValue _engineOilPressureKPa;
        private KKMOptionalDoubleValue _onBoardVoltageV;
        private KKMOptionalDoubleValue _tankPressureKPa;

        /// <summary>
        /// Bieżący stan alarmowy jednostki
        /// </summary>
        public virtual KKMState StateInfo
        {
            // The lock makes the null test and lazy creation atomic, so concurrent readers of an
            // unset state share one KKMState instance.
            get
            {
                lock (syncObj)
                {
                    if (_stateInfo == null)
                        _stateInfo = new KKMState();
                    return _stateInfo;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Assigning null installs a fresh default KKMState rather than leaving the
                    // field empty, which keeps the getter's non-null result.
                    if (value != null)
                        _stateInfo = value;
                    else
                        _stateInfo = new KKMState();
                }
            }
        }

        /// <summary>
        /// Pozycja GPS
        /// </summary>
        public virtual KKMGPSPosition Position
        {
            // The first read of an unset position stores a default KKMGPSPosition, and later reads
            // return that same instance until it is replaced.
            get
            {
                lock (syncObj)
                {
                    if (_position == null)
                        _position = new KKMGPSPosition();
                    return _position;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // A null assignment becomes a new default position.
                    if (value != null)
                        _position = value;
                    else
                        _position = new KKMGPSPosition();
                }
            }
        }

        /// <summary>
        /// Prędkość rejestrowana przez pojazd
        /// </summary>
        public virtual KKMOptionalInt32Value SpeedKmH
        {
            // An unset speed reads as a default KKMOptionalInt32Value rather than null, so callers
            // examine the wrapper instead of testing it against null.
            get
            {
                lock (syncObj)
                {
                    if (_speedKmH == null)
                        _speedKmH = new KKMOptionalInt32Value();
                    return _speedKmH;
                }
            }
            set
            {
                // The lock covers only replacing the field reference; later changes to an object a
                // caller obtained from the getter happen outside it.
                lock (syncObj)
                {
                    if (value != null)
                        _speedKmH = value;
                    else
                        _speedKmH = new KKMOptionalInt32Value();
                }
            }
        }

        /// <summary>
        /// Reprezentuje wartość liczącą dystans rejestrowany przez tachograf, gdy 
        /// urządzenie jest włączone. Informacja
        /// na poziomie 1 km.
        /// </summary>
        public virtual KKMOptionalInt32Value TachoKm
        {
            // Reading creates and stores the default when the field is null, so a read alone
            // changes the object's fields.
            get
            {
                lock (syncObj)
                {
                    if (_tachoKm == null)
                        _tachoKm = new KKMOptionalInt32Value();
                    return _tachoKm;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Passing null resets the tachograph distance to a default wrapper.
                    if (value != null)
                        _tachoKm = value;
                    else
                        _tachoKm = new KKMOptionalInt32Value();
                }
            }
        }

        /// <summary>
        /// Poziom paliwa przekazywany przez moduł OBD2 w procentach (0..100 %)
        /// </summary>
        public virtual KKMOptionalInt32Value FuelTankLevelPercent
        {
            // All properties lock the same syncObj, so a read of the fuel level waits for any
            // other property access holding that lock.
            get
            {
                lock (syncObj)
                {
                    if (_fuelTankLevelPercent == null)
                        _fuelTankLevelPercent = new KKMOptionalInt32Value();
                    return _fuelTankLevelPercent;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // A null assignment is replaced by a new default KKMOptionalInt32Value.
                    if (value != null)
                        _fuelTankLevelPercent = value;
                    else
                        _fuelTankLevelPercent = new KKMOptionalInt32Value();
                }
            }
        }

        /// <summary>
        /// Informacja o kierowcy 1gos
        /// </summary>
        public virtual KKMDriverID Driver1
        {
            // The first driver's default KKMDriverID is created on demand, independently of the
            // second driver's.
            get
            {
                lock (syncObj)
                {
                    if (_driver1 == null)
                        _driver1 = new KKMDriverID();
                    return _driver1;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Clearing the first driver by assigning null leaves an empty KKMDriverID in
                    // place and leaves Driver2 untouched.
                    if (value != null)
                        _driver1 = value;
                    else
                        _driver1 = new KKMDriverID();
                }
            }
        }

        /// <summary>
        /// Informacja o kierowcy 2gi
        /// </summary>
        public virtual KKMDriverID Driver2
        {
            // An unset second driver reads as an empty KKMDriverID, just like Driver1.
            get
            {
                lock (syncObj)
                {
                    if (_driver2 == null)
                        _driver2 = new KKMDriverID();
                    return _driver2;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _driver2 = value;
                    else
                        _driver2 = new KKMDriverID();
                }
            }
        }

        /// <summary>
        /// Dane z modułu OBD2 - obroty silnika na minutę
        /// </summary>
        public virtual KKMOptionalDoubleValue EngineRPM
        {
            // Engine revolutions use the double wrapper and get a default instance on first read.
            get
            {
                lock (syncObj)
                {
                    if (_engineRPM == null)
                        _engineRPM = new KKMOptionalDoubleValue();
                    return _engineRPM;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // A null assignment installs a fresh default KKMOptionalDoubleValue.
                    if (value != null)
                        _engineRPM = value;
                    else
                        _engineRPM = new KKMOptionalDoubleValue();
                }
            }
        }

        /// <summary>
        /// Czas pracy silnika w godzinach
        /// </summary>
        public virtual KKMOptionalDoubleValue EngineTimeCounterH
        {
            // The engine-hours counter is created lazily inside the lock, so concurrent readers
            // see the same object.
            get
            {
                lock (syncObj)
                {
                    if (_engineTimeCounterH == null)
                        _engineTimeCounterH = new KKMOptionalDoubleValue();
                    return _engineTimeCounterH;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _engineTimeCounterH = value;
                    else
                        _engineTimeCounterH = new KKMOptionalDoubleValue();
                }
            }
        }

        /// <summary>
        /// Chłodziwo silnika - w stopniach Celsjusza.
        /// </summary>
        public virtual KKMOptionalDoubleValue CoolantTemperatureCDG
        {
            // Coolant temperature follows the same locked lazy-default pattern.
            get
            {
                lock (syncObj)
                {
                    if (_coolantTemperatureCDG == null)
                        _coolantTemperatureCDG = new KKMOptionalDoubleValue();
                    return _coolantTemperatureCDG;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _coolantTemperatureCDG = value;
                    else
                        _coolantTemperatureCDG = new KKMOptionalDoubleValue();
                }
            }
        }

        /// <summary>
        /// Ciśnienie oleju w silniku w kPa.
        /// </summary>
        public virtual KKMOptionalDoubleValue EngineOilPressureKPa
        {
            // A read of a null field stores and returns a new default value here too.
            get
            {
                lock (syncObj)
                {
                    if (_engineOilPressureKPa == null)
                        _engineOilPressureKPa = new KKMOptionalDoubleValue();
                    return _engineOilPressureKPa;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _engineOilPressureKPa = new KKMOptionalDoubleValue();
                    _engineOilPressureKPa = value;
                }
            }
        }

        /// <summary>
        /// Napięcie zasilania pojazdu.
        /// </summary>
        public virtual KKMOptionalDoubleValue OnBoardVoltageV
        {
            // Supply voltage is created on demand under the shared lock.
            get
            {
                lock (syncObj)
                {
                    if (_onBoardVoltageV == null)
                        _onBoardVoltageV = new KKMOptionalDoubleValue();
                    return _onBoardVoltageV;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // A null assignment is turned into a default wrapper, keeping the getter's
                    // result non-null.
                    if (value != null)
                        _onBoardVoltageV = value;
                    else
                        _onBoardVoltageV = new KKMOptionalDoubleValue();
                }
            }
        }

        /// <summary>
        /// Ciśnienie w zbiorniku w kPa.
        /// </summary>
        public virtual KKMOptionalDoubleValue TankPressureKPa
        {
            // Tank pressure is the last reading and uses the same lazy, locked default.
            get
            {
                lock (syncObj)
                {
                    if (_tankPressureKPa == null)
                        _tankPressureKPa = new KKMOptionalDoubleValue();
                    return _tankPressureKPa;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Passing null resets tank pressure to a new default wrapper.
                    if (value != null)
                        _tankPressureKPa = value;
                    else
                        _tankPressureKPa = new KKMOptionalDoubleValue();
                }
            }
        }

        /// <summary>
        /// Indykator że zapłon jest włączony
        /// </summary>
        public override bool IsIgnitionOn { get { return IKKMWatchedDeviceStateUtils.IsIgnitionOn(this); } }
        /// <summary>
        /// Indykator że jednostka jest w alarmie
        /// </summary>
        public override bool IsAlarm { get { return IKKMWatchedDeviceStateUtils.IsAlarm(this); } }
        /// <summary>
        /// Indykator że jednostka nie odpowiada
        /// </summary>
        public override bool IsShady { get { return IKKMWatchedDeviceStateUtils.IsShady(this); } }
        /// <summary>
        /// Indykato że ostatni alarm został potwierdzony
        /// </summary>
        public override bool IsAck { get { return IKKMWatchedDeviceStateUtils.IsAck(this); } }
        /// <summary>
        /// Indykator że alarm dzwięczy i czeka na potwierdzenie
        /// </summary>
        public override bool IsNoAck { get { return IKKMWatchedDeviceStateUtils.IsNoAck(this); } }

    }

}
