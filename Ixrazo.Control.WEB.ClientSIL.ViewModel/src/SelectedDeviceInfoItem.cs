/*
 * Holds the display state of one watched device for a device list: identity, registration and
 * description texts, whether it is enabled, SMS notification counters, the custom place naming
 * state, and per-type capabilities such as the engine counter, CAN fuel tank units and the modem
 * ID. The main constructor copies all of this once from a WatchedDevice and picks the per-type
 * values in a switch on its device type. Afterwards, other classes apart from subclasses can
 * change only the selection, grid background, modem ID, visual ID, registration number and
 * description. Every setter except DeviceID's raises PropertyChanged only when the new value
 * differs from the stored one.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using JetBrains.Annotations;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class SelectedDeviceInfoItem : NotifyPropertyChangedBase, ISelectedDeviceInfoItem
    {
        #region Attributes

        private Guid _deviceID;
        private Boolean _deviceActive;
        private WatchedDeviceType _deviceType;
        private Boolean _selected;
        private String _visualId;
        private String _regNo;
        private Int16 _modemID;
        private String _description;
        private Boolean _engineCounterEnabled;
        private CAN_FuelTankLevelUnits? _fuelTankLevelUnits;
        private String _searchKeywords;
        private Object _gridBackground;
        private Int32 _notificationSMS_MonthlyCount;
        private Int32 _notificationSMS_TotalCount;
        private String _customPlaceNamingState;

        #endregion

        #region Constructors

        /// <summary>
        /// Outside an MSTest run this constructor throws InvalidOperationException. Under MSTest it
        /// leaves every field at its default, so the three normalised text properties read as empty
        /// while CustomPlaceNamingState and SearchKeywords read as null.
        /// </summary>
        [Obsolete("POUZE PRO UCELY MOCKINGU V UNIT TESTECH")]
        public SelectedDeviceInfoItem
            (
            [NotNull] IUIDispatcher extUIDispatcher
            )
            : base(extUIDispatcher)
        {
            if (!MSTestDetector.IsRunningUnderMSTest)
            {
                throw new InvalidOperationException
                    (
                        "Can`t use this constructor in production environment"
                        );
            }
        }

        /// <summary>
        /// extWatchedDevice must not be null, as its members are read at once; extCurrentUser may
        /// be null, and then it only affects the custom place naming state.
        /// </summary>
        public SelectedDeviceInfoItem
            (
            [NotNull] IUIDispatcher extUIDispatcher,
            [NotNull] WatchedDevice extWatchedDevice,
            [CanBeNull] WebUser extCurrentUser
            )
            : base(extUIDispatcher)
        {
            DeviceID = extWatchedDevice.ID;
            VisualId = extWatchedDevice.Config.VisualId;
            RegNo = extWatchedDevice.Config.RegNo;
            Description = extWatchedDevice.Config.Description;
            // Only the Enabled use state counts as active; every other state maps to false.
            DeviceActive = extWatchedDevice.Config.UseState == DeviceUseState.Enabled;
            SearchKeywords = extWatchedDevice.SearchKeywords;
            // The counters are copied once here, and nothing in this class refreshes them later.
            NotificationSMS_MonthlyCount = extWatchedDevice.State.NotificationSMS.MonthlyCount;
            NotificationSMS_TotalCount = extWatchedDevice.State.NotificationSMS.TotalCount;

            // ziskat stav nastaveni vlastni polohy
            if (extWatchedDevice.Config.CustomPlaceNamingUserID != Guid.Empty)
            {
                if (extCurrentUser != null)
                {
                    if (extWatchedDevice.Config.CustomPlaceNamingUserID == extCurrentUser.ID)
                    {
                        CustomPlaceNamingState = Catalog.DeviceCustomPlaceNamingON;
                    }
                    else
                    {
                        CustomPlaceNamingState = Catalog.DeviceCustomPlaceNamingON_ANOTHER_USER;
                    }
                }
                else
                {
                    CustomPlaceNamingState = Catalog.DeviceCustomPlaceNamingUNDEFINED;
                }
            }
            else
            {
                CustomPlaceNamingState = Catalog.DeviceCustomPlaceNamingOFF;
            }

            // SYMBIAN
            // - engine counter 
            // - dalsi akce co je mozna jen na konkretnich zarizenich
            switch (extWatchedDevice.DeviceType)
            {
                // Each branch sets DeviceType, EngineCounterEnabled and FuelTankLevelUnits.
                // ModemID changes only where a branch assigns it; otherwise it keeps 0, the
                // default of a new item.
                case WatchedDeviceType.SXMxx:
                    DeviceType = WatchedDeviceType.SXMxx;

                    // Precondition: an SXMxx device must be an SXMWatchedDevice, as sxm is used
                    // below without a null test.
                    var sxm = extWatchedDevice as SXMWatchedDevice;
                    // The engine counter is on when any of inputs 2 to 6 is configured as one; for
                    // example, only In4 set gives true.
                    EngineCounterEnabled = sxm.SXMConfig.In2IsEngineCounter
                                           || sxm.SXMConfig.In3IsEngineCounter
                                           || sxm.SXMConfig.In4IsEngineCounter
                                           || sxm.SXMConfig.In5IsEngineCounter
                                           || sxm.SXMConfig.In6IsEngineCounter;
                    FuelTankLevelUnits = null;
                    ModemID = sxm.SXMConfig.ModemID;

                    break;

                case WatchedDeviceType.LevelGC_072:
                    DeviceType = WatchedDeviceType.LevelGC_072;

                    var level = extWatchedDevice as LevelWatchedDevice;
                    EngineCounterEnabled = level.LevelConfig.In2IsEngineCounter
                                           || level.LevelConfig.In3IsEngineCounter
                                           || level.LevelConfig.In4IsEngineCounter
                                           || level.LevelConfig.In5IsEngineCounter;
                    // Fuel tank units come from the config only while CAN is in use; with CAN off,
                    // the item shows no units even if the config holds a value.
                    if (level.LevelConfig.CAN_InUse)
                    {
                        FuelTankLevelUnits = level.LevelConfig.CAN_FuelTankLevelUnits;
                    }
                    else
                    {
                        FuelTankLevelUnits = null;
                    }
                    ModemID = level.LevelConfig.RedistributionModemID;

                    break;

                case WatchedDeviceType.Cytedor:
                    DeviceType = WatchedDeviceType.Cytedor;

                    // jediny input je kontakt
                    var eurotac = extWatchedDevice as CytedorWatchedDevice;
                    // The engine counter flags here are read from the common Config, inputs 2 and
                    // 3 only, while the modem ID comes from the Cytedor-specific config.
                    EngineCounterEnabled = extWatchedDevice.Config.In2IsEngineCounter || extWatchedDevice.Config.In3IsEngineCounter;
                    FuelTankLevelUnits = null;
                    ModemID = eurotac.CytedorConfig.RedistributionModemID;

                    break;

                case WatchedDeviceType.BaseStation:
                    DeviceType = WatchedDeviceType.BaseStation;

                    // zakladna nikdy por obd nebo engine counter nepouziva
                    EngineCounterEnabled = false;
                    FuelTankLevelUnits = null;

                    break;

                case WatchedDeviceType.Level_GT06:
                case WatchedDeviceType.Universal:
                    // Both types share this branch and keep their own type value, so a Level_GT06
                    // item reports Level_GT06.
                    DeviceType = extWatchedDevice.DeviceType;

                    var universal = extWatchedDevice as UniversalWatchedDevice;
                    // A device of these types that is not a UniversalWatchedDevice is accepted:
                    // the engine counter is false, there are no fuel units, and ModemID is left
                    // unchanged.
                    if (universal != null)
                    {
                        // Any of inputs 2 to 10 flagged as an engine counter turns the counter on.
                        EngineCounterEnabled = universal.UniversalConfig.In2IsEngineCounter
                                               || universal.UniversalConfig.In3IsEngineCounter
                                               || universal.UniversalConfig.In4IsEngineCounter
                                               || universal.UniversalConfig.In5IsEngineCounter
                                               || universal.UniversalConfig.In6IsEngineCounter
                                               || universal.UniversalConfig.In7IsEngineCounter
                                               || universal.UniversalConfig.In8IsEngineCounter
                                               || universal.UniversalConfig.In9IsEngineCounter
                                               || universal.UniversalConfig.In10IsEngineCounter;
                    }
                    else
                    {
                        EngineCounterEnabled = false;
                    }

                    if (universal != null && universal.UniversalConfig.CAN_Enabled)
                    {
                        // The config stores the units as a flag, with true mapping to Percent and
                        // false to Litre; for example, CAN_Enabled with the percent flag off
                        // yields Litre.
                        FuelTankLevelUnits = universal.UniversalConfig.CAN_FuelTankLevelUnitsPercent
                            ? CAN_FuelTankLevelUnits.Percent
                            : CAN_FuelTankLevelUnits.Litre;
                    }
                    else
                    {
                        FuelTankLevelUnits = null;
                    }

                    // Without a UniversalWatchedDevice, the current ModemID is kept, and it is
                    // still 0 for a new item.
                    ModemID = universal != null ? universal.UniversalConfig.RedistributionModemID : ModemID;

                    break;

                case WatchedDeviceType.UniversalExternalSource:
                    DeviceType = WatchedDeviceType.UniversalExternalSource;

                    var universalES = extWatchedDevice as UniversalWatchedDevice;
                    if (universalES != null)
                    {
                        // External-source devices read only inputs 2 and 3, through Config, and
                        // never report fuel units.
                        EngineCounterEnabled = universalES.Config.In2IsEngineCounter
                                               || universalES.Config.In3IsEngineCounter;
                    }
                    else
                    {
                        EngineCounterEnabled = false;
                    }
                    FuelTankLevelUnits = null;
                    ModemID = universalES != null ? universalES.UniversalConfig.RedistributionModemID : ModemID;

                    break;

                // A KKM unit has no engine counter calibration, CAN or modem here.
                case WatchedDeviceType.KKMicro:
                    DeviceType = WatchedDeviceType.KKMicro;
                    EngineCounterEnabled = false;
                    FuelTankLevelUnits = null;
                    break;

                case WatchedDeviceType.ITSAssistant:
                    DeviceType = WatchedDeviceType.ITSAssistant;

                    EngineCounterEnabled = false;
                    FuelTankLevelUnits = null;
                    // This is set explicitly to 0; since a new item already holds 0, it raises no
                    // change notification.
                    ModemID = 0;

                    break;

                default:
                    // Any type not listed aborts construction with an ArgumentException naming the
                    // type, so a newly added device type needs its own case here.
                    throw new ArgumentException(String.Format("Unsupported device type: {0}", extWatchedDevice.DeviceType));
            }
        }

        #endregion

        #region ISelectedDeviceInfoItem Members

        public virtual Guid DeviceID
        {
            get { return _deviceID; }
            // DeviceID is set only by the constructor and raises no PropertyChanged, so the ID is
            // fixed for the item's lifetime.
            private set { _deviceID = value; }
        }

        public virtual Boolean DeviceActive
        {
            get { return _deviceActive; }
            protected set
            {
                if (value != _deviceActive)
                {
                    _deviceActive = value;
                    CallPropertyChanged("DeviceActive");
                }
            }
        }

        public virtual WatchedDeviceType DeviceType
        {
            get { return _deviceType; }
            protected set
            {
                if (value != _deviceType)
                {
                    _deviceType = value;
                    CallPropertyChanged("DeviceType");
                }
            }
        }

        public virtual Boolean IsSelected
        {
            get { return _selected; }
            // IsSelected starts false and is not taken from the device; callers set it.
            set
            {
                if (value != _selected)
                {
                    _selected = value;
                    CallPropertyChanged("IsSelected");
                }
            }
        }

        public virtual String VisualId
        {
            get
            {
                // Null is turned into an empty string on first read and stored, so the getter
                // never returns null although the setter accepts it.
                if (_visualId == null)
                {
                    _visualId = String.Empty;
                }
                return _visualId;
            }
            set
            {
                if (value != _visualId)
                {
                    _visualId = value;
                    CallPropertyChanged("VisualId");
                }
            }
        }

        public virtual String RegNo
        {
            get
            {
                if (_regNo == null)
                {
                    _regNo = String.Empty;
                }
                return _regNo;
            }
            set
            {
                // Assigning null after a non-empty value stores null and notifies; the next read
                // turns it into an empty string.
                if (value != _regNo)
                {
                    _regNo = value;
                    CallPropertyChanged("RegNo");
                }
            }
        }

        /// <summary>
        /// ModemID is publicly settable, unlike the other device-derived values, so code outside
        /// the constructor may change it.
        /// </summary>
        public virtual Int16 ModemID
        {
            get { return _modemID; }
            set
            {
                if (value != _modemID)
                {
                    _modemID = value;
                    CallPropertyChanged("ModemID");
                }
            }
        }

        public virtual String Description
        {
            get
            {
                if (_description == null)
                {
                    _description = String.Empty;
                }
                return _description;
            }
            set
            {
                if (value != _description)
                {
                    _description = value;
                    CallPropertyChanged("Description");
                }
            }
        }

        public virtual Boolean EngineCounterEnabled
        {
            get { return _engineCounterEnabled; }
            protected set
            {
                if (value != _engineCounterEnabled)
                {
                    _engineCounterEnabled = value;
                    CallPropertyChanged("EngineCounterEnabled");
                }
            }
        }

        public virtual CAN_FuelTankLevelUnits? FuelTankLevelUnits
        {
            get { return _fuelTankLevelUnits; }
            protected set
            {
                // In this nullable comparison, null versus null counts as equal, so assigning null
                // to an item that has no units raises nothing, while null versus a unit raises the
                // notification.
                if (value != _fuelTankLevelUnits)
                {
                    _fuelTankLevelUnits = value;
                    CallPropertyChanged("FuelTankLevelUnits");
                }
            }
        }

        /// <summary>
        /// No null-to-empty rule applies here, so this returns null when the device's
        /// SearchKeywords was null.
        /// </summary>
        public virtual String SearchKeywords
        {
            get { return _searchKeywords; }
            protected set
            {
                if (value != _searchKeywords)
                {
                    _searchKeywords = value;
                    CallPropertyChanged("SearchKeywords");
                }
            }
        }

        /// <summary>
        /// Barva pro DataGrid. Typ object, protoze u obdelniku se da pouzit pouze object
        /// </summary>
        public virtual Object GridBackground
        {
            get { return _gridBackground; }
            set
            {
                // The != operator on object compares references, so assigning a different instance
                // that is equal in value, such as a separately boxed equal value, still notifies.
                if (value != _gridBackground)
                {
                    _gridBackground = value;
                    CallPropertyChanged("GridBackground");
                }
            }
        }

        public virtual Int32 NotificationSMS_MonthlyCount
        {
            get { return _notificationSMS_MonthlyCount; }
            protected set
            {
                if (value != _notificationSMS_MonthlyCount)
                {
                    _notificationSMS_MonthlyCount = value;
                    CallPropertyChanged("NotificationSMS_MonthlyCount");
                }
            }
        }

        public virtual Int32 NotificationSMS_TotalCount
        {
            get { return _notificationSMS_TotalCount; }
            protected set
            {
                if (value != _notificationSMS_TotalCount)
                {
                    _notificationSMS_TotalCount = value;
                    CallPropertyChanged("NotificationSMS_TotalCount");
                }
            }
        }

        public virtual string CustomPlaceNamingState
        {
            // The main constructor sets this once from the catalog strings; it stays null only
            // when the testing constructor was used.
            get { return _customPlaceNamingState; }
            protected set
            {
                if (value != _customPlaceNamingState)
                {
                    _customPlaceNamingState = value;
                    CallPropertyChanged("CustomPlaceNamingState");
                }
            }
        }

        #endregion
    }
}
