/*
 * Keeps the readings of one KKMicro unit on top of WatchedDeviceState: alarm state, GPS position,
 * speed, tachograph distance, fuel, two driver IDs and engine values. Each reading sits in a
 * private field behind a virtual property that locks the inherited syncObj. On a read, the
 * property creates a default object if the field is null, so a getter never returns null.
 * SearchKeywords adds the position's place name to the base keywords. The ignition, alarm, shady
 * and acknowledgement flags come from IKKMWatchedDeviceStateUtils applied to this object, the
 * helper the archive class also uses.
 */
using System.Text;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Dane konkretnej jednostki w momencie pobrania danych
    /// </summary>
    public class KKMWatchedDeviceState : Ixrazo.Control.Interface.MILAVIK.WatchedDeviceState, IKKMWatchedDeviceState
    {
        /// <summary>
        /// Konstruktor inicjalizacyjny
        /// </summary>
        public KKMWatchedDeviceState() : base(WatchedDeviceType.KKMicro) { }

        /// <summary>
        /// Every backing field starts as null and is filled lazily by its property getter, so code
        /// in this class should read them through the properties; a direct field read can still see
        /// null.
        /// </summary>
        private KKMState _stateInfo;
        /// <summary>
        /// SearchKeywords reaches this field only through Position, so the default position is
        /// created before PlaceName is examined.
        /// </summary>
        private KKMGPSPosition _position;
        /// <summary>
        /// Speed, tachograph distance and fuel level use the integer optional wrapper; the engine
        /// and pressure readings further down use the double one.
        /// </summary>
        private KKMOptionalInt32Value _speedKmH;
        private KKMOptionalInt32Value _tachoKm;
        private KKMOptionalInt32Value _fuelTankLevelPercent;
        /// <summary>
        /// The two driver slots are independent: assigning null to one resets only that slot to an
        /// empty KKMDriverID and leaves the other untouched.
        /// </summary>
        private KKMDriverID _driver1;
        private KKMDriverID _driver2;
        /// <summary>
        /// The five double readings below follow the same lazy-default pattern as the integer ones.
        /// </summary>
        private KKMOptionalDoubleValue _engineRPM;
        private KKMOptionalDoubleValue _engineTimeCounterH;
        private KKMOptionalDoubleValue _coolantTemperatureCDG;
        private KKMOptionalDoubleValue _engineOilPressureKPa;
        private KKMOptionalDoubleValue _onBoardVoltageV;
        private KKMOptionalDoubleValue _tankPressureKPa;

        /// <summary>
        /// Słowa kluczowe do wyszukiwania
        /// </summary>
        public override string SearchKeywords
        {
            // Recomputed on every read with nothing cached, so the text always follows the
            // Position currently stored.
            get
            {
                // 100 is only the starting capacity; the builder grows when the base keywords and
                // place name together are longer.
                StringBuilder res = new StringBuilder(100);
                // The base keywords come first and unchanged; this override only appends to them.
                res.Append(base.SearchKeywords);
                // Position itself cannot be null here because its getter supplies a default, so
                // only PlaceName needs the null and empty checks.
                if (this.Position.PlaceName != null && this.Position.PlaceName.Length > 0)
                {
                    // No separator is put before the place name, only the space after it. For
                    // example, base keywords "ABC" and place name "Rynek" give "ABCRynek ".
                    res.Append(this.Position.PlaceName);
                    res.Append(" ");
                }
                // With a null or empty PlaceName the result is exactly the base keywords.
                return res.ToString();
            }
        }

        /// <summary>
        /// Bieżący stan alarmowy jednostki
        /// </summary>
        public virtual KKMState StateInfo
        {
            // The lock makes the null check and the lazy creation one step, so two threads reading
            // at once get the same KKMState instead of each storing its own.
            get
            {
                lock (syncObj)
                {
                    if (_stateInfo == null)
                        _stateInfo = new KKMState();
                    return _stateInfo;
                }
            }
            // Assigning null does not leave the field empty; it installs a fresh default KKMState,
            // so readers keep getting a non-null value.
            set
            {
                lock (syncObj)
                {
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
            // The first read of an unset position stores a new KKMGPSPosition, and later reads,
            // including those made by SearchKeywords, see that same instance.
            get
            {
                lock (syncObj)
                {
                    if (_position == null)
                        _position = new KKMGPSPosition();
                    return _position;
                }
            }
            // A null assignment becomes a default KKMGPSPosition, so SearchKeywords then sees
            // whatever PlaceName a new position carries.
            set
            {
                lock (syncObj)
                {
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
            // An unset speed reads as a new default wrapper rather than null, so callers inspect
            // the wrapper instead of comparing it to null.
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
                // The lock guards only the swap of the field reference; changes a caller later
                // makes to an object it obtained from the getter are outside this lock.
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
            // The getter stores its default on first read, so reading TachoKm changes the object's
            // state even though the caller never assigned anything.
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
                    // A null assignment resets the distance to a default wrapper instead of
                    // clearing the field.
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
            // The field is created lazily under the same syncObj used by every other property
            // here, so reads of different readings also wait on one another.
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
            // The lazy default for the first driver is created independently of the second
            // driver's.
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
            // The getter behaves like Driver1's, so an unset second driver reads as an empty
            // KKMDriverID rather than null.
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
            // Double readings use KKMOptionalDoubleValue, and an unset value is created on first
            // read just like the integer ones.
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
            // The engine-hours counter is lazily created under the shared lock.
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
            // The lock ensures one default coolant-temperature object is created, even when two
            // threads read concurrently.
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
            // A read of a null field stores and returns a new default value here as well.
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
            // The supply voltage follows the same lazy creation under syncObj.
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
                    // A null assignment yields a fresh default wrapper, so the getter stays
                    // non-null.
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
            // This is the last reading in the class and follows the same locked, lazy-default
            // pattern.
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
                    // A null assignment is turned into a new default tank-pressure wrapper.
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
