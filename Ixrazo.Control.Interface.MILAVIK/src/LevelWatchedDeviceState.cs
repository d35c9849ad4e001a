/*
 * Keeps the live state of one watched device whose type is fixed to LevelGC_072 when the base
 * WatchedDeviceState is built. Each reference-typed property follows one pattern: a private field,
 * created as a default instance on first read, and replaced by a fresh default when null is
 * assigned, so callers never get null back. The checks and assignments run inside lock (syncObj),
 * the lock object shared with the base class. The status flags (ignition, alarm, shady, ack,
 * no-ack) are not stored here; each read hands this object to static helpers in
 * ILevelWatchedDeviceStateUtils. SearchKeywords adds the GPS place name to the base search text.
 */
using System;
using System.Linq;
using System.Text;
using Del = System.Action;
using Ixrazo.Control.Interface.MILAVIK.Interface;
using System.Diagnostics.Contracts;

namespace Ixrazo.Control.Interface.MILAVIK
    {
    /// <summary>
    /// Device-state object for one device type; it adds GPS, inputs, protocol message data,
    /// confirmed settings, CAN data, voltages, input blocking flags and connection-fault data to
    /// the base watched-device state.
    /// </summary>
    public class LevelWatchedDeviceState : WatchedDeviceState, 
        ILevelWatchedDeviceState
        {
        /// <summary>
        /// Parameterless constructor; the base receives the fixed device type, so every instance of
        /// this class reports LevelGC_072 as its type.
        /// </summary>
        public LevelWatchedDeviceState()
            : base(Ixrazo.Control.InterfaceSIL.WatchedDeviceType.LevelGC_072)
            {
            // Created here, not on first read: the TimeoutedRequests getter returns the field as
            // it is, so this line keeps that property non-null until a setter runs.
            _timeoutedRequests = new LevelWatchedDeviceTimeoutedRequests();
            }


        /// <summary>
        /// Builds the text used for searching: the base keywords come first, then the GPS place
        /// name with one trailing space. For example, base text "A " and place name "Pier" give "A
        /// Pier ". No space is put before the place name, so the spacing depends on how the base
        /// text ends.
        /// </summary>
        public override string SearchKeywords
            {
            get
                {
                // 100 is only the starting capacity; StringBuilder grows if the combined text is
                // longer.
                var sb = new StringBuilder(100);

                // The base text is always included, even when there is no place name.
                sb.Append(base.SearchKeywords);

                // Reading GPSPosition goes through the property, which creates a default position
                // if none exists, so only a null or empty PlaceName skips this step.
                if (GPSPosition.PlaceName != null && GPSPosition.PlaceName.Length>0)
                    {
                    sb.Append(GPSPosition.PlaceName);
                    // The trailing space keeps the place name apart from any text appended later
                    // by an override.
                    sb.Append(" ");
                    }

                return sb.ToString();
                }
            }

        #region Поля и свойства

        /// <summary>
        /// Backing field for GPSPosition; stays null until the property is first read or assigned.
        /// </summary>
        private LevelGPSposition _gpsPosition;
        /// <summary>
        /// GPS координаты
        /// </summary>
        public virtual LevelGPSposition GPSPosition
            {
            // The lock covers the null check and the creation, so two threads reading at once
            // cannot each create and store a separate default position.
            get { lock (syncObj) if (_gpsPosition == null) _gpsPosition = new LevelGPSposition(); return _gpsPosition; }
            // Assigning null does not clear the value; it installs a new empty LevelGPSposition,
            // which is how a caller resets the position.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _gpsPosition = value;
                    else
                        _gpsPosition = new LevelGPSposition();
                    }
                }
            }


        /// <summary>
        /// Backing field for Inputs; filled on first read or on assignment.
        /// </summary>
        private LevelInputs _inputs;
        /// <summary>
        /// Состояния вводов
        /// </summary>
        public virtual LevelInputs Inputs
            {
            // Creates a default LevelInputs under the lock when no value has been stored yet.
            get { lock (syncObj) if (_inputs == null) _inputs = new LevelInputs(); return _inputs; }
            // A null assignment becomes a fresh LevelInputs, so readers of Inputs never need a
            // null check.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _inputs = value;
                    else
                        _inputs = new LevelInputs();
                    }
                }
            }


        /// <summary>
        /// Backing field for OutConfirmed; null only until first use.
        /// </summary>
        private LevelOutputsConfirmedSettings _outConfirmed;
        /// <summary>
        /// .Информация о состоянии подтверждённых настроек вывода состояния выходов устройства.
        /// </summary>
        public virtual LevelOutputsConfirmedSettings OutConfirmed
            {
            // First read creates a default LevelOutputsConfirmedSettings under the shared lock.
            get { lock (syncObj) if (_outConfirmed == null) _outConfirmed = new LevelOutputsConfirmedSettings(); return _outConfirmed; }
            // Null is turned into a new default settings object instead of being stored.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _outConfirmed = value;
                    else
                        _outConfirmed = new LevelOutputsConfirmedSettings();
                    }
                }
            }


        /// <summary>
        /// Backing field for the received-message data of the first protocol; created on demand.
        /// </summary>
        private LevelProtocolRxMsgInfo _levelProtocolRxMsg;
        /// <summary>
        /// Данные о принятом сообщении для Level протокола 0x81
        /// </summary>
        public virtual LevelProtocolRxMsgInfo LevelProtocolRxMsg
            {
            // Creates a default LevelProtocolRxMsgInfo under the lock the first time it is read.
            get { lock (syncObj) if (_levelProtocolRxMsg == null) _levelProtocolRxMsg = new LevelProtocolRxMsgInfo(); return _levelProtocolRxMsg; }
            // Same null rule as the other reference properties: null resets to a fresh, empty
            // message record.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _levelProtocolRxMsg = value;
                    else
                        _levelProtocolRxMsg = new LevelProtocolRxMsgInfo();
                    }
                }
            }


        /// <summary>
        /// Backing field for the received-message data of the AWB protocol, kept apart from
        /// LevelProtocolRxMsg so each protocol has its own record.
        /// </summary>
        private AwbLevelProtocolRxMsgInfo _awbLevelProtocolRxMsg;
        /// <summary>
        /// Данные о принятом сообщении для Level протокола 0xA2 (AWB)
        /// </summary>
        public virtual AwbLevelProtocolRxMsgInfo AwbLevelProtocolRxMsg
            {
            // Created lazily under the lock; a read never returns null.
            get { lock (syncObj) if (_awbLevelProtocolRxMsg == null) _awbLevelProtocolRxMsg = new AwbLevelProtocolRxMsgInfo(); return _awbLevelProtocolRxMsg; }
            // Assigning null stores a new default AwbLevelProtocolRxMsgInfo.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _awbLevelProtocolRxMsg = value;
                    else
                        _awbLevelProtocolRxMsg = new AwbLevelProtocolRxMsgInfo();
                    }
                }
            }


        /// <summary>
        /// Backing field for the driver ID data; filled on first read or on assignment.
        /// </summary>
        private DriverIDInfo _driverID;
        /// <summary>
        /// .Информация об ID водителя.
        /// </summary>
        public virtual DriverIDInfo DriverID
            {
            // First read creates an empty DriverIDInfo inside the lock.
            get { lock (syncObj) if (_driverID == null) _driverID = new DriverIDInfo(); return _driverID; }
            // Null becomes a new DriverIDInfo, so clearing the driver means assigning null or a
            // new empty object.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _driverID = value;
                    else
                        _driverID = new DriverIDInfo();
                    }
                }
            }


        /// <summary>
        /// Backing field for the CAN bus data of the vehicle.
        /// </summary>
        private CANInfo _can;
        /// <summary>
        /// .Информация о о шине CAN автомобиля.
        /// </summary>
        public virtual CANInfo CAN
            {
            // Creates a default CANInfo under the lock when none is stored.
            get { lock (syncObj) if (_can == null) _can = new CANInfo(); return _can; }
            // A null value is replaced by a fresh CANInfo, keeping the property non-null.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _can = value;
                    else
                        _can = new CANInfo();
                    }
                }
            }


        /// <summary>
        /// Backing field for the AWB extended-functions state; the field and property names are
        /// spelled the same way and must match when referenced.
        /// </summary>
        private AwbProtocolExtendedFunctionsInfo _awbProtocolExtendeFunctions;

        /// <summary>
        /// Информация о состоянии протокола расширенных функций AWB.
        /// </summary>
        public virtual AwbProtocolExtendedFunctionsInfo AwbProtocolExtendeFunctions
            {
            // Lazily creates a default AwbProtocolExtendedFunctionsInfo under the lock.
            get { lock (syncObj) if (_awbProtocolExtendeFunctions == null) _awbProtocolExtendeFunctions = new AwbProtocolExtendedFunctionsInfo(); return _awbProtocolExtendeFunctions; }
            // Null assignment resets to a new default instance.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _awbProtocolExtendeFunctions = value;
                    else
                        _awbProtocolExtendeFunctions = new AwbProtocolExtendedFunctionsInfo();
                    }
                }
            }


        /// <summary>
        /// Backing field for the primary-borders check setting; it shares its type with the other
        /// BoolConfirmedSettings fields but holds its own instance.
        /// </summary>
        private BoolConfirmedSettings _primaryBordersCheckConfirmed;
        /// <summary>
        /// Информация о состоянии проверки прохождения первичных границ.
        /// </summary>
        public virtual BoolConfirmedSettings PrimaryBordersCheckConfirmed
            {
            // First read creates a separate BoolConfirmedSettings, so changing this one does not
            // affect the other confirmed settings.
            get { lock (syncObj) if (_primaryBordersCheckConfirmed == null) _primaryBordersCheckConfirmed = new BoolConfirmedSettings(); return _primaryBordersCheckConfirmed; }
            // Null becomes a new BoolConfirmedSettings with its default values.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _primaryBordersCheckConfirmed = value;
                    else
                        _primaryBordersCheckConfirmed = new BoolConfirmedSettings();
                    }
                }
            }


        /// <summary>
        /// Backing field for the confirmed setting about sending route records.
        /// </summary>
        private BoolConfirmedSettings _sendRidesBookDataConfirmed;
        /// <summary>
        /// Информация о состоянии отправки записей о маршрутах
        /// </summary>
        public virtual BoolConfirmedSettings SendRidesBookDataConfirmed
            {
            // Lazily creates its own BoolConfirmedSettings under the lock.
            get { lock (syncObj) if (_sendRidesBookDataConfirmed == null) _sendRidesBookDataConfirmed = new BoolConfirmedSettings(); return _sendRidesBookDataConfirmed; }
            // A null assignment installs a fresh default instance.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _sendRidesBookDataConfirmed = value;
                    else
                        _sendRidesBookDataConfirmed = new BoolConfirmedSettings();
                    }
                }
            }


        /// <summary>
        /// Backing field for the confirmed ON/OFF state of service mode.
        /// </summary>
        private BoolConfirmedSettings _serviceModeConfirmed;
        /// <summary>
        /// Информация про ON/OFF Сервисный режим.
        /// </summary>
        public virtual BoolConfirmedSettings ServiceModeConfirmed
            {
            // Created on first read under the lock; never returned as null.
            get { lock (syncObj) if (_serviceModeConfirmed == null) _serviceModeConfirmed = new BoolConfirmedSettings(); return _serviceModeConfirmed; }
            // Null resets the service-mode setting to a new default BoolConfirmedSettings.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _serviceModeConfirmed = value;
                    else
                        _serviceModeConfirmed = new BoolConfirmedSettings();
                    }
                }
            }


        /// <summary>
        /// Backing field for the confirmed ON/OFF state of EU roaming.
        /// </summary>
        private BoolConfirmedSettings _euRoamingConfirmed;
        /// <summary>
        ///. Информация про ON/OFF ЕС-роуминг.
        /// </summary>
        public virtual BoolConfirmedSettings EURoamingConfirmed
            {
            // First read creates a default BoolConfirmedSettings inside the lock.
            get { lock (syncObj) if (_euRoamingConfirmed == null) _euRoamingConfirmed = new BoolConfirmedSettings(); return _euRoamingConfirmed; }
            set
                {
                // A null value is stored as a new BoolConfirmedSettings, so the property stays
                // non-null.
                if (value != null)
                    _euRoamingConfirmed = value;
                else
                    _euRoamingConfirmed = new BoolConfirmedSettings();
                }
            }


        /// <summary>
        /// Backing field for the confirmed parking-place check setting.
        /// </summary>
        private BoolConfirmedSettings _standPlaceCheckConfirmed;
        /// <summary>
        /// Информация о состоянии проверки места стоянки.
        /// </summary>
        public virtual BoolConfirmedSettings StandPlaceCheckConfirmed
            {
            // Lazily creates the default instance under the lock.
            get { lock (syncObj) if (_standPlaceCheckConfirmed == null) _standPlaceCheckConfirmed = new BoolConfirmedSettings(); return _standPlaceCheckConfirmed; }
            // Null is replaced by a fresh BoolConfirmedSettings.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _standPlaceCheckConfirmed = value;
                    else
                        _standPlaceCheckConfirmed = new BoolConfirmedSettings();
                    }
                }
            }


        /// <summary>
        /// Backing field for the CAN telemetry fields, kept separate from the CAN bus data in the
        /// CAN property.
        /// </summary>
        private CANTelemetricInfo _canTelemetricData;
        /// <summary>
        /// Информация о о полях CAN-телеметрии автомобиля.
        /// </summary>
        public virtual CANTelemetricInfo CANTelemetricData
            {
            // Creates a default CANTelemetricInfo under the lock when first read.
            get { lock (syncObj) if (_canTelemetricData == null) _canTelemetricData = new CANTelemetricInfo(); return _canTelemetricData; }
            // A null assignment installs a new CANTelemetricInfo.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _canTelemetricData = value;
                    else
                        _canTelemetricData = new CANTelemetricInfo();
                    }
                }
            }




        /// <summary>
        /// Backing field for the FMS_3DRecord card data of the AWB_EP protocol.
        /// </summary>
        private FMS3DRecordInfo _fms3DRecordData;
        /// <summary>
        /// Данные о карточке FMS_3DRecord для протокола AWB_EP (AWB_PE).
        /// </summary>
        public virtual FMS3DRecordInfo FMS3DRecordData
            {
            // First read creates a default FMS3DRecordInfo inside the lock.
            get { lock (syncObj) if (_fms3DRecordData == null) _fms3DRecordData = new FMS3DRecordInfo(); return _fms3DRecordData; }
            // Null becomes a fresh FMS3DRecordInfo rather than being stored.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _fms3DRecordData = value;
                    else
                        _fms3DRecordData = new FMS3DRecordInfo();
                    }
                }
            }




        /// <summary>
        /// Time of the last address-redistribution message; as a DateTime it holds
        /// DateTime.MinValue until first set, which marks that no such message has been recorded.
        /// </summary>
        private DateTime _reportAwbProtocolRedistributionLastMsgTimeUTC;
        /// <summary>
        /// Информация про время приёма последнего сообщения о перераспределении адресов по протоколу AWB_EP (AWB_PE)
        /// </summary>
        public virtual DateTime ReportAwbProtocolRedistributionLastMsgTimeUTC
            {
            // Reads and writes of this value type go through the lock, so a reader sees a complete
            // value set by another thread.
            get { lock (syncObj) return _reportAwbProtocolRedistributionLastMsgTimeUTC; }
            set { lock (syncObj) _reportAwbProtocolRedistributionLastMsgTimeUTC = value; }
            }


        /// <summary>
        /// Offset of the start address of the last transferred message; starts at 0.
        /// </summary>
        private long _reportAwbProtocolRedistributionLastMsgBeginAddress;
        /// <summary>
        /// Информация про смещение начального адреса последнего сообщения, перенесённого по протоколу AWB_EP (AWB_PE).
        /// </summary>
        public virtual long ReportAwbProtocolRedistributionLastMsgBeginAddress
            {
            // Locked access, matching the time stamp above, though each property takes the lock on
            // its own, so the pair is not updated as one step.
            get { lock (syncObj) return _reportAwbProtocolRedistributionLastMsgBeginAddress; }
            set { lock (syncObj) _reportAwbProtocolRedistributionLastMsgBeginAddress = value; }
            }


        /// <summary>
        /// Flag that the long-standing message has already been sent; false by default.
        /// </summary>
        private bool _garvovanStandingAlreadyReported;
        /// <summary>
        /// Признак недавно проведённого сообщения про затянувшуюся стоянку
        /// </summary>
        public virtual bool GarvovanStandingAlreadyReported
            {
            // Plain locked get and set; nothing here clears the flag, so whatever code sets it
            // must also reset it.
            get { lock (syncObj) return _garvovanStandingAlreadyReported; }
            set { lock (syncObj) _garvovanStandingAlreadyReported = value; }
            }





        /// <summary>
        /// Separate already-reported flag for the LongStandingWithRouteCheckToOldPCO function,
        /// independent of GarvovanStandingAlreadyReported.
        /// </summary>
        private bool _longStandingWithRouteCheckToOldPCOalreadyReported;
        /// <summary>
        /// Признак недавно проведённого сообщения про затянувшуюся стоянку для функции LongStandingWithRouteCheckToOldPCO
        /// </summary>
        public virtual bool LongStandingWithRouteCheckToOldPCOalreadyReported
            {
            // Locked read and write of the flag; false until set.
            get { lock (syncObj) return _longStandingWithRouteCheckToOldPCOalreadyReported; }
            set { lock (syncObj) _longStandingWithRouteCheckToOldPCOalreadyReported = value; }
            }

        /// <summary>
        /// Start time of the current LongStandingWithRouteCheckToOldPCO run; null means no run is
        /// in progress.
        /// </summary>
        private DateTime? _longStandingWithRouteCheckToOldPCOstartTimeUTC;
        /// <summary>
        /// Время начала текущей продолжающейся  функции LongStandingWithRouteCheckToOldPCO
        /// </summary>
        public virtual DateTime? LongStandingWithRouteCheckToOldPCOstartTimeUTC
            {
            // Locked access to the nullable start time; assigning null ends the tracked run.
            get { lock (syncObj) return _longStandingWithRouteCheckToOldPCOstartTimeUTC; }
            set { lock (syncObj) _longStandingWithRouteCheckToOldPCOstartTimeUTC = value; }
            }

        /// <summary>
        /// Time of the last short speed-limit excess for the same function; null when none has been
        /// recorded.
        /// </summary>
        private DateTime? _longStandingWithRouteCheckToOldPCOshortTermSpeedLimitExceededTimeUTC;
        /// <summary>
        /// Время последней кратковременной превышения скорости (менее 1 мин) для функции LongStandingWithRouteCheckToOldPCO
        /// </summary>
        public virtual DateTime? LongStandingWithRouteCheckToOldPCOshortTermSpeedLimitExceededTimeUTC
            {
            // Locked access; the value is stored as given, with no check against the start time
            // above.
            get { lock (syncObj) return _longStandingWithRouteCheckToOldPCOshortTermSpeedLimitExceededTimeUTC; }
            set { lock (syncObj) _longStandingWithRouteCheckToOldPCOshortTermSpeedLimitExceededTimeUTC = value; }
            }





        /// <summary>
        /// Backing field for the long GPS-signal loss state.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _longGPSfailure;
        /// <summary>
        /// Информация о продолжительном отсутствии сигнала от GPS.
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue LongGPSfailure
            {
            // Lazily creates a default UniversalDeviceOptionalBoolValue under the lock.
            get { lock (syncObj) if (_longGPSfailure == null) _longGPSfailure = new UniversalDeviceOptionalBoolValue(); return _longGPSfailure; }
            // Null resets to a new optional value instead of storing null.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _longGPSfailure = value;
                    else
                        _longGPSfailure = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }


        /// <summary>
        /// Backing field for the external supply voltage, in millivolts.
        /// </summary>
        private UniversalDeviceOptionalInt32Value _externalPowerVoltageMV;
        /// <summary>
        /// Информация о состоянии сигнала про внешнее напряжение V внешнего питания (mV)
        /// </summary>
        public virtual UniversalDeviceOptionalInt32Value ExternalPowerVoltageMV
            {
            // First read creates a default UniversalDeviceOptionalInt32Value under the lock.
            get { lock (syncObj) if (_externalPowerVoltageMV == null) _externalPowerVoltageMV = new UniversalDeviceOptionalInt32Value(); return _externalPowerVoltageMV; }
            // A null assignment installs a fresh optional Int32 value.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _externalPowerVoltageMV = value;
                    else
                        _externalPowerVoltageMV = new UniversalDeviceOptionalInt32Value();
                    }
                }
            }




        /// <summary>
        /// Backing field for the backup supply voltage, also in millivolts, held separately from
        /// the external voltage.
        /// </summary>
        private UniversalDeviceOptionalInt32Value _backupPowerVoltageMV;
        /// <summary>
        /// Информация о состоянии сигнала про внешнее напряжение V резервного питания (mV)
        /// </summary>
        public virtual UniversalDeviceOptionalInt32Value BackupPowerVoltageMV
            {
            // Lazily creates its own optional Int32 value under the lock.
            get { lock (syncObj) if (_backupPowerVoltageMV == null) _backupPowerVoltageMV = new UniversalDeviceOptionalInt32Value(); return _backupPowerVoltageMV; }
            // Null becomes a new default UniversalDeviceOptionalInt32Value.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _backupPowerVoltageMV = value;
                    else
                        _backupPowerVoltageMV = new UniversalDeviceOptionalInt32Value();
                    }
                }
            }





        /// <summary>
        /// Backing field for CardReaderIsBlocked; the field and property names differ, so both must
        /// be searched when tracing uses.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _cardReaderBlockState;
        /// <summary>
        /// Информация о блокировке работоспособности идентификатора водителя.
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue CardReaderIsBlocked
            {
            // Creates a default optional bool under the lock on first read.
            get { lock (syncObj) if (_cardReaderBlockState == null) _cardReaderBlockState = new UniversalDeviceOptionalBoolValue(); return _cardReaderBlockState; }
            // Null is replaced by a new UniversalDeviceOptionalBoolValue.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _cardReaderBlockState = value;
                    else
                        _cardReaderBlockState = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }


        /// <summary>
        /// Backing field for the IN2 scan-blocking state; IN2 to IN8 each have their own field and
        /// instance.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _in2isBlocked;
        /// <summary>
        /// Информация о состоянии блокировки сканирования входа IN2
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue IN2isBlocked
            {
            // Lazily creates a separate optional bool for IN2 under the lock.
            get { lock (syncObj) if (_in2isBlocked == null) _in2isBlocked = new UniversalDeviceOptionalBoolValue(); return _in2isBlocked; }
            // Null resets the IN2 state to a fresh default value.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _in2isBlocked = value;
                    else
                        _in2isBlocked = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }


        /// <summary>
        /// Backing field for the IN3 scan-blocking state.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _in3isBlocked;
        /// <summary>
        /// Информация о состоянии блокировки сканирования входа IN3
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue IN3isBlocked
            {
            // First read creates the IN3 default under the lock.
            get { lock (syncObj) if (_in3isBlocked == null) _in3isBlocked = new UniversalDeviceOptionalBoolValue(); return _in3isBlocked; }
            // A null assignment installs a new optional bool for IN3.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _in3isBlocked = value;
                    else
                        _in3isBlocked = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }

        /// <summary>
        /// Backing field for the IN4 scan-blocking state.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _in4isBlocked;
        /// <summary>
        /// Информация о состоянии блокировки сканирования входа IN4
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue IN4isBlocked
            {
            // Lazily creates the IN4 default instance under the lock.
            get { lock (syncObj) if (_in4isBlocked == null) _in4isBlocked = new UniversalDeviceOptionalBoolValue(); return _in4isBlocked; }
            // Null becomes a fresh optional bool for IN4.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _in4isBlocked = value;
                    else
                        _in4isBlocked = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }

        /// <summary>
        /// Backing field for the IN5 scan-blocking state.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _in5isBlocked;
        /// <summary>
        /// Информация о состоянии блокировки сканирования входа IN5
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue IN5isBlocked
            {
            // Creates the IN5 default under the lock when first read.
            get { lock (syncObj) if (_in5isBlocked == null) _in5isBlocked = new UniversalDeviceOptionalBoolValue(); return _in5isBlocked; }
            // A null value is replaced by a new optional bool for IN5.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _in5isBlocked = value;
                    else
                        _in5isBlocked = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }

        /// <summary>
        /// Backing field for the IN6 scan-blocking state.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _in6isBlocked;
        /// <summary>
        /// Информация о состоянии блокировки сканирования входа IN6
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue IN6isBlocked
            {
            // Lazily creates the IN6 default instance under the lock.
            get { lock (syncObj) if (_in6isBlocked == null) _in6isBlocked = new UniversalDeviceOptionalBoolValue(); return _in6isBlocked; }
            // Null resets IN6 to a fresh default value.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _in6isBlocked = value;
                    else
                        _in6isBlocked = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }

        /// <summary>
        /// Backing field for the IN7 scan-blocking state.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _in7isBlocked;
        /// <summary>
        /// Информация о состоянии блокировки сканирования входа IN7
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue IN7isBlocked
            {
            // First read creates the IN7 default under the lock.
            get { lock (syncObj) if (_in7isBlocked == null) _in7isBlocked = new UniversalDeviceOptionalBoolValue(); return _in7isBlocked; }
            // A null assignment installs a new optional bool for IN7.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _in7isBlocked = value;
                    else
                        _in7isBlocked = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }

        /// <summary>
        /// Backing field for the IN8 scan-blocking state.
        /// </summary>
        private UniversalDeviceOptionalBoolValue _in8isBlocked;
        /// <summary>
        /// Информация о состоянии блокировки сканирования входа IN8
        /// </summary>
        public virtual UniversalDeviceOptionalBoolValue IN8isBlocked
            {
            // Lazily creates the IN8 default instance under the lock.
            get { lock (syncObj) if (_in8isBlocked == null) _in8isBlocked = new UniversalDeviceOptionalBoolValue(); return _in8isBlocked; }
            // Null becomes a fresh optional bool for IN8.
            set
                {
                lock (syncObj)
                    {
                    if (value != null)
                        _in8isBlocked = value;
                    else
                        _in8isBlocked = new UniversalDeviceOptionalBoolValue();
                    }
                }
            }




        /// <summary>
        /// Time of the connection error; unlike the reference properties, null is stored as is,
        /// because here null means no error.
        /// </summary>
        private DateTime? _connectionFaultTime;
        /// <summary>
        /// Время ошибки соединения. NULL – ошибки нет.
        /// </summary>
        public virtual DateTime? ConnectionFaultTime
            {
            // Locked read of the nullable error time.
            get { lock (syncObj) return _connectionFaultTime; }
            // Any value, including null, is stored; assigning null clears the error.
            set
                {
                lock (syncObj) _connectionFaultTime = value;
                }
            }


        /// <summary>
        /// Flag that an operator has already handled the connection error; false by default.
        /// </summary>
        private bool _connectionFaultAlreadyProcessedByoperator;
        /// <summary>
        /// Признак того, что ошибка соединения уже обработана оператором.
        /// </summary>
        public virtual bool ConnectionFaultAlreadyProcessedByoperator
            {
            // Locked read of the flag.
            get { lock (syncObj) return _connectionFaultAlreadyProcessedByoperator; }
            // The flag is stored as given and is not reset when ConnectionFaultTime changes, so
            // code that clears the error must clear this too.
            set
                {
                lock (syncObj) _connectionFaultAlreadyProcessedByoperator = value;
                }
            }



        /// <summary>
        /// Each status override hands this object to a static helper and computes the answer on
        /// every read; nothing is cached here.
        /// </summary>
        public override bool IsIgnitionOn
            {
            // The helper reads this instance, so the result follows the state set through the
            // properties above.
            get { return ILevelWatchedDeviceStateUtils.IsIgnitionOn(this); }
            }


        /// <summary>
        /// Alarm state, computed on each read by the matching helper.
        /// </summary>
        public override bool IsAlarm
            {
            get { return ILevelWatchedDeviceStateUtils.IsAlarm(this); }
            }

        /// <summary>
        /// Computed by ILevelWatchedDeviceStateUtils.IsShady from this instance.
        /// </summary>
        public override bool IsShady
            {
            get { return ILevelWatchedDeviceStateUtils.IsShady(this); }
            }

        /// <summary>
        /// Computed on each read by the IsAck helper.
        /// </summary>
        public override bool IsAck
            {
            get { return ILevelWatchedDeviceStateUtils.IsAck(this); }
            }

        /// <summary>
        /// IsNoAck has its own helper, so it is not simply the inverse of IsAck here.
        /// </summary>
        public override bool IsNoAck
            {
            get { return ILevelWatchedDeviceStateUtils.IsNoAck(this); }
            }


        #endregion

        /// <summary>
        /// Backing field for requests that ended by timeout; created in the constructor, not on
        /// first read.
        /// </summary>
        LevelWatchedDeviceTimeoutedRequests _timeoutedRequests;

        /// <summary>
        /// Запросы к устройству, завершившиеся по таймауту
        /// </summary>
        public virtual LevelWatchedDeviceTimeoutedRequests TimeoutedRequests
            {
            // Returns the field without lazy creation, so the constructor's instance, or the last
            // one assigned, is what callers get.
            get { lock (syncObj) return _timeoutedRequests; }
            // A null assignment installs a new empty LevelWatchedDeviceTimeoutedRequests, which
            // keeps the property non-null after construction.
            set { lock (syncObj) if (value != null) _timeoutedRequests = value; else _timeoutedRequests = new LevelWatchedDeviceTimeoutedRequests(); }
            }



        }
    }
