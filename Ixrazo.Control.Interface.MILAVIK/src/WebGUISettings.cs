/*
 * Stores one user's web interface preferences as a versioned business object: visibility flags for
 * the rides, days and months tables of the rides book and for three device-list columns, null-ride
 * handling, a fuel report percent threshold, map and route options, units, a collection of ride
 * reasons, a collection of device IDs, and a sort member and direction for each rides-book view.
 * The constructor writes every default through the same locked properties that callers use later,
 * so there is no second initialization path to keep in step with the setters. Each accessor locks
 * syncObj around exactly one field, and no accessor reads or changes a second field. The two
 * collection properties create an empty collection on first read while their field is still null,
 * and they normalize whatever is assigned. The three sort-member setters replace null with an
 * empty string and cut long names to StringPropertiesLengthLimits.SortMemberColumnLength.
 */
using System;
using System.Collections.Generic;

using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.MILAVIK.Interface;
using Newtonsoft.Json;
using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Control.Interface.MILAVIK {
    /// <summary>
    /// Per-user web interface settings. Every property reads and writes its field under the syncObj
    /// lock from the base class, so a single get or set never sees a half-written value. A sequence
    /// of calls is not atomic, though: reading one column flag and then another can interleave with
    /// another thread's writes.
    /// </summary>
    public class WebGUISettings : VersionedBusinessObjectBase, IRidesBookColumnsVisibilitySettings {
        /// <summary>
        /// This is the default for FuelVolumeReportDifferencePercent, in percent, so 7 means 7
        /// percent rather than 0.07.
        /// </summary>
        public const float Default_FuelVolumeReportDifferencePercent = 7;
        /// <summary>
        /// Backing fields for the rides table flags, Column0 to Column41. Each one is read and
        /// written only inside its own property's lock. Code added to this class should go through
        /// the properties or take syncObj itself; a direct field access skips the ordering that the
        /// lock gives between threads.
        /// </summary>
        private bool _ridesBook_Rides_Column0Visible;
        private bool _ridesBook_Rides_Column1Visible;
        private bool _ridesBook_Rides_Column2Visible;
        private bool _ridesBook_Rides_Column3Visible;
        private bool _ridesBook_Rides_Column4Visible;
        private bool _ridesBook_Rides_Column5Visible;
        private bool _ridesBook_Rides_Column6Visible;
        private bool _ridesBook_Rides_Column7Visible;
        private bool _ridesBook_Rides_Column8Visible;
        private bool _ridesBook_Rides_Column9Visible;
        private bool _ridesBook_Rides_Column10Visible;
        private bool _ridesBook_Rides_Column11Visible;
        private bool _ridesBook_Rides_Column12Visible;
        private bool _ridesBook_Rides_Column13Visible;
        private bool _ridesBook_Rides_Column14Visible;
        private bool _ridesBook_Rides_Column15Visible;
        private bool _ridesBook_Rides_Column16Visible;
        private bool _ridesBook_Rides_Column17Visible;
        private bool _ridesBook_Rides_Column18Visible;
        private bool _ridesBook_Rides_Column19Visible;
        private bool _ridesBook_Rides_Column20Visible;
        private bool _ridesBook_Rides_Column21Visible;
        private bool _ridesBook_Rides_Column22Visible;
        private bool _ridesBook_Rides_Column23Visible;
        private bool _ridesBook_Rides_Column24Visible;
        private bool _ridesBook_Rides_Column25Visible;
        private bool _ridesBook_Rides_Column26Visible;
        private bool _ridesBook_Rides_Column27Visible;
        private bool _ridesBook_Rides_Column28Visible;
        private bool _ridesBook_Rides_Column29Visible;
        private bool _ridesBook_Rides_Column30Visible;
        private bool _ridesBook_Rides_Column31Visible;
        private bool _ridesBook_Rides_Column32Visible;
        private bool _ridesBook_Rides_Column33Visible;
        private bool _ridesBook_Rides_Column34Visible;
        private bool _ridesBook_Rides_Column35Visible;
        private bool _ridesBook_Rides_Column36Visible;
        private bool _ridesBook_Rides_Column37Visible;
        private bool _ridesBook_Rides_Column38Visible;
        private bool _ridesBook_Rides_Column39Visible;
        private bool _ridesBook_Rides_Column40Visible;
        private bool _ridesBook_Rides_Column41Visible;
        /// <summary>
        /// Backing fields for the days table, Column0 to Column38, three fewer than the rides
        /// table. The indices are counted per table, so Days Column3 and Rides Column3 are
        /// unrelated settings with separate storage.
        /// </summary>
        private bool _ridesBook_Days_Column0Visible;
        private bool _ridesBook_Days_Column1Visible;
        private bool _ridesBook_Days_Column2Visible;
        private bool _ridesBook_Days_Column3Visible;
        private bool _ridesBook_Days_Column4Visible;
        private bool _ridesBook_Days_Column5Visible;
        private bool _ridesBook_Days_Column6Visible;
        private bool _ridesBook_Days_Column7Visible;
        private bool _ridesBook_Days_Column8Visible;
        private bool _ridesBook_Days_Column9Visible;
        private bool _ridesBook_Days_Column10Visible;
        private bool _ridesBook_Days_Column11Visible;
        private bool _ridesBook_Days_Column12Visible;
        private bool _ridesBook_Days_Column13Visible;
        private bool _ridesBook_Days_Column14Visible;
        private bool _ridesBook_Days_Column15Visible;
        private bool _ridesBook_Days_Column16Visible;
        private bool _ridesBook_Days_Column17Visible;
        private bool _ridesBook_Days_Column18Visible;
        private bool _ridesBook_Days_Column19Visible;
        private bool _ridesBook_Days_Column20Visible;
        private bool _ridesBook_Days_Column21Visible;
        private bool _ridesBook_Days_Column22Visible;
        private bool _ridesBook_Days_Column23Visible;
        private bool _ridesBook_Days_Column24Visible;
        private bool _ridesBook_Days_Column25Visible;
        private bool _ridesBook_Days_Column26Visible;
        private bool _ridesBook_Days_Column27Visible;
        private bool _ridesBook_Days_Column28Visible;
        private bool _ridesBook_Days_Column29Visible;
        private bool _ridesBook_Days_Column30Visible;
        private bool _ridesBook_Days_Column31Visible;
        private bool _ridesBook_Days_Column32Visible;
        private bool _ridesBook_Days_Column33Visible;
        private bool _ridesBook_Days_Column34Visible;
        private bool _ridesBook_Days_Column35Visible;
        private bool _ridesBook_Days_Column36Visible;
        private bool _ridesBook_Days_Column37Visible;
        private bool _ridesBook_Days_Column38Visible;
        /// <summary>
        /// Backing fields for the months table, Column0 to Column35. A new column needs a field, a
        /// property and, if it should start visible, a line in the constructor. Without that
        /// constructor line, the new column starts false, because false is the field default.
        /// </summary>
        private bool _ridesBook_Months_Column0Visible;
        private bool _ridesBook_Months_Column1Visible;
        private bool _ridesBook_Months_Column2Visible;
        private bool _ridesBook_Months_Column3Visible;
        private bool _ridesBook_Months_Column4Visible;
        private bool _ridesBook_Months_Column5Visible;
        private bool _ridesBook_Months_Column6Visible;
        private bool _ridesBook_Months_Column7Visible;
        private bool _ridesBook_Months_Column8Visible;
        private bool _ridesBook_Months_Column9Visible;
        private bool _ridesBook_Months_Column10Visible;
        private bool _ridesBook_Months_Column11Visible;
        private bool _ridesBook_Months_Column12Visible;
        private bool _ridesBook_Months_Column13Visible;
        private bool _ridesBook_Months_Column14Visible;
        private bool _ridesBook_Months_Column15Visible;
        private bool _ridesBook_Months_Column16Visible;
        private bool _ridesBook_Months_Column17Visible;
        private bool _ridesBook_Months_Column18Visible;
        private bool _ridesBook_Months_Column19Visible;
        private bool _ridesBook_Months_Column20Visible;
        private bool _ridesBook_Months_Column21Visible;
        private bool _ridesBook_Months_Column22Visible;
        private bool _ridesBook_Months_Column23Visible;
        private bool _ridesBook_Months_Column24Visible;
        private bool _ridesBook_Months_Column25Visible;
        private bool _ridesBook_Months_Column26Visible;
        private bool _ridesBook_Months_Column27Visible;
        private bool _ridesBook_Months_Column28Visible;
        private bool _ridesBook_Months_Column29Visible;
        private bool _ridesBook_Months_Column30Visible;
        private bool _ridesBook_Months_Column31Visible;
        private bool _ridesBook_Months_Column32Visible;
        private bool _ridesBook_Months_Column33Visible;
        private bool _ridesBook_Months_Column34Visible;
        private bool _ridesBook_Months_Column35Visible;
        /// <summary>
        /// The device-list fields are numbered 3 to 5, and the property names carry the same
        /// numbers. Renumbering them changes the property names that callers and serialized
        /// settings refer to.
        /// </summary>
        private bool _monitoring_DevicesList_Column3Visible;
        private bool _monitoring_DevicesList_Column4Visible;
        private bool _monitoring_DevicesList_Column5Visible;
        /// <summary>
        /// Distance limit in kilometres, held as a float. The constructor sets it to 0.5, and
        /// nothing in this class compares any ride against it.
        /// </summary>
        private float _nullRideLengthLimitKm;
        /// <summary>
        /// Independent of the limit above. Setting either of the two null-ride settings never
        /// changes the other.
        /// </summary>
        private bool _dontShowNullRides;
        /// <summary>
        /// The auto-open flag and the last opened device are stored separately. Turning the flag
        /// off does not clear the stored device, and changing the device does not change the flag.
        /// </summary>
        private bool _automaticallyOpenLastOpenedRidesBook;
        /// <summary>
        /// Holds Guid.Empty both before and after the constructor runs, because the constructor
        /// assigns Guid.Empty explicitly and that is also the field default.
        /// </summary>
        private Guid _lastOpenedRidesBookDevice;
        /// <summary>
        /// Kept as a float like the constant it starts from. The default 7 is stored exactly, and
        /// fractional percents such as 2.5 are also exactly representable.
        /// </summary>
        private float _fuelVolumeReportDifferencePercent;
        /// <summary>
        /// Stays null after construction until the first get or set. After either one it is never
        /// null again: the getter fills it when it is null, and every branch of the setter stores a
        /// non-null collection.
        /// </summary>
        private ICollection<RidesBookRideReason> _rideReasons;
        private bool _detectuserInactivity;
        private bool _autoSwitchOnTracesByBaseStation;
        private SupportedUnits _units;
        /// <summary>
        /// Follows the same lifecycle as _rideReasons: null until first touched, non-null
        /// afterwards. Its concrete type depends on the path taken. The getter creates a List, a
        /// null or read-only assignment creates a HashSet, and any other assignment keeps the
        /// writable collection the caller passed.
        /// </summary>
        private ICollection<Guid> _deviceInMapIDs;
        /// <summary>
        /// Each sort-member string pairs with the direction field declared just below it. After
        /// construction none of the three member fields is null, because the constructor passes
        /// non-null text and the setters turn null into an empty string.
        /// </summary>
        private string _ridesView_SortMember;
        private Utils.SysSIL.Portable.SortDirection _ridesView_SortDirection;
        private string _daysView_SortMember;
        private Utils.SysSIL.Portable.SortDirection _daysView_SortDirection;
        private string _monthsView_SortMember;
        private Utils.SysSIL.Portable.SortDirection _monthsView_SortDirection;
        private bool _transparentMapDevicesList;
        private bool _showRouteAlarmOnWeb;
        private bool _autoShowActiveRouteInMap;
        private bool _searchAndFilterDevicesInMap;
        private bool _showDescriptionInMobileAppDevicesList;
        private bool _simpleDateTimeEdit;

        /// <summary>
        /// Defaults are assigned through the properties, so the truncation and null rules of the
        /// setters also apply to them. Fields not assigned here keep the language defaults: false
        /// for SearchAndFilterDevicesInMap, ShowDescriptionInMobileAppDevicesList,
        /// SimpleDateTimeEdit and AutoSwitchOnTracesByBaseStation, and default(SupportedUnits) for
        /// Units.
        /// </summary>
        public WebGUISettings() {
            // All 42 ride columns (0 to 41) start visible.
            RidesBook_Rides_Column0Visible = true;
            // Each assignment here calls a virtual setter. A derived class that overrides one of
            // these properties has its override run at this point, before the derived
            // constructor's own body has executed.
            RidesBook_Rides_Column1Visible = true;
            RidesBook_Rides_Column2Visible = true;
            RidesBook_Rides_Column3Visible = true;
            RidesBook_Rides_Column4Visible = true;
            RidesBook_Rides_Column5Visible = true;
            RidesBook_Rides_Column6Visible = true;
            RidesBook_Rides_Column7Visible = true;
            RidesBook_Rides_Column8Visible = true;
            RidesBook_Rides_Column9Visible = true;
            RidesBook_Rides_Column10Visible = true;
            RidesBook_Rides_Column11Visible = true;
            RidesBook_Rides_Column12Visible = true;
            RidesBook_Rides_Column13Visible = true;
            RidesBook_Rides_Column14Visible = true;
            RidesBook_Rides_Column15Visible = true;
            RidesBook_Rides_Column16Visible = true;
            RidesBook_Rides_Column17Visible = true;
            RidesBook_Rides_Column18Visible = true;
            RidesBook_Rides_Column19Visible = true;
            RidesBook_Rides_Column20Visible = true;
            RidesBook_Rides_Column21Visible = true;
            RidesBook_Rides_Column22Visible = true;
            RidesBook_Rides_Column23Visible = true;
            RidesBook_Rides_Column24Visible = true;
            RidesBook_Rides_Column25Visible = true;
            RidesBook_Rides_Column26Visible = true;
            RidesBook_Rides_Column27Visible = true;
            RidesBook_Rides_Column28Visible = true;
            RidesBook_Rides_Column29Visible = true;
            RidesBook_Rides_Column30Visible = true;
            RidesBook_Rides_Column31Visible = true;
            RidesBook_Rides_Column32Visible = true;
            RidesBook_Rides_Column33Visible = true;
            RidesBook_Rides_Column34Visible = true;
            RidesBook_Rides_Column35Visible = true;
            RidesBook_Rides_Column36Visible = true;
            RidesBook_Rides_Column37Visible = true;
            RidesBook_Rides_Column38Visible = true;
            RidesBook_Rides_Column39Visible = true;
            RidesBook_Rides_Column40Visible = true;
            RidesBook_Rides_Column41Visible = true;

            // All 39 day columns (0 to 38) start visible.
            RidesBook_Days_Column0Visible = true;
            RidesBook_Days_Column1Visible = true;
            RidesBook_Days_Column2Visible = true;
            RidesBook_Days_Column3Visible = true;
            RidesBook_Days_Column4Visible = true;
            RidesBook_Days_Column5Visible = true;
            RidesBook_Days_Column6Visible = true;
            RidesBook_Days_Column7Visible = true;
            RidesBook_Days_Column8Visible = true;
            RidesBook_Days_Column9Visible = true;
            RidesBook_Days_Column10Visible = true;
            RidesBook_Days_Column11Visible = true;
            RidesBook_Days_Column12Visible = true;
            RidesBook_Days_Column13Visible = true;
            RidesBook_Days_Column14Visible = true;
            RidesBook_Days_Column15Visible = true;
            RidesBook_Days_Column16Visible = true;
            RidesBook_Days_Column17Visible = true;
            RidesBook_Days_Column18Visible = true;
            RidesBook_Days_Column19Visible = true;
            RidesBook_Days_Column20Visible = true;
            RidesBook_Days_Column21Visible = true;
            RidesBook_Days_Column22Visible = true;
            RidesBook_Days_Column23Visible = true;
            RidesBook_Days_Column24Visible = true;
            RidesBook_Days_Column25Visible = true;
            RidesBook_Days_Column26Visible = true;
            RidesBook_Days_Column27Visible = true;
            RidesBook_Days_Column28Visible = true;
            RidesBook_Days_Column29Visible = true;
            RidesBook_Days_Column30Visible = true;
            RidesBook_Days_Column31Visible = true;
            RidesBook_Days_Column32Visible = true;
            RidesBook_Days_Column33Visible = true;
            RidesBook_Days_Column34Visible = true;
            RidesBook_Days_Column35Visible = true;
            RidesBook_Days_Column36Visible = true;
            RidesBook_Days_Column37Visible = true;
            RidesBook_Days_Column38Visible = true;

            // All 36 month columns (0 to 35) start visible.
            RidesBook_Months_Column0Visible = true;
            RidesBook_Months_Column1Visible = true;
            RidesBook_Months_Column2Visible = true;
            RidesBook_Months_Column3Visible = true;
            RidesBook_Months_Column4Visible = true;
            RidesBook_Months_Column5Visible = true;
            RidesBook_Months_Column6Visible = true;
            RidesBook_Months_Column7Visible = true;
            RidesBook_Months_Column8Visible = true;
            RidesBook_Months_Column9Visible = true;
            RidesBook_Months_Column10Visible = true;
            RidesBook_Months_Column11Visible = true;
            RidesBook_Months_Column12Visible = true;
            RidesBook_Months_Column13Visible = true;
            RidesBook_Months_Column14Visible = true;
            RidesBook_Months_Column15Visible = true;
            RidesBook_Months_Column16Visible = true;
            RidesBook_Months_Column17Visible = true;
            RidesBook_Months_Column18Visible = true;
            RidesBook_Months_Column19Visible = true;
            RidesBook_Months_Column20Visible = true;
            RidesBook_Months_Column21Visible = true;
            RidesBook_Months_Column22Visible = true;
            RidesBook_Months_Column23Visible = true;
            RidesBook_Months_Column24Visible = true;
            RidesBook_Months_Column25Visible = true;
            RidesBook_Months_Column26Visible = true;
            RidesBook_Months_Column27Visible = true;
            RidesBook_Months_Column28Visible = true;
            RidesBook_Months_Column29Visible = true;
            RidesBook_Months_Column30Visible = true;
            RidesBook_Months_Column31Visible = true;
            RidesBook_Months_Column32Visible = true;
            RidesBook_Months_Column33Visible = true;
            RidesBook_Months_Column34Visible = true;
            RidesBook_Months_Column35Visible = true;

            // Null rides are not hidden by default. This flag and the length limit set next are
            // separate fields, and nothing in this class links one to the other.
            DontShowNullRides = false;
            // This is 0.5 km. The setter does no range check, so zero or negative values are
            // stored as given.
            NullRideLengthLimitKm = 0.5F;

            // These device-list defaults differ from the rides-book tables, where every column
            // starts shown.
            Monitoring_DevicesList_Column3Visible = true;
            Monitoring_DevicesList_Column4Visible = true;
            // Only columns 3 to 5 of the device list have a setting. Column 5 alone starts hidden.
            Monitoring_DevicesList_Column5Visible = false;
            // A fresh object asks to reopen the last rides book while the stored device is
            // Guid.Empty. A caller that reads both properties on a new object gets true together
            // with the empty Guid.
            AutomaticallyOpenLastOpenedRidesBook = true;
            // Guid.Empty is already the field's default, so this assignment leaves the value
            // unchanged. It still passes through the locked setter.
            LastOpenedRidesBookDevice = Guid.Empty;

            // This starts at 7, which is read as 7 percent.
            FuelVolumeReportDifferencePercent = Default_FuelVolumeReportDifferencePercent;

            DetectuserInactivity = false;

            TransparentMapDevicesList = true;

            // A sort member is stored together with direction None, so the column is remembered
            // while no sort direction is active yet.
            RidesView_SortMember = "BeginTime";
            // "BeginTime" is nine characters long and goes through the setter's length rule. It is
            // kept whole whenever SortMemberColumnLength is at least 9.
            RidesView_SortDirection = Utils.SysSIL.Portable.SortDirection.None;

            // The days view starts with the same member and direction as the rides view. The two
            // views are stored in separate fields and change independently afterwards.
            DaysView_SortMember = "BeginTime";
            DaysView_SortDirection = Utils.SysSIL.Portable.SortDirection.None;

            // The months view sorts by "Month", while the rides and days views sort by
            // "BeginTime".
            MonthsView_SortMember = "Month";
            // "Month" is five characters long and passes the setter's length check unchanged
            // whenever the limit is at least 5.
            MonthsView_SortDirection = Utils.SysSIL.Portable.SortDirection.None;

            ShowRouteAlarmOnWeb = true;
            AutoShowActiveRouteInMap = true;
        }

        /// <summary>
        /// The column flags below all follow the same pattern: virtual, locked get and set, and no
        /// side effects.
        /// </summary>
        public virtual bool RidesBook_Rides_Column0Visible {
            // A bool read is already atomic on its own. The lock adds ordering instead: a value
            // written under syncObj by one thread is seen by the next thread that takes the same
            // lock.
            get {lock (syncObj) { return _ridesBook_Rides_Column0Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column0Visible = value; }}
        }

        /// <summary>
        /// Because the accessors are virtual, a derived class can override any column property. An
        /// override that neither calls the base accessor nor locks syncObj drops the locking shown
        /// here.
        /// </summary>
        public virtual bool RidesBook_Rides_Column1Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column1Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column1Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column2Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column2Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column2Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column3Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column3Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column3Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column4Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column4Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column4Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column5Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column5Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column5Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column6Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column6Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column6Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column7Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column7Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column7Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column8Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column8Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column8Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column9Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column9Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column9Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column10Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column10Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column10Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column11Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column11Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column11Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column12Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column12Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column12Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column13Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column13Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column13Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column14Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column14Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column14Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column15Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column15Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column15Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column16Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column16Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column16Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column17Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column17Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column17Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column18Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column18Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column18Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column19Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column19Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column19Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column20Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column20Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column20Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column21Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column21Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column21Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column22Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column22Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column22Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column23Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column23Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column23Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column24Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column24Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column24Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column25Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column25Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column25Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column26Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column26Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column26Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column27Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column27Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column27Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column28Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column28Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column28Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column29Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column29Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column29Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column30Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column30Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column30Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column31Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column31Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column31Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column32Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column32Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column32Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column33Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column33Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column33Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column34Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column34Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column34Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column35Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column35Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column35Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column36Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column36Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column36Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column37Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column37Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column37Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column38Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column38Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column38Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column39Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column39Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column39Visible = value; }}
        }

        public virtual bool RidesBook_Rides_Column40Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column40Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column40Visible = value; }}
        }

        /// <summary>
        /// Column41 is the last rides flag. The constructor's rides block sets exactly Column0
        /// through Column41, so a new rides column needs its own line there.
        /// </summary>
        public virtual bool RidesBook_Rides_Column41Visible {
            get {lock (syncObj) { return _ridesBook_Rides_Column41Visible; }}
            set {lock (syncObj) { _ridesBook_Rides_Column41Visible = value; }}
        }

        /// <summary>
        /// The days properties start again at Column0. They share no storage with the rides
        /// properties that have the same number.
        /// </summary>
        public virtual bool RidesBook_Days_Column0Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column0Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column0Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column1Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column1Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column1Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column2Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column2Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column2Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column3Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column3Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column3Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column4Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column4Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column4Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column5Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column5Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column5Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column6Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column6Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column6Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column7Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column7Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column7Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column8Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column8Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column8Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column9Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column9Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column9Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column10Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column10Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column10Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column11Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column11Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column11Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column12Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column12Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column12Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column13Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column13Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column13Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column14Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column14Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column14Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column15Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column15Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column15Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column16Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column16Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column16Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column17Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column17Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column17Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column18Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column18Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column18Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column19Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column19Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column19Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column20Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column20Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column20Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column21Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column21Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column21Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column22Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column22Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column22Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column23Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column23Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column23Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column24Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column24Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column24Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column25Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column25Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column25Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column26Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column26Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column26Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column27Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column27Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column27Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column28Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column28Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column28Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column29Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column29Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column29Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column30Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column30Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column30Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column31Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column31Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column31Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column32Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column32Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column32Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column33Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column33Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column33Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column34Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column34Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column34Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column35Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column35Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column35Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column36Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column36Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column36Visible = value; }}
        }

        public virtual bool RidesBook_Days_Column37Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column37Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column37Visible = value; }}
        }

        /// <summary>
        /// Column38 is the last days flag, which matches the 39 days fields declared above.
        /// </summary>
        public virtual bool RidesBook_Days_Column38Visible {
            get {lock (syncObj) { return _ridesBook_Days_Column38Visible; }}
            set {lock (syncObj) { _ridesBook_Days_Column38Visible = value; }}
        }

        /// <summary>
        /// The months properties, Column0 to Column35, have the same locked get and set as the
        /// rides and days flags.
        /// </summary>
        public virtual bool RidesBook_Months_Column0Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column0Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column0Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column1Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column1Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column1Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column2Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column2Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column2Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column3Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column3Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column3Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column4Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column4Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column4Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column5Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column5Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column5Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column6Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column6Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column6Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column7Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column7Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column7Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column8Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column8Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column8Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column9Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column9Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column9Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column10Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column10Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column10Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column11Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column11Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column11Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column12Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column12Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column12Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column13Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column13Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column13Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column14Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column14Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column14Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column15Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column15Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column15Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column16Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column16Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column16Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column17Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column17Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column17Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column18Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column18Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column18Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column19Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column19Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column19Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column20Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column20Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column20Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column21Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column21Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column21Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column22Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column22Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column22Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column23Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column23Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column23Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column24Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column24Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column24Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column25Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column25Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column25Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column26Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column26Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column26Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column27Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column27Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column27Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column28Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column28Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column28Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column29Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column29Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column29Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column30Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column30Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column30Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column31Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column31Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column31Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column32Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column32Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column32Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column33Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column33Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column33Visible = value; }}
        }

        public virtual bool RidesBook_Months_Column34Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column34Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column34Visible = value; }}
        }

        /// <summary>
        /// Column35 is the last months flag, which matches the 36 months fields and the 36
        /// constructor assignments.
        /// </summary>
        public virtual bool RidesBook_Months_Column35Visible {
            get {lock (syncObj) { return _ridesBook_Months_Column35Visible; }}
            set {lock (syncObj) { _ridesBook_Months_Column35Visible = value; }}
        }

        /// <summary>
        /// These three properties use the same locked pattern as the rides-book flags. They belong
        /// to the monitoring device list, so setting them changes no rides-book property.
        /// </summary>
        public virtual bool Monitoring_DevicesList_Column3Visible {
            get {lock (syncObj) { return _monitoring_DevicesList_Column3Visible; }}
            set {lock (syncObj) { _monitoring_DevicesList_Column3Visible = value; }}
        }

        public virtual bool Monitoring_DevicesList_Column4Visible {
            get {lock (syncObj) { return _monitoring_DevicesList_Column4Visible; }}
            set {lock (syncObj) { _monitoring_DevicesList_Column4Visible = value; }}
        }

        public virtual bool Monitoring_DevicesList_Column5Visible {
            get {lock (syncObj) { return _monitoring_DevicesList_Column5Visible; }}
            set {lock (syncObj) { _monitoring_DevicesList_Column5Visible = value; }}
        }

        /// <summary>
        /// Any float is accepted, including negative values or NaN. No validation is done here.
        /// </summary>
        public virtual float NullRideLengthLimitKm {
            // Float reads and writes are atomic on their own, so the lock here orders access
            // between threads rather than preventing a torn value.
            get {lock (syncObj) { return _nullRideLengthLimitKm; }}
            // If NaN is stored, every ordered comparison against it is false. A length compared
            // with a NaN limit is then neither below nor above it.
            set {lock (syncObj) { _nullRideLengthLimitKm = value; }}
        }

        public virtual bool DontShowNullRides {
            get {lock (syncObj) { return _dontShowNullRides; }}
            set {lock (syncObj) { _dontShowNullRides = value; }}
        }

        /// <summary>
        /// Reading this flag does not consult LastOpenedRidesBookDevice. A caller who needs both
        /// values reads them under two separate locks.
        /// </summary>
        public virtual bool AutomaticallyOpenLastOpenedRidesBook {
            get {lock (syncObj) { return _automaticallyOpenLastOpenedRidesBook; }}
            set {lock (syncObj) { _automaticallyOpenLastOpenedRidesBook = value; }}
        }

        /// <summary>
        /// A Guid is 16 bytes, and the runtime does not promise to read or write a value that size
        /// atomically. The lock is what stops a reader from seeing half of an old ID and half of a
        /// new one.
        /// </summary>
        public virtual Guid LastOpenedRidesBookDevice {
            get {lock (syncObj) { return _lastOpenedRidesBookDevice; }}
            // Any Guid is stored, Guid.Empty included. The setter does not check that the ID
            // belongs to a known device.
            set {lock (syncObj) { _lastOpenedRidesBookDevice = value; }}
        }

        /// <summary>
        /// Any float is accepted. No range is enforced here.
        /// </summary>
        public virtual float FuelVolumeReportDifferencePercent {
            // The getter returns whatever float was last stored. If it is NaN, a comparison of a
            // measured difference against this threshold is never true.
            get {lock (syncObj) { return _fuelVolumeReportDifferencePercent; }}
            set {lock (syncObj) { _fuelVolumeReportDifferencePercent = value; }}
        }

        /// <summary>
        /// TypeNameHandling.None keeps the JSON a plain array with no type name, whatever the
        /// concrete collection type.
        /// </summary>
        [JsonProperty(TypeNameHandling = TypeNameHandling.None)]
        public virtual ICollection<RidesBookRideReason> RideReasons {
            get {lock (syncObj) {
                // The list is created on first read because a deserializer or subclass may leave
                // the field null. The lock covers only fetching the reference; enumerating or
                // changing the returned collection is not locked.
                if (_rideReasons == null)
                    _rideReasons = new List<RidesBookRideReason>();
                // The same stored reference is returned on every call, so callers on different
                // threads can receive the same List. List<T> does not support concurrent writers,
                // and the lock no longer applies once the reference has been returned.
                return _rideReasons; }}
            // Assigning null clears the reasons by storing a new empty List. The getter then
            // returns an empty collection rather than null.
            set {lock (syncObj) {
                // Example: assigning new[] { a, b } stores a new List that holds a and b, because
                // an array used as ICollection<T> reports IsReadOnly as true. Assigning a List
                // that holds a and b stores that same List instance.
                if (value != null) {
                    // A read-only input, such as an array, is copied into a List so that callers
                    // can still add to the collection returned by the getter. A writable input is
                    // kept by reference, so later changes the caller makes to it show up here
                    // without taking the lock.
                    if (value.IsReadOnly)
                        _rideReasons = new List<RidesBookRideReason>(value);
                    else
                        _rideReasons = value;
                } else
                    _rideReasons = new List<RidesBookRideReason>(); }}
        }

        /// <summary>
        /// Plain flag that is locked per access like the others. The constructor sets it false, the
        /// same as its field default.
        /// </summary>
        public virtual bool DetectuserInactivity {
            get {lock (syncObj) { return _detectuserInactivity; }}
            set {lock (syncObj) { _detectuserInactivity = value; }}
        }

        /// <summary>
        /// Not assigned in the constructor, so it reads false until a caller sets it.
        /// </summary>
        public virtual bool AutoSwitchOnTracesByBaseStation {
            get {lock (syncObj) { return _autoSwitchOnTracesByBaseStation; }}
            set {lock (syncObj) { _autoSwitchOnTracesByBaseStation = value; }}
        }

        /// <summary>
        /// The value is stored as given, including an integer cast to SupportedUnits that names no
        /// member. No Enum.IsDefined check is made.
        /// </summary>
        public virtual SupportedUnits Units {
            get {lock (syncObj) { return _units; }}
            set {lock (syncObj) { _units = value; }}
        }

        /// <summary>
        /// TypeNameHandling.None keeps Newtonsoft.Json from writing a type name for this
        /// collection, so it is serialized as a plain JSON array whatever its concrete type.
        /// </summary>
        [JsonProperty(TypeNameHandling = TypeNameHandling.None)]
        public virtual ICollection<Guid> DeviceInMapIDs {
            get {lock (syncObj) {
                // When nothing has been assigned, this lazily creates a List rather than a
                // HashSet, so the concrete type and how duplicates are handled depend on which
                // path set the field.
                if (_deviceInMapIDs == null)
                    _deviceInMapIDs = new List<Guid>();
                // As with RideReasons, the stored reference is handed out. Example: adding an ID
                // that is already present leaves two entries when the field is a List, but Count
                // stays the same when the field is a HashSet, because the HashSet ignores the
                // second Add.
                return _deviceInMapIDs; }}
            // Example: assigning an array that holds the same ID twice stores a HashSet with one
            // entry, so Count is 1. Assigning a List with the same two entries keeps Count at 2.
            set {lock (syncObj) {
                if (value != null) {
                    // A read-only or null input is replaced by a HashSet, so duplicate device IDs
                    // collapse to one entry. A writable input is kept as it is, by reference, and
                    // its duplicates remain.
                    if (value.IsReadOnly)
                        _deviceInMapIDs = new HashSet<Guid>(value);
                    else
                        _deviceInMapIDs = value;
                } else
                    _deviceInMapIDs = new HashSet<Guid>(); }}
        }

        /// <summary>
        /// The setter normalizes the value: null becomes an empty string and anything longer than
        /// 70 characters is truncated.
        /// </summary>
        public virtual string RidesView_SortMember {
            // Returns the string exactly as the setter stored it. After construction it is never
            // null, but it can be empty if null or an empty string was assigned.
            get {lock (syncObj) { return _ridesView_SortMember; }}
            // No trimming or case change is made, and the name is not checked against any real
            // column. Only the null rule and the length rule below apply, so surrounding
            // whitespace is kept.
            set {lock (syncObj) { 
                // A string whose length equals the limit takes the else branch and is stored
                // whole. Only lengths strictly above the limit are cut.
                if (value != null) {
                    // The value is cut to its first 70 characters. For example, a 75-character
                    // member name is stored as characters 0 to 69, so an overlong name will not
                    // match the name the caller passed in.
                    if (value.Length > StringPropertiesLengthLimits.SortMemberColumnLength)
                        _ridesView_SortMember = value.Substring(0, StringPropertiesLengthLimits.SortMemberColumnLength);
                    else
                        _ridesView_SortMember = value;
                } else
                    _ridesView_SortMember = string.Empty; }}
        }

        /// <summary>
        /// Any SortDirection value is stored. Nothing here checks that RidesView_SortMember is
        /// non-empty when a direction other than None is set.
        /// </summary>
        public virtual Utils.SysSIL.Portable.SortDirection RidesView_SortDirection {
            get {lock (syncObj) { return _ridesView_SortDirection; }}
            set {lock (syncObj) { _ridesView_SortDirection = value; }}
        }

        /// <summary>
        /// All three sort-member setters read the same
        /// StringPropertiesLengthLimits.SortMemberColumnLength constant, so changing that constant
        /// changes the limit for the rides, days and months views at once.
        /// </summary>
        public virtual string DaysView_SortMember {
            get {lock (syncObj) { return _daysView_SortMember; }}
            set {lock (syncObj) { 
                // Substring is reached only when Length exceeds the limit, so the count passed to
                // it never runs past the end of the string and cannot throw for that reason.
                if (value != null) {
                    // The same 70-character truncation and null-to-empty rule as
                    // RidesView_SortMember applies here.
                    if (value.Length > StringPropertiesLengthLimits.SortMemberColumnLength)
                        _daysView_SortMember = value.Substring(0, StringPropertiesLengthLimits.SortMemberColumnLength);
                    else
                        _daysView_SortMember = value;
                } else
                    _daysView_SortMember = string.Empty; }}
        }

        /// <summary>
        /// Stored separately from the rides view's direction. Changing the order in one view leaves
        /// the other views as they were.
        /// </summary>
        public virtual Utils.SysSIL.Portable.SortDirection DaysView_SortDirection {
            get {lock (syncObj) { return _daysView_SortDirection; }}
            set {lock (syncObj) { _daysView_SortDirection = value; }}
        }

        public virtual string MonthsView_SortMember {
            get {lock (syncObj) { return _monthsView_SortMember; }}
            // Length and Substring count UTF-16 chars, so the cut is made by char count. A
            // character outside the Basic Multilingual Plane that straddles the limit is split
            // between its two chars.
            set {lock (syncObj) { 
                if (value != null) {
                    // The same 70-character truncation and null-to-empty rule as
                    // RidesView_SortMember applies here.
                    if (value.Length > StringPropertiesLengthLimits.SortMemberColumnLength)
                        _monthsView_SortMember = value.Substring(0, StringPropertiesLengthLimits.SortMemberColumnLength);
                    else
                        _monthsView_SortMember = value;
                } else
                    _monthsView_SortMember = string.Empty; }}
        }

        /// <summary>
        /// Starts as None, like the other two directions. It is independent of the months sort
        /// member, which keeps its text whatever direction is set.
        /// </summary>
        public virtual Utils.SysSIL.Portable.SortDirection MonthsView_SortDirection {
            get {lock (syncObj) { return _monthsView_SortDirection; }}
            set {lock (syncObj) { _monthsView_SortDirection = value; }}
        }

        /// <summary>
        /// The constructor sets this flag to true, and after that it changes only through this
        /// setter.
        /// </summary>
        public virtual bool TransparentMapDevicesList {
            get {lock (syncObj) { return _transparentMapDevicesList; }}
            set {lock (syncObj) { _transparentMapDevicesList = value; }}
        }

        /// <summary>
        /// The constructor sets this flag to true. No other property of this class reads it.
        /// </summary>
        public virtual bool ShowRouteAlarmOnWeb {
            get {lock (syncObj) { return _showRouteAlarmOnWeb; }}
            set {lock (syncObj) { _showRouteAlarmOnWeb = value; }}
        }

        /// <summary>
        /// The constructor sets this flag to true. It is stored apart from the route alarm flag
        /// above, so either one can be on while the other is off.
        /// </summary>
        public virtual bool AutoShowActiveRouteInMap {
            get {lock (syncObj) { return _autoShowActiveRouteInMap; }}
            set {lock (syncObj) { _autoShowActiveRouteInMap = value; }}
        }

        /// <summary>
        /// This flag and the two that follow are declared last and are not assigned in the
        /// constructor, so each reads false on a new object.
        /// </summary>
        public virtual bool SearchAndFilterDevicesInMap {
            get {lock (syncObj) { return _searchAndFilterDevicesInMap; }}
            set {lock (syncObj) { _searchAndFilterDevicesInMap = value; }}
        }

        /// <summary>
        /// This is a plain locked flag like the others. Its setter changes only this one field.
        /// </summary>
        public virtual bool ShowDescriptionInMobileAppDevicesList {
            get {lock (syncObj) { return _showDescriptionInMobileAppDevicesList; }}
            set {lock (syncObj) { _showDescriptionInMobileAppDevicesList = value; }}
        }

        /// <summary>
        /// This is a plain locked flag like the others. It starts false because the constructor
        /// leaves it at its default.
        /// </summary>
        public virtual bool SimpleDateTimeEdit {
            get {lock (syncObj) { return _simpleDateTimeEdit; }}
            set {lock (syncObj) { _simpleDateTimeEdit = value; }}
        }
    }
}
