using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.CommSIL;
using System;
using System.Linq;
using System.Text;
namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Each property takes syncObj separately, so a single read or write is atomic. Reading several
    /// properties in a row is not a consistent snapshot, because another thread may update some of
    /// them in between. To get a coherent set of values, a caller has to hold syncObj itself across
    /// the reads.
    /// </summary>
    public class SXMWatchedDeviceState : WatchedDeviceState, ISXMWatchedDeviceState
    {
        #region constructors
        /// <summary>
        /// The device type is fixed by the base constructor call and cannot be chosen by the
        /// caller.
        /// </summary>
        public SXMWatchedDeviceState()
            : base(WatchedDeviceType.SXMxx)
        {
            // Created once here and exposed through a getter with no setter, so TimeoutedRequests
            // stays non-null for the life of the object unless the field is reassigned inside this
            // class.
            this._timeoutedRequests = new SXMWatchedDeviceTimeoutedRequests();
        }
        #endregion constructors

        public override string SearchKeywords
        {
            get
            {
                // The 100 is only an initial capacity. Longer keyword text grows the builder and
                // is not truncated.
                StringBuilder sb = new StringBuilder(100);
                sb.Append(base.SearchKeywords);
                // PlaceName returns an empty string in place of null, so in practice only the
                // length test decides whether anything is appended.
                if (this.PlaceName != null && this.PlaceName.Length > 0)
                {
                    // The place name goes after the base keywords and is followed by a space
                    // separator. An empty name adds nothing, not even the space.
                    sb.Append(this.PlaceName);
                    sb.Append(" ");
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Zemepisna sirka v sekundach*1000.
        /// </summary>
        public virtual System.Nullable<int> LatitudeMs
        {
            get
            {
                // The value is in thousandths of an arc second. 50 degrees is 180000 seconds,
                // stored as 180000000. The full ±90 degree range, ±324000000, fits easily in int.
                lock (this.syncObj)
                {
                    return this._latitudeMs;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._latitudeMs = value;
                }
            }
        }
        /// <summary>
        /// Zemepisna sirka v sekundach*1000.
        /// </summary>
        private System.Nullable<int> _latitudeMs;

        /// <summary>
        /// Zemepisna delka v sekundach*1000.
        /// </summary>
        public virtual System.Nullable<int> LongitudeMs
        {
            get
            {
                // The unit matches LatitudeMs. 180 degrees is 648000 seconds, stored as 648000000,
                // which is below int.MaxValue (2147483647), so the whole ±180 degree range fits.
                lock (this.syncObj)
                {
                    return this._longitudeMs;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._longitudeMs = value;
                }
            }
        }
        /// <summary>
        /// Zemepisna delka v sekundach*1000.
        /// </summary>
        private System.Nullable<int> _longitudeMs;

        /// <summary>
        /// Vyska v metrech.
        /// </summary>
        public virtual System.Nullable<int> HeightM
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._heightM;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._heightM = value;
                }
            }
        }
        /// <summary>
        /// Vyska v metrech.
        /// </summary>
        private System.Nullable<int> _heightM;

        /// <summary>
        /// Rychlost v km/h.
        /// </summary>
        public virtual System.Nullable<short> SpeedKmPerH
        {
            get
            {
                lock (this.syncObj)
                {
                    // The type is short, so any speed value must lie within -32768..32767 km/h.
                    // The setter does no range check.
                    return this._speedKmPerH;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._speedKmPerH = value;
                }
            }
        }
        /// <summary>
        /// Rychlost v km/h.
        /// </summary>
        private System.Nullable<short> _speedKmPerH;

        /// <summary>
        /// 0-360 textovy tvar, 0-43 N, 45-5 NE, 55-75 E ,85-105 SE ,115-135 S ,145-165 SW, 175-185 W, 195-215 NW.
        /// </summary>
        public virtual System.Nullable<short> Azimuth
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._azimuth;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    // Null is kept as null, so "no heading known" stays distinct from a heading of
                    // 0.
                    if (value.HasValue)
                    {
                        // The range is inclusive at both ends, so 0 and 360 are both stored as
                        // given.
                        if ((value.Value >= 0) && (value.Value <= 360))
                        {
                            this._azimuth = value;
                        }
                        else
                        {
                            // Any out-of-range value, such as -5 or 400, is stored as 0 rather
                            // than null or a wrapped angle. After storing, it cannot be told apart
                            // from a real heading of 0.
                            this._azimuth = new Nullable<short>(0);
                        }
                    }
                    else
                    {
                        this._azimuth = value;
                    }
                }
            }
        }
        /// <summary>
        /// 0-360 textovy tvar, 0-43 N, 45-5 NE, 55-75 E ,85-105 SE ,115-135 S ,145-165 SW, 175-185 W, 195-215 NW.
        /// </summary>
        private System.Nullable<short> _azimuth;

        /// <summary>
        /// Cas ve funkci zakladnich dat.
        /// </summary>
        public virtual System.Nullable<System.DateTime> GPSTime
        {
            get
            {
                lock (this.syncObj)
                {
                    // The value is nullable; null means no time has been set, and the value is
                    // returned as given with no kind conversion.
                    return this._gpsTime;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._gpsTime = value;
                }
            }
        }
        /// <summary>
        /// Cas ve funkci zakladnich dat.
        /// </summary>
        private System.Nullable<System.DateTime> _gpsTime;

       
        /// <summary>
        /// aktivni vstupni signal IN1.
        /// </summary>
        public virtual bool In1Active
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in1Active;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in1Active = value;
                }
            }
        }
        /// <summary>
        /// aktivni vstupni signal IN1.
        /// </summary>
        private bool _in1Active;

        /// <summary>
        /// aktivni vstupni signal IN2.
        /// </summary>
        public virtual bool In2Active
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in2Active;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in2Active = value;
                }
            }
        }
        /// <summary>
        /// aktivni vstupni signal IN2.
        /// </summary>
        private bool _in2Active;

        /// <summary>
        /// aktivni vstupni signal IN3.
        /// </summary>
        public virtual bool In3Active
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in3Active;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in3Active = value;
                }
            }
        }
        /// <summary>
        /// aktivni vstupni signal IN3.
        /// </summary>
        private bool _in3Active;

        /// <summary>
        /// aktivni vstupni signal IN4
        /// </summary>
        public virtual bool In4Active
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in4Active;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in4Active = value;
                }
            }
        }
        /// <summary>
        /// aktivni vstupni signal IN4
        /// </summary>
        private bool _in4Active;

        /// <summary>
        /// aktivni vstupni signal IN5.
        /// </summary>
        public virtual bool In5Active
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in5Active;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in5Active = value;
                }
            }
        }

        /// <summary>
        /// aktivni vstupni signal IN5.
        /// </summary>
        private bool _in5Active;

        /// <summary>
        /// aktivni vstupni signal IN6.
        /// </summary>
        public virtual bool In6Active
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in6Active;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in6Active = value;
                }
            }
        }
        /// <summary>
        /// aktivni vstupni signal IN6.
        /// </summary>
        private bool _in6Active;

        /// <summary>
        /// aktivni vstupni signal IN7.
        /// </summary>
        public virtual bool In7Active
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in7Active;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in7Active = value;
                }
            }
        }
        /// <summary>
        /// aktivni vstupni signal IN7.
        /// </summary>
        private bool _in7Active;

      

        /// <summary>
        /// aktivni vstupni signal IN8.
        /// </summary>
        public virtual bool In8Active
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in8Active;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in8Active = value;
                }
            }
        }
        /// <summary>
        /// aktivni vstupni signal IN8.
        /// </summary>
        private bool _in8Active;

        /// <summary>
        /// bit in1_isAlarm indikujici zda je vstup v alarmovem stavu.
        /// </summary>
        public virtual bool In1IsAlarm
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in1IsAlarm;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in1IsAlarm = value;
                }
            }
        }
        /// <summary>
        /// bit in1_isAlarm indikujici zda je vstup v alarmovem stavu.
        /// </summary>
        private bool _in1IsAlarm;

        /// <summary>
        /// bit in2_isAlarm indikujici zda je vstup IN2 v alarmovem stavu.
        /// </summary>
        public virtual bool In2IsAlarm
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in2IsAlarm;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in2IsAlarm = value;
                }
            }
        }
        /// <summary>
        /// bit in2_isAlarm indikujici zda je vstup IN2 v alarmovem stavu.
        /// </summary>
        private bool _in2IsAlarm;

        /// <summary>
        /// bit in3_isAlarm indikujici zda je vstup IN3 v alarmovem stavu.
        /// </summary>
        public virtual bool In3IsAlarm
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in3IsAlarm;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in3IsAlarm = value;
                }
            }
        }
        /// <summary>
        /// bit in3_isAlarm indikujici zda je vstup IN3 v alarmovem stavu.
        /// </summary>
        private bool _in3IsAlarm;

        /// <summary>
        /// bit in4_isAlarm indikujici zda je vstup IN4 v alarmovem stavu.
        /// </summary>
        public virtual bool In4IsAlarm
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in4IsAlarm;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in4IsAlarm = value;
                }
            }
        }
        /// <summary>
        /// bit in4_isAlarm indikujici zda je vstup IN4 v alarmovem stavu.
        /// </summary>
        private bool _in4IsAlarm;

        /// <summary>
        /// bit in5_isAlarm indikujici zda je vstup IN5 v alarmovem stavu.
        /// </summary>
        public virtual bool In5IsAlarm
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in5IsAlarm;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in5IsAlarm = value;
                }
            }
        }

        /// <summary>
        /// bit in5_isAlarm indikujici zda je vstup IN5 v alarmovem stavu.
        /// </summary>
        private bool _in5IsAlarm;

        /// <summary>
        /// bit in6_isAlarm indikujici zda je vstup IN6 v alarmovem stavu.
        /// </summary>
        public virtual bool In6IsAlarm
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in6IsAlarm;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in6IsAlarm = value;
                }
            }
        }
        /// <summary>
        /// bit in6_isAlarm indikujici zda je vstup IN6 v alarmovem stavu.
        /// </summary>
        private bool _in6IsAlarm;

        /// <summary>
        /// bit in7_isAlarm indikujici zda je vstup IN7 v alarmovem stavu.
        /// </summary>
        public virtual bool In7IsAlarm
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in7IsAlarm;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in7IsAlarm = value;
                }
            }
        }
        /// <summary>
        /// bit in7_isAlarm indikujici zda je vstup IN7 v alarmovem stavu.
        /// </summary>
        private bool _in7IsAlarm;

        /// <summary>
        /// bit in8_isAlarm indikujici zda je vstup IN8 v alarmovem stavu.
        /// </summary>
        public virtual bool In8IsAlarm
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._in8IsAlarm;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._in8IsAlarm = value;
                }
            }
        }
        /// <summary>
        /// bit in8_isAlarm indikujici zda je vstup IN8 v alarmovem stavu.
        /// </summary>
        private bool _in8IsAlarm;
      

        #region not direct status data properties
        /// <summary>
        /// Prostredi hlaseni pro chovani OT hlaseni pri chybe parsovani hlaseni.
        /// </summary>
        public virtual Ixrazo.Utils.CommSIL.CommunicationMedium Medium
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._medium;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._medium = value;
                }
            }
        }
        /// <summary>
        /// Prostredi hlaseni pro chovani OT hlaseni pri chybe parsovani hlaseni.
        /// </summary>
        private Ixrazo.Utils.CommSIL.CommunicationMedium _medium;

        /// <summary>
        /// Verze implementace SXM2x modemu. Je zjistena v prubehu prihlasovani.
        /// </summary>
        public virtual Ixrazo.Control.InterfaceSIL.SXMModemVersion ModemVersion
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._modemVersion;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._modemVersion = value;
                }
            }
        }
        /// <summary>
        /// Verze implementace SXM2x modemu. Je zjistena v prubehu prihlasovani.
        /// </summary>
        private Ixrazo.Control.InterfaceSIL.SXMModemVersion _modemVersion;


        /// <summary>
        /// Index hlaseni v intervalu 0..32767.
        /// </summary>
        public virtual short MsgIndex
        {
            get
            {
                // The documented range 0..32767 is the non-negative half of short. The setter does
                // not enforce it, so negative values are stored as given.
                lock (this.syncObj)
                {
                    return this._msgIndex;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._msgIndex = value;
                }
            }
        }
        /// <summary>
        /// Index hlaseni v intervalu 0..32767.
        /// </summary>
        private short _msgIndex;

        /// <summary>
        /// Typ hlaseni.
        /// </summary>
        public virtual SXMMsgType MsgType
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._msgType;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._msgType = value;
                }
            }
        }
        /// <summary>
        /// Typ hlaseni.
        /// </summary>
        private SXMMsgType _msgType;

      

        /// <summary>
        /// Perioda zasilani alarmovych hlaseni v sekundach.
        /// </summary>
        public virtual short AlarMsgPeriodSec
        {
            get
            {
                // The value is in seconds and limited by short to at most 32767, about 9.1 hours.
                // No range check is made.
                lock (this.syncObj)
                {
                    return this._alarMsgPeriodSec;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._alarMsgPeriodSec = value;
                }
            }
        }
        /// <summary>
        /// Perioda zasilani alarmovych hlaseni v sekundach.
        /// </summary>
        private short _alarMsgPeriodSec;

        /// <summary>
        /// AutoMsgPeriod - Perioda zasilani periodickych pozicnich hlaseni v minutach.
        /// </summary>
        public virtual short AutoMsgPeriodMin
        {
            get
            {
                // The value is in minutes, unlike AlarMsgPeriodSec which uses seconds. The short
                // type caps it at 32767 minutes, about 22.7 days.
                lock (this.syncObj)
                {
                    return this._autoMsgPeriodMin;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._autoMsgPeriodMin = value;
                }
            }
        }
        /// <summary>
        /// AutoMsgPeriod - Perioda zasilani periodickych pozicnich hlaseni v minutach.
        /// </summary>
        private short _autoMsgPeriodMin;
     

        /// <summary>
        /// 0..bit 13.
        /// </summary>
        public virtual bool OperCFG_PowerDown
        {
            get
            {
                lock (this.syncObj)
                {
                    // Each OperCFG_ property holds one decoded configuration bit, and the summary
                    // names its bit position. The bits are decoded elsewhere; this class only
                    // stores the resulting flags.
                    return this._operCFG_PowerDown;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._operCFG_PowerDown = value;
                }
            }
        }
        /// <summary>
        /// 0..bit 13.
        /// </summary>
        private bool _operCFG_PowerDown;

        /// <summary>
        /// 0..bit 12.
        /// </summary>
        public virtual bool OperCFG_ShowAllMessages
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._operCFG_ShowAllMessages;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._operCFG_ShowAllMessages = value;
                }
            }
        }
        /// <summary>
        /// 0..bit 12.
        /// </summary>
        private bool _operCFG_ShowAllMessages;

        /// <summary>
        /// 0..bit 4.
        /// </summary>
        public virtual bool OperCFG_PowerPeriodic_4_16_OnOff
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._operCFG_PowerPeriodic_4_16_OnOff;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._operCFG_PowerPeriodic_4_16_OnOff = value;
                }
            }
        }
        /// <summary>
        /// 0..bit 4.
        /// </summary>
        private bool _operCFG_PowerPeriodic_4_16_OnOff;
 
        /// <summary>
        /// 0..bit 2.
        /// </summary>
        public virtual bool OperCFG_CheckBordersActive
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._operCFG_CheckBordersActive;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._operCFG_CheckBordersActive = value;
                }
            }
        }
        /// <summary>
        /// 0..bit 2.
        /// </summary>
        private bool _operCFG_CheckBordersActive;

        /// <summary>
        /// 0..bit 1.
        /// </summary>
        public virtual bool OperCFG_OutOfBordersAsAlarm
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._operCFG_OutOfBordersAsAlarm;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._operCFG_OutOfBordersAsAlarm = value;
                }
            }
        }
        /// <summary>
        /// 0..bit 1.
        /// </summary>
        private bool _operCFG_OutOfBordersAsAlarm;

        /// <summary>
        /// 0.. bit 16.
        /// </summary>
        public virtual bool OperCFG_CumulatedPeriodicMessages
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._operCFG_CumulatedPeriodicMessages;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._operCFG_CumulatedPeriodicMessages = value;
                }
            }
        }
        /// <summary>
        /// 0.. bit 16.
        /// </summary>
        private bool _operCFG_CumulatedPeriodicMessages;

        /// <summary>
        /// Send Periodic Messages to Internet.
        /// </summary>
        public virtual bool OperCFG_SXM2x_SEndPeriodicMessagesToInternet
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._operCFG_SXM2x_SEndPeriodicMessagesToInternet;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._operCFG_SXM2x_SEndPeriodicMessagesToInternet = value;
                }
            }
        }
        /// <summary>
        /// Send Periodic Messages to Internet.
        /// </summary>
        private bool _operCFG_SXM2x_SEndPeriodicMessagesToInternet;

        /// <summary>
        /// Send Auto Message Only On Run.
        /// </summary>
        public virtual bool OperCFG_SendAutoMessageOnlyOnRun
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._operCFG_SendAutoMessageOnlyOnRun;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._operCFG_SendAutoMessageOnlyOnRun = value;
                }
            }
        }
        /// <summary>
        /// Send Auto Message Only On Run.
        /// </summary>
        private bool _operCFG_SendAutoMessageOnlyOnRun;

        /// <summary>
        /// Origin Message Time
        /// </summary>
        public virtual DateTime OriginationTime
        {
            get
            {
                lock (this.syncObj)
                {
                    // This is a plain DateTime, not nullable, so before the first assignment it
                    // reads as default(DateTime).
                    return this._originationTime;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._originationTime = value;
                }
            }
        }
        /// <summary>
        /// Origin Message Time
        /// </summary>
        private DateTime _originationTime;

        /// <summary>
        /// Zda je nastaven vystup1.
        /// </summary>
        public virtual bool Outputs_Out1On
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._outputs_Out1On;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._outputs_Out1On = value;
                }
            }
        }
        /// <summary>
        /// Zda je nastaven vystup1.
        /// </summary>
        private bool _outputs_Out1On;

        /// <summary>
        /// Zda je vystup 1 stale nastaven pokud je povoleno nastavovani vystupu.
        /// </summary>
        public virtual bool Outputs_Out1AlwaysOn
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._outputs_Out1AlwaysOn;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._outputs_Out1AlwaysOn = value;
                }
            }
        }
        /// <summary>
        /// Zda je vystup 1 stale nastaven pokud je povoleno nastavovani vystupu.
        /// </summary>
        private bool _outputs_Out1AlwaysOn;

        /// <summary>
        /// Zda je nastaven vystup2.
        /// </summary>
        public virtual bool Outputs_Out2On
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._outputs_Out2On;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._outputs_Out2On = value;
                }
            }
        }
        /// <summary>
        /// Zda je nastaven vystup2.
        /// </summary>
        private bool _outputs_Out2On;

        /// <summary>
        /// Zda je vystup 2 stale nastaven pokud je povoleno nastavovani vystupu.
        /// </summary>
        public virtual bool Outputs_Out2AlwaysOn
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._outputs_Out2AlwaysOn;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._outputs_Out2AlwaysOn = value;
                }
            }
        }
        /// <summary>
        /// Zda je vystup 2 stale nastaven pokud je povoleno nastavovani vystupu.
        /// </summary>
        private bool _outputs_Out2AlwaysOn;

        /// <summary>
        /// Zda je nastaven vystup3.
        /// </summary>
        public virtual bool Outputs_Out3On
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._outputs_Out3On;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._outputs_Out3On = value;
                }
            }
        }

        /// <summary>
        /// Zda je nastaven vystup3.
        /// </summary>
        private bool _outputs_Out3On;

        /// <summary>
        /// Zda je vystup 3 stale nastaven pokud je povoleno nastavovani vystupu.
        /// </summary>
        public virtual bool Outputs_Out3AlwaysOn
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._outputs_Out3AlwaysOn;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._outputs_Out3AlwaysOn = value;
                }
            }
        }
        /// <summary>
        /// Zda je vystup 3 stale nastaven pokud je povoleno nastavovani vystupu.
        /// </summary>
        private bool _outputs_Out3AlwaysOn;

        /// <summary>
        /// Out of secondary geozones.
        /// </summary>
        public virtual BorderCheckState OutOfSecondaryBorders
        {
            get
            {
                lock (this.syncObj)
                {
                    // The secondary zones use a BorderCheckState value rather than a bool, like
                    // UnitState_OutOfPrimaryBorders.
                    return this._outOfSecondaryBorders;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._outOfSecondaryBorders = value;
                }
            }
        }
        /// <summary>
        /// Out of secondary geozones.
        /// </summary>
        private BorderCheckState _outOfSecondaryBorders;

        /// <summary>
        /// Speed limit exceeded.
        /// </summary>
        public virtual bool RouteCheckState_SpeedLimitExceeded
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._routeCheckState_SpeedLimitExceeded;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._routeCheckState_SpeedLimitExceeded = value;
                }
            }
        }
        /// <summary>
        /// Speed limit exceeded.
        /// </summary>
        private bool _routeCheckState_SpeedLimitExceeded;

        /// <summary>
        /// In the checkpoint.
        /// </summary>
        public virtual bool RouteCheckState_InCheckPoint
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._routeCheckState_InCheckPoint;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._routeCheckState_InCheckPoint = value;
                }
            }
        }
        /// <summary>
        /// In the checkpoint.
        /// </summary>
        private bool _routeCheckState_InCheckPoint;

        /// <summary>
        /// Checkpoints check in progress.
        /// </summary>
        public virtual bool RouteCheckState_CheckPointsCheckInProgress
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._routeCheckState_CheckPointsCheckInProgress;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._routeCheckState_CheckPointsCheckInProgress = value;
                }
            }
        }
        /// <summary>
        /// Checkpoints check in progress.
        /// </summary>
        private bool _routeCheckState_CheckPointsCheckInProgress;

        /// <summary>
        /// Route check in progress.
        /// </summary>
        public virtual bool RouteCheckState_CheckRouteInProgress
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._routeCheckState_CheckRouteInProgress;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._routeCheckState_CheckRouteInProgress = value;
                }
            }
        }
        /// <summary>
        /// Route check in progress.
        /// </summary>
        private bool _routeCheckState_CheckRouteInProgress;

        /// <summary>
        /// In checkpoint - time.
        /// </summary>
        public virtual bool RouteCheckState_InCheckPointTime
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._routeCheckState_InCheckPointTime;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._routeCheckState_InCheckPointTime = value;
                }
            }
        }
        /// <summary>
        /// In checkpoint - time.
        /// </summary>
        private bool _routeCheckState_InCheckPointTime;

        /// <summary>
        /// In checkpoint - place.
        /// </summary>
        public virtual bool RouteCheckState_InCheckPointSpace
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._routeCheckState_InCheckPointSpace;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._routeCheckState_InCheckPointSpace = value;
                }
            }
        }
        /// <summary>
        /// In checkpoint - place.
        /// </summary>
        private bool _routeCheckState_InCheckPointSpace;

  	    /// <summary>
        /// Out of route.
        /// </summary>
        public virtual bool RouteCheckState_OutOfRoute
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._routeCheckState_OutOfRoute;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._routeCheckState_OutOfRoute = value;
                }
            }
        }
        /// <summary>
        /// Out of route.
        /// </summary>
        private bool _routeCheckState_OutOfRoute;

        /// <summary>
        /// Route point number.
        /// </summary>
        public virtual byte RoutePointNumberInOut
        {
            get
            {
                lock (this.syncObj)
                {
                    // The type is byte, so route point numbers are limited to 0..255.
                    return this._routePointNumberInOut;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._routePointNumberInOut = value;
                }
            }
        }
        /// <summary>
        /// Route point number.
        /// </summary>
        private byte _routePointNumberInOut;

        /// <summary>
        /// Service Center Time Stamp.
        /// </summary>
        public virtual System.Nullable<DateTime> SCTS
        {
            get
            {
                lock (this.syncObj)
                {
                    // The value is nullable; null means no service center time stamp has been
                    // received or set.
                    return this._scts;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._scts = value;
                }
            }
        }
        /// <summary>
        /// Service center time stamp (casova znacka servisniho centra). 
        /// </summary>
        private Nullable<DateTime> _scts;

        /// <summary>
        /// Telefoni cislo. Pocet znaku muze byt mezi 0..30.
        /// </summary>
        public virtual string TlfNum
        {
            get
            {
                lock (this.syncObj)
                {
                    // The getter never hands back null. A null backing field is replaced by an
                    // empty string and stored, so this read also writes the field while holding
                    // the lock.
                    if (this._tlfNum == null)
                    {
                        this._tlfNum = String.Empty;
                    }

                    return this._tlfNum;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    if (value != null)
                    {
                        // Numbers longer than 30 characters are cut silently to their first 30
                        // rather than rejected. A 35-character value keeps characters 0 to 29.
                        if (value.Length > StringPropertiesLengthLimits.TlfNumColumnLength)
                        {
                            this._tlfNum = value.Substring(0, StringPropertiesLengthLimits.TlfNumColumnLength);
                        }
                        else
                        {
                            this._tlfNum = value;
                        }
                    }
                    else
                    {
                        // Null input is stored as an empty string, so "unset" and "cleared" read
                        // back the same.
                        this._tlfNum = String.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// Telefoni cislo. Pocet znaku muze byt mezi 0..30.
        /// </summary>
        private string _tlfNum;

        /// <summary>
        /// Mereni pozic ve funkci zakladnich dat.
        /// </summary>
        public virtual Ixrazo.Control.InterfaceSIL.SXMWatchedBorders WatchedBorders
        {
            get
            {
                lock (this.syncObj)
                {
                    // The reference is returned as it is, not copied, so callers who change the
                    // returned object do so outside this lock.
                    return this._watchedBorders;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._watchedBorders = value;
                }
            }
        }
        /// <summary>
        /// Mereni pozic ve funkci zakladnich dat.
        /// </summary>
        private Ixrazo.Control.InterfaceSIL.SXMWatchedBorders _watchedBorders;

        /// <summary>
        /// Main ACU error.
        /// </summary>
        public virtual bool UnitState_MainAcuError
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_MainAcuError;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_MainAcuError = value;
                }
            }
        }
        /// <summary>
        /// Main ACU error.
        /// </summary>
        private bool _unitState_MainAcuError;

        /// <summary>
        /// Backup ACU error.
        /// </summary>
        public virtual bool UnitState_BackupAcuError
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_BackupAcuError;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_BackupAcuError = value;
                }
            }
        }
        /// <summary>
        /// Backup ACU error.
        /// </summary>
        private bool _unitState_BackupAcuError;

        /// <summary>
        /// Out of primary borders.
        /// </summary>
        public virtual BorderCheckState UnitState_OutOfPrimaryBorders
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_OutOfPrimaryBorders;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_OutOfPrimaryBorders = value;
                }
            }
        }

        /// <summary>
        /// Out of primary borders.
        /// </summary>
        private BorderCheckState _unitState_OutOfPrimaryBorders;

        /// <summary>
        /// There is valid position.
        /// </summary>
        public virtual bool UnitState_IsPosition
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_IsPosition;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_IsPosition = value;
                }
            }
        }
        /// <summary>
        /// There is valid position.
        /// </summary>
        private bool _unitState_IsPosition;

        /// <summary>
        /// GSP access.
        /// </summary>
        public virtual bool UnitState_GSPAccess
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_GSPAccess;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_GSPAccess = value;
                }
            }
        }
        /// <summary>
        /// GSP access.
        /// </summary>
        private bool _unitState_GSPAccess;

        /// <summary>
        /// Reset.
        /// </summary>
        public virtual bool UnitState_Reset
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_Reset;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_Reset = value;
                }
            }
        }
        /// <summary>
        /// Reset.
        /// </summary>
        private bool _unitState_Reset;

        /// <summary>
        /// Display message.
        /// </summary>
        public virtual bool UnitState_DisplayMsg
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_DisplayMsg;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_DisplayMsg = value;
                }
            }
        }
        /// <summary>
        /// Display message.
        /// </summary>
        private bool _unitState_DisplayMsg;

        /// <summary>
        /// Low GSM signal.
        /// </summary>
        public virtual bool UnitState_LowGSMSignal
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_LowGSMSignal;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_LowGSMSignal = value;
                }
            }
        }
        /// <summary>
        /// Low GSM signal.
        /// </summary>
        private bool _unitState_LowGSMSignal;

        /// <summary>
        /// Registered in GSM.
        /// </summary>
        public virtual bool UnitState_RegisteredInGSM
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_RegisteredInGSM;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_RegisteredInGSM = value;
                }
            }
        }
        /// <summary>
        /// Registered in GSM.
        /// </summary>
        private bool _unitState_RegisteredInGSM;

        /// <summary>
        /// Eeprom error.
        /// </summary>
        public virtual bool UnitState_EEPROM_ERROR
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_EEPROM_ERROR;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_EEPROM_ERROR = value;
                }
            }
        }
        /// <summary>
        /// Eeprom error.
        /// </summary>
        private bool _unitState_EEPROM_ERROR;

        /// <summary>
        /// EPROM error.
        /// </summary>
        public virtual bool UnitState_EPROM_ERROR
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_EPROM_ERROR;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_EPROM_ERROR = value;
                }
            }
        }
        /// <summary>
        /// EPROM error.
        /// </summary>
        private bool _unitState_EPROM_ERROR;

        /// <summary>
        /// Alarm.
        /// </summary>
        public virtual bool UnitState_Alarm
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_Alarm;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_Alarm = value;
                }
            }
        }
        /// <summary>
        /// Alarm.
        /// </summary>
        private bool _unitState_Alarm;

        /// <summary>
        /// GPS communicate.
        /// </summary>
        public virtual bool UnitState_GPSCommunicate
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_GPSCommunicate;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_GPSCommunicate = value;
                }
            }
        }
        /// <summary>
        /// GPS communicate.
        /// </summary>
        private bool _unitState_GPSCommunicate;

        /// <summary>
        /// Secondary Server reception mode.
        /// </summary>
        public virtual bool UnitState_LogisticNumber2Valid
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_LogisticNumber2Valid;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_LogisticNumber2Valid = value;
                }
            }
        }
        /// <summary>
        /// Secondary Server reception mode.
        /// </summary>
        private bool _unitState_LogisticNumber2Valid;

        /// <summary>
        /// IP secondary.
        /// </summary>
        public virtual bool UnitState_InternetNumber2Valid
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._unitState_InternetNumber2Valid;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._unitState_InternetNumber2Valid = value;
                }
            }
        }
        /// <summary>
        /// IP secondary.
        /// </summary>
        private bool _unitState_InternetNumber2Valid;
        #endregion not direct status data properties

        #region DIP supported properties
        /// <summary>
        /// ID ridice.
        /// </summary>
        public virtual long DriverID
        {
            get
            {
                lock (this.syncObj)
                {
                    // The value defaults to 0 until it is set. The setter does no range check.
                    return this._driverID;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._driverID = value;
                }
            }
        }
        /// <summary>
        /// ID ridice.
        /// </summary>
        private long _driverID;

        /// <summary>
        /// ID naposledy prihlaseneho ridice.
        /// </summary>
        public virtual long LastLoggedInDriverID
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._lastLoggedInDriverID;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._lastLoggedInDriverID = value;
                }
            }
        }
        /// <summary>
        /// ID naposledy prihlaseneho ridice.
        /// </summary>
        private long _lastLoggedInDriverID;

        /// <summary>
        /// Misto nalezeni dle obcasniku v DIP.
        /// </summary>
        public virtual string PlaceName
        {
            get
            {
                lock (this.syncObj)
                {
                    // Unlike TlfNum, a null field is not written back here; the getter only
                    // substitutes an empty string in its return value.
                    if (this._placeName != null)
                    {
                        return this._placeName;
                    }
                    else
                    {
                        return String.Empty;
                    }
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    if (value != null)
                    {
                        // Names longer than 100 characters are cut silently to their first 100. A
                        // 120-character name keeps characters 0 to 99.
                        if (value.Length > StringPropertiesLengthLimits.PlaceNameColumnLength)
                        {
                            this._placeName = value.Substring(0, StringPropertiesLengthLimits.PlaceNameColumnLength);
                        }
                        else
                        {
                            this._placeName = value;
                        }
                    }
                    else
                    {
                        // Null is stored as an empty string, so PlaceName never reads back as
                        // null.
                        this._placeName = String.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// Misto nalezeni dle obcasniku v DIP.
        /// </summary>
        private string _placeName;

        /// <summary>
        /// Messages Timeouts and related.
        /// </summary>
        public SXMWatchedDeviceTimeoutedRequests TimeoutedRequests
        {
            get
            {
                lock (this.syncObj)
                {
                    // The lock only guards reading the reference. Work done on the returned object
                    // happens outside syncObj.
                    return this._timeoutedRequests;
                }
            }
        }
        /// <summary>
        /// Messages Timeouts and related.
        /// </summary>
        private SXMWatchedDeviceTimeoutedRequests _timeoutedRequests;

        #endregion DIP supported properties

        public override bool IsIgnitionOn 
        { 
            get 
            { 
                // These status flags are computed on each read rather than stored. They are
                // delegated to ISXMWatchedDeviceStateUtils with this instance, so there is no lock
                // here and any properties read there lock one at a time.
                return ISXMWatchedDeviceStateUtils.IsIgnitionOn(this);
            } 
        }

        public override bool IsAlarm
        {
            get 
            { 
                // This is computed on each read with no lock held here, so it may combine property
                // values taken at slightly different moments.
                return ISXMWatchedDeviceStateUtils.IsAlarm(this);
            } 
        }

        public override bool IsShady
        {
            get 
            { 
                // This is delegated in the same way as IsAlarm, with no caching, so repeated reads
                // can differ if the state is being updated at the same time.
                return ISXMWatchedDeviceStateUtils.IsShady(this);
            }  
        }

        public override bool IsAck
        {
            get 
            { 
                // This is computed fresh on each read through ISXMWatchedDeviceStateUtils. This
                // class does not store an acknowledgement flag.
                return ISXMWatchedDeviceStateUtils.IsAck(this);
            }
        }

        public override bool IsNoAck
        {
            get 
            { 
                // This is evaluated separately from IsAck and may read the state at a different
                // moment. Reading both is not guaranteed to give a consistent pair.
                return ISXMWatchedDeviceStateUtils.IsNoAck(this);
            }
        }
    }
}
