/*
 * Holds a bindable copy of display settings: 117 column-visibility flags split into a rides group
 * (42 flags, indexes 0 to 41), a days group (39 flags, 0 to 38) and a months group (36 flags, 0 to
 * 35), plus twenty other values. Those twenty are a float limit and a float percent, a device
 * Guid, a collection of RidesBookRideReason, a SupportedUnits value, a sort member and
 * ListSortDirection for each of the three tables, and several bool switches. The constructor reads
 * each value from a WebGUISettings object and writes it through the matching property setter, so
 * the setter's compare-then-notify step applies from the first assignment. The dispatcher argument
 * is only passed on to the base class. No reference to the WebGUISettings instance is stored, so
 * after construction this object and its source change independently, and nothing here writes
 * values back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// View-model copy of a user's logbook display settings, taken from a WebGUISettings instance.
    /// Every setter stores the value and raises a change notification only when the new value
    /// differs from the stored one, so re-assigning the same value never refreshes bound screens.
    /// </summary>
    public class RidesBookViewGUISettingsInfo : NotifyPropertyChangedBase, IRidesBookViewGUISettingsInfo
                                                                            
    {
        #region Variables
        /// <summary>
        /// First of the 42 rides-table flags, indexes 0 through 41. Each field in this block is
        /// read by exactly one getter and written by exactly one setter with the same index. It
        /// holds false until the constructor copies a value in.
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
        /// <summary>
        /// Index 10 falls in the middle of the rides block. The index in each field name has to
        /// match the property name and the WebGUISettings member used in the constructor, or a
        /// value lands in the wrong column.
        /// </summary>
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
        /// <summary>
        /// Index 41 is the last rides flag. The days block below starts again at 0, so the same
        /// index in two blocks refers to two unrelated fields.
        /// </summary>
        private bool _ridesBook_Rides_Column41Visible;

        /// <summary>
        /// First of the 39 days-table flags, indexes 0 to 38. The days block has three fewer
        /// entries than the rides block, so indexes 39, 40 and 41 exist only for rides.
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
        /// <summary>
        /// Days index 20. Like every flag here, it starts false and changes only through its own
        /// property setter.
        /// </summary>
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
        /// <summary>
        /// Last days flag, index 38. A days index above 38 has no field, property or constructor
        /// copy in this class.
        /// </summary>
        private bool _ridesBook_Days_Column38Visible;

        /// <summary>
        /// First of the 36 months-table flags, indexes 0 to 35. This is the shortest of the three
        /// blocks, so months indexes stop three below days and six below rides.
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
        /// <summary>
        /// Months index 20. As in the other blocks, the field name, property name and notification
        /// string all carry the same index.
        /// </summary>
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
        /// <summary>
        /// Last months flag, index 35.
        /// </summary>
        private bool _ridesBook_Months_Column35Visible;

        /// <summary>
        /// Backing float for NullRideLengthLimitKm. It starts at 0 and is overwritten in the
        /// constructor only when the source value differs from 0.
        /// </summary>
        private float _nullRideLengthLimitKm;
        /// <summary>
        /// Backing bool for DontShowNullRides. It starts false.
        /// </summary>
        private bool _dontShowNullRides;
        /// <summary>
        /// Backing bool for AutomaticallyOpenLastOpenedRidesBook. It starts false.
        /// </summary>
        private bool _automaticallyOpenLastOpenedRidesBook;
        /// <summary>
        /// Backing Guid for LastOpenedRidesBookDevice. It starts at the default Guid, and Guid
        /// comparison in the setter is by value.
        /// </summary>
        private Guid _lastOpenedRidesBookDevice;
        /// <summary>
        /// Backing float for FuelVolumeReportDifferencePercent. It starts at 0.
        /// </summary>
        private float _fuelVolumeReportDifferencePercent;
        /// <summary>
        /// Stays null until the RideReasons getter creates a list or the setter stores one. Code in
        /// this class that reads the field directly, rather than through the property, must allow
        /// for null.
        /// </summary>
        private ICollection<RidesBookRideReason> _rideReasons;
        /// <summary>
        /// The lower-case u in this field name belongs to the DetectUserInactivity property. The
        /// property name and its notification string use the capital U.
        /// </summary>
        private bool _detectuserInactivity;
        /// <summary>
        /// Backing bool for AutoSwitchOnTracesByBaseStation. It starts false.
        /// </summary>
        private bool _autoSwitchOnTracesByBaseStation;
        /// <summary>
        /// Holds the default value of SupportedUnits until the constructor copies the source's
        /// units.
        /// </summary>
        private SupportedUnits _units;
        /// <summary>
        /// Backing bool for TransparentMapDevicesList. It starts false.
        /// </summary>
        private bool _transparentMapDevicesList;
        /// <summary>
        /// Starts null. The rides sort member and the rides sort direction below are stored and
        /// notified separately.
        /// </summary>
        private string _ridesView_SortMember;
        /// <summary>
        /// Starts at the default ListSortDirection, which is Ascending.
        /// </summary>
        private ListSortDirection _ridesView_SortDirection;
        /// <summary>
        /// Starts null, like the other two sort member fields.
        /// </summary>
        private string _daysView_SortMember;
        /// <summary>
        /// Starts at Ascending, the default of ListSortDirection.
        /// </summary>
        private ListSortDirection _daysView_SortDirection;
        /// <summary>
        /// Starts null.
        /// </summary>
        private string _monthsView_SortMember;
        /// <summary>
        /// Starts at Ascending.
        /// </summary>
        private ListSortDirection _monthsView_SortDirection;
        /// <summary>
        /// Backing bool for ShowRouteAlarmOnWeb. It starts false.
        /// </summary>
        private bool _showRouteAlarmOnWeb;
        /// <summary>
        /// Backing bool for AutoShowActiveRouteInMap. It starts false.
        /// </summary>
        private bool _autoShowActiveRouteInMap;
        /// <summary>
        /// Backing bool for SearchAndFilterDevicesInMap. It starts false.
        /// </summary>
        private bool _searchAndFilterDevicesInMap;
        /// <summary>
        /// Backing bool for ShowDescriptionInMobileAppDevicesList. It starts false.
        /// </summary>
        private bool _showDescriptionInMobileAppDevicesList;

        #endregion
        
        /// <summary>
        /// Throws ArgumentNullException when extGUISettings is null. All values are assigned
        /// through the property setters rather than the fields, so any value that differs from its
        /// field default (false, 0, Guid.Empty, null) raises a change notification during
        /// construction.
        /// </summary>
        public RidesBookViewGUISettingsInfo(IUIDispatcher extUIDispatcher, WebGUISettings extGUISettings)
            : base(extUIDispatcher)
        {
            // The null check wraps the whole copy, so no property is assigned before the exception
            // for a missing settings object.
            if (extGUISettings != null)
            {
                // Column indexes here must match the ones on WebGUISettings one for one. A shifted
                // index would show or hide the wrong table column without any error.
                RidesBook_Rides_Column0Visible = extGUISettings.RidesBook_Rides_Column0Visible;
                // The setters run one after another in this order. Any code that runs from inside
                // a setter during construction therefore sees later properties still at their
                // defaults. For example, while column 1 is being set, columns 2 to 41 are still
                // false.
                RidesBook_Rides_Column1Visible = extGUISettings.RidesBook_Rides_Column1Visible;
                // These setters are virtual for indexes 0 to 38, so if a subclass overrides one,
                // the override runs here, before that subclass's own constructor body has run.
                RidesBook_Rides_Column2Visible = extGUISettings.RidesBook_Rides_Column2Visible;
                RidesBook_Rides_Column3Visible = extGUISettings.RidesBook_Rides_Column3Visible;
                RidesBook_Rides_Column4Visible = extGUISettings.RidesBook_Rides_Column4Visible;
                RidesBook_Rides_Column5Visible = extGUISettings.RidesBook_Rides_Column5Visible;
                RidesBook_Rides_Column6Visible = extGUISettings.RidesBook_Rides_Column6Visible;
                RidesBook_Rides_Column7Visible = extGUISettings.RidesBook_Rides_Column7Visible;
                RidesBook_Rides_Column8Visible = extGUISettings.RidesBook_Rides_Column8Visible;
                RidesBook_Rides_Column9Visible = extGUISettings.RidesBook_Rides_Column9Visible;
                RidesBook_Rides_Column10Visible = extGUISettings.RidesBook_Rides_Column10Visible;
                RidesBook_Rides_Column11Visible = extGUISettings.RidesBook_Rides_Column11Visible;
                RidesBook_Rides_Column12Visible = extGUISettings.RidesBook_Rides_Column12Visible;
                RidesBook_Rides_Column13Visible = extGUISettings.RidesBook_Rides_Column13Visible;
                RidesBook_Rides_Column14Visible = extGUISettings.RidesBook_Rides_Column14Visible;
                RidesBook_Rides_Column15Visible = extGUISettings.RidesBook_Rides_Column15Visible;
                RidesBook_Rides_Column16Visible = extGUISettings.RidesBook_Rides_Column16Visible;
                RidesBook_Rides_Column17Visible = extGUISettings.RidesBook_Rides_Column17Visible;
                RidesBook_Rides_Column18Visible = extGUISettings.RidesBook_Rides_Column18Visible;
                // Only source values of true change anything here, because each flag starts false.
                // If 10 of the 42 rides flags are true in the source, the rides block raises
                // exactly 10 notifications.
                RidesBook_Rides_Column19Visible = extGUISettings.RidesBook_Rides_Column19Visible;
                RidesBook_Rides_Column20Visible = extGUISettings.RidesBook_Rides_Column20Visible;
                RidesBook_Rides_Column21Visible = extGUISettings.RidesBook_Rides_Column21Visible;
                RidesBook_Rides_Column22Visible = extGUISettings.RidesBook_Rides_Column22Visible;
                RidesBook_Rides_Column23Visible = extGUISettings.RidesBook_Rides_Column23Visible;
                RidesBook_Rides_Column24Visible = extGUISettings.RidesBook_Rides_Column24Visible;
                RidesBook_Rides_Column25Visible = extGUISettings.RidesBook_Rides_Column25Visible;
                RidesBook_Rides_Column26Visible = extGUISettings.RidesBook_Rides_Column26Visible;
                RidesBook_Rides_Column27Visible = extGUISettings.RidesBook_Rides_Column27Visible;
                RidesBook_Rides_Column28Visible = extGUISettings.RidesBook_Rides_Column28Visible;
                RidesBook_Rides_Column29Visible = extGUISettings.RidesBook_Rides_Column29Visible;
                RidesBook_Rides_Column30Visible = extGUISettings.RidesBook_Rides_Column30Visible;
                RidesBook_Rides_Column31Visible = extGUISettings.RidesBook_Rides_Column31Visible;
                RidesBook_Rides_Column32Visible = extGUISettings.RidesBook_Rides_Column32Visible;
                RidesBook_Rides_Column33Visible = extGUISettings.RidesBook_Rides_Column33Visible;
                RidesBook_Rides_Column34Visible = extGUISettings.RidesBook_Rides_Column34Visible;
                RidesBook_Rides_Column35Visible = extGUISettings.RidesBook_Rides_Column35Visible;
                RidesBook_Rides_Column36Visible = extGUISettings.RidesBook_Rides_Column36Visible;
                RidesBook_Rides_Column37Visible = extGUISettings.RidesBook_Rides_Column37Visible;
                RidesBook_Rides_Column38Visible = extGUISettings.RidesBook_Rides_Column38Visible;
                // Columns 39 to 41 are not virtual, so these three assignments always run the
                // setters defined in this class, even in a subclass.
                RidesBook_Rides_Column39Visible = extGUISettings.RidesBook_Rides_Column39Visible;
                RidesBook_Rides_Column40Visible = extGUISettings.RidesBook_Rides_Column40Visible;
                RidesBook_Rides_Column41Visible = extGUISettings.RidesBook_Rides_Column41Visible;

                // Days block: 39 assignments, indexes 0 to 38, each reading the WebGUISettings
                // member with the identical name.
                RidesBook_Days_Column0Visible = extGUISettings.RidesBook_Days_Column0Visible;
                RidesBook_Days_Column1Visible = extGUISettings.RidesBook_Days_Column1Visible;
                RidesBook_Days_Column2Visible = extGUISettings.RidesBook_Days_Column2Visible;
                RidesBook_Days_Column3Visible = extGUISettings.RidesBook_Days_Column3Visible;
                RidesBook_Days_Column4Visible = extGUISettings.RidesBook_Days_Column4Visible;
                RidesBook_Days_Column5Visible = extGUISettings.RidesBook_Days_Column5Visible;
                RidesBook_Days_Column6Visible = extGUISettings.RidesBook_Days_Column6Visible;
                RidesBook_Days_Column7Visible = extGUISettings.RidesBook_Days_Column7Visible;
                RidesBook_Days_Column8Visible = extGUISettings.RidesBook_Days_Column8Visible;
                RidesBook_Days_Column9Visible = extGUISettings.RidesBook_Days_Column9Visible;
                RidesBook_Days_Column10Visible = extGUISettings.RidesBook_Days_Column10Visible;
                RidesBook_Days_Column11Visible = extGUISettings.RidesBook_Days_Column11Visible;
                RidesBook_Days_Column12Visible = extGUISettings.RidesBook_Days_Column12Visible;
                RidesBook_Days_Column13Visible = extGUISettings.RidesBook_Days_Column13Visible;
                RidesBook_Days_Column14Visible = extGUISettings.RidesBook_Days_Column14Visible;
                RidesBook_Days_Column15Visible = extGUISettings.RidesBook_Days_Column15Visible;
                RidesBook_Days_Column16Visible = extGUISettings.RidesBook_Days_Column16Visible;
                RidesBook_Days_Column17Visible = extGUISettings.RidesBook_Days_Column17Visible;
                RidesBook_Days_Column18Visible = extGUISettings.RidesBook_Days_Column18Visible;
                // As with rides, a false source value leaves the field untouched and raises
                // nothing. Only a true value causes a write and one notification.
                RidesBook_Days_Column19Visible = extGUISettings.RidesBook_Days_Column19Visible;
                RidesBook_Days_Column20Visible = extGUISettings.RidesBook_Days_Column20Visible;
                RidesBook_Days_Column21Visible = extGUISettings.RidesBook_Days_Column21Visible;
                RidesBook_Days_Column22Visible = extGUISettings.RidesBook_Days_Column22Visible;
                RidesBook_Days_Column23Visible = extGUISettings.RidesBook_Days_Column23Visible;
                RidesBook_Days_Column24Visible = extGUISettings.RidesBook_Days_Column24Visible;
                RidesBook_Days_Column25Visible = extGUISettings.RidesBook_Days_Column25Visible;
                RidesBook_Days_Column26Visible = extGUISettings.RidesBook_Days_Column26Visible;
                RidesBook_Days_Column27Visible = extGUISettings.RidesBook_Days_Column27Visible;
                RidesBook_Days_Column28Visible = extGUISettings.RidesBook_Days_Column28Visible;
                RidesBook_Days_Column29Visible = extGUISettings.RidesBook_Days_Column29Visible;
                RidesBook_Days_Column30Visible = extGUISettings.RidesBook_Days_Column30Visible;
                RidesBook_Days_Column31Visible = extGUISettings.RidesBook_Days_Column31Visible;
                RidesBook_Days_Column32Visible = extGUISettings.RidesBook_Days_Column32Visible;
                RidesBook_Days_Column33Visible = extGUISettings.RidesBook_Days_Column33Visible;
                RidesBook_Days_Column34Visible = extGUISettings.RidesBook_Days_Column34Visible;
                RidesBook_Days_Column35Visible = extGUISettings.RidesBook_Days_Column35Visible;
                RidesBook_Days_Column36Visible = extGUISettings.RidesBook_Days_Column36Visible;
                RidesBook_Days_Column37Visible = extGUISettings.RidesBook_Days_Column37Visible;
                RidesBook_Days_Column38Visible = extGUISettings.RidesBook_Days_Column38Visible;

                // Months block: 36 assignments, indexes 0 to 35. Together with rides and days,
                // that makes 117 flag copies.
                RidesBook_Months_Column0Visible = extGUISettings.RidesBook_Months_Column0Visible;
                RidesBook_Months_Column1Visible = extGUISettings.RidesBook_Months_Column1Visible;
                RidesBook_Months_Column2Visible = extGUISettings.RidesBook_Months_Column2Visible;
                RidesBook_Months_Column3Visible = extGUISettings.RidesBook_Months_Column3Visible;
                RidesBook_Months_Column4Visible = extGUISettings.RidesBook_Months_Column4Visible;
                RidesBook_Months_Column5Visible = extGUISettings.RidesBook_Months_Column5Visible;
                RidesBook_Months_Column6Visible = extGUISettings.RidesBook_Months_Column6Visible;
                RidesBook_Months_Column7Visible = extGUISettings.RidesBook_Months_Column7Visible;
                RidesBook_Months_Column8Visible = extGUISettings.RidesBook_Months_Column8Visible;
                RidesBook_Months_Column9Visible = extGUISettings.RidesBook_Months_Column9Visible;
                RidesBook_Months_Column10Visible = extGUISettings.RidesBook_Months_Column10Visible;
                RidesBook_Months_Column11Visible = extGUISettings.RidesBook_Months_Column11Visible;
                RidesBook_Months_Column12Visible = extGUISettings.RidesBook_Months_Column12Visible;
                RidesBook_Months_Column13Visible = extGUISettings.RidesBook_Months_Column13Visible;
                RidesBook_Months_Column14Visible = extGUISettings.RidesBook_Months_Column14Visible;
                RidesBook_Months_Column15Visible = extGUISettings.RidesBook_Months_Column15Visible;
                RidesBook_Months_Column16Visible = extGUISettings.RidesBook_Months_Column16Visible;
                RidesBook_Months_Column17Visible = extGUISettings.RidesBook_Months_Column17Visible;
                // Every months setter is virtual, so each copy in this block goes through a
                // subclass override when one exists.
                RidesBook_Months_Column18Visible = extGUISettings.RidesBook_Months_Column18Visible;
                RidesBook_Months_Column19Visible = extGUISettings.RidesBook_Months_Column19Visible;
                RidesBook_Months_Column20Visible = extGUISettings.RidesBook_Months_Column20Visible;
                RidesBook_Months_Column21Visible = extGUISettings.RidesBook_Months_Column21Visible;
                RidesBook_Months_Column22Visible = extGUISettings.RidesBook_Months_Column22Visible;
                RidesBook_Months_Column23Visible = extGUISettings.RidesBook_Months_Column23Visible;
                RidesBook_Months_Column24Visible = extGUISettings.RidesBook_Months_Column24Visible;
                RidesBook_Months_Column25Visible = extGUISettings.RidesBook_Months_Column25Visible;
                RidesBook_Months_Column26Visible = extGUISettings.RidesBook_Months_Column26Visible;
                RidesBook_Months_Column27Visible = extGUISettings.RidesBook_Months_Column27Visible;
                RidesBook_Months_Column28Visible = extGUISettings.RidesBook_Months_Column28Visible;
                RidesBook_Months_Column29Visible = extGUISettings.RidesBook_Months_Column29Visible;
                RidesBook_Months_Column30Visible = extGUISettings.RidesBook_Months_Column30Visible;
                RidesBook_Months_Column31Visible = extGUISettings.RidesBook_Months_Column31Visible;
                RidesBook_Months_Column32Visible = extGUISettings.RidesBook_Months_Column32Visible;
                RidesBook_Months_Column33Visible = extGUISettings.RidesBook_Months_Column33Visible;
                RidesBook_Months_Column34Visible = extGUISettings.RidesBook_Months_Column34Visible;
                RidesBook_Months_Column35Visible = extGUISettings.RidesBook_Months_Column35Visible;
                // NullRideLengthLimitKm and DontShowNullRides are read together by the short-trip
                // filter. The limit is kept even when filtering is off, so turning the filter back
                // on reuses the stored limit.
                NullRideLengthLimitKm = extGUISettings.NullRideLengthLimitKm;
                // Copied right after the limit, so when this setter runs, NullRideLengthLimitKm
                // already holds the source value.
                DontShowNullRides = extGUISettings.DontShowNullRides;
                // A plain bool copy. It raises a notification only when the source holds true.
                AutomaticallyOpenLastOpenedRidesBook = extGUISettings.AutomaticallyOpenLastOpenedRidesBook;
                // Copied by value. A source holding the default Guid leaves the field as it is and
                // raises nothing.
                LastOpenedRidesBookDevice = extGUISettings.LastOpenedRidesBookDevice;
                // Copied as a float with no range check. A negative value or NaN from the source
                // is stored exactly as given.
                FuelVolumeReportDifferencePercent = extGUISettings.FuelVolumeReportDifferencePercent;

                // Copies the reasons into a new list so that adding or removing reasons here
                // leaves the collection on extGUISettings untouched. If extGUISettings.RideReasons
                // is null, the List constructor throws ArgumentNullException.
                RideReasons = new List<RidesBookRideReason>(extGUISettings.RideReasons);
                // The source member is spelled DetectuserInactivity and the target is
                // DetectUserInactivity; both names are used exactly as declared.
                DetectUserInactivity = extGUISettings.DetectuserInactivity;
                // A plain bool copy. It raises a notification only for true.
                AutoSwitchOnTracesByBaseStation = extGUISettings.AutoSwitchOnTracesByBaseStation;
                // Goes through the Units setter. A source value equal to the default of
                // SupportedUnits causes no notification.
                Units = extGUISettings.Units; 

                // A plain bool copy.
                TransparentMapDevicesList = extGUISettings.TransparentMapDevicesList; 

                // Sort member and direction are copied as separate pairs for the rides, days and
                // months tables. A null sort member is accepted and stored as is.
                RidesView_SortMember = extGUISettings.RidesView_SortMember;    
                // The explicit cast turns the source's sort direction into ListSortDirection. If
                // the source is numeric, C# does not check the range, so a value other than 0
                // (Ascending) or 1 (Descending) is stored unchanged.
                RidesView_SortDirection = (ListSortDirection)extGUISettings.RidesView_SortDirection;

                // A null source member matches the null field, so it raises nothing. A non-null
                // member raises a DaysView_SortMember notification.
                DaysView_SortMember = extGUISettings.DaysView_SortMember;
                // Same cast as for the rides direction. An Ascending value matches the default and
                // raises nothing.
                DaysView_SortDirection = (ListSortDirection)extGUISettings.DaysView_SortDirection;

                // Copied independently of the days and rides sort settings. Each table keeps its
                // own pair.
                MonthsView_SortMember = extGUISettings.MonthsView_SortMember;
                // Cast like the other two directions. Descending is the only valid value that
                // raises a notification here.
                MonthsView_SortDirection = (ListSortDirection)extGUISettings.MonthsView_SortDirection;

                // This and the next three lines are plain bool copies, each raising one
                // notification only when the source holds true.
                ShowRouteAlarmOnWeb = extGUISettings.ShowRouteAlarmOnWeb;
                AutoShowActiveRouteInMap = extGUISettings.AutoShowActiveRouteInMap;
                SearchAndFilterDevicesInMap = extGUISettings.SearchAndFilterDevicesInMap;
                // Last assignment in the constructor. When this setter runs, every other property
                // already holds its copied value.
                ShowDescriptionInMobileAppDevicesList = extGUISettings.ShowDescriptionInMobileAppDevicesList; 
            }
            else
                throw new ArgumentNullException("extGUISettings");
        }


        #region Rides Properties IRidesBookViewGUISettingsInfo

        /// <summary>
        /// Rides column 0. Reading never raises anything; only a setter call that changes the
        /// stored bool does. Since a bool has two states, every assignment either flips the value
        /// and notifies once, or does nothing at all.
        /// </summary>
        public virtual bool RidesBook_Rides_Column0Visible
        {
            // Returns the field as stored. Nothing is computed, and before any assignment the
            // result is false.
            get { return _ridesBook_Rides_Column0Visible; }
            set
            {
                // Comparing before writing is what keeps re-assignment of the same value silent.
                // Without this check, every constructor copy would raise a notification, including
                // the false ones.
                if (value != _ridesBook_Rides_Column0Visible)
                {
                    // The field is written before CallPropertyChanged is called, so a handler that
                    // reads this property back during the notification already sees the new value.
                    // Swapping the two lines would hand handlers the old value.
                    _ridesBook_Rides_Column0Visible = value;
                    // The string passed to CallPropertyChanged must equal the property name
                    // exactly, or bindings to this property will not update. The same rule holds
                    // for every setter below.
                    CallPropertyChanged("RidesBook_Rides_Column0Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 1. Worked sequence: starting from false, assigning true, then true, then
        /// false raises two notifications, one for each real change and none for the repeated true.
        /// </summary>
        public virtual bool RidesBook_Rides_Column1Visible
        {
            get { return _ridesBook_Rides_Column1Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column1Visible)
                {
                    _ridesBook_Rides_Column1Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column1Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 2. Because the property is virtual, a subclass override can replace this
        /// compare-and-notify logic completely, including for the constructor's copy.
        /// </summary>
        public virtual bool RidesBook_Rides_Column2Visible
        {
            get { return _ridesBook_Rides_Column2Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column2Visible)
                {
                    _ridesBook_Rides_Column2Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column2Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 3. Its only link to WebGUISettings is the single constructor assignment
        /// from the member with the same name. Later changes here do not reach the source.
        /// </summary>
        public virtual bool RidesBook_Rides_Column3Visible
        {
            get { return _ridesBook_Rides_Column3Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column3Visible)
                {
                    _ridesBook_Rides_Column3Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column3Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 4. A new instance whose source holds false keeps the default false, and no
        /// notification is raised for this column during construction.
        /// </summary>
        public virtual bool RidesBook_Rides_Column4Visible
        {
            get { return _ridesBook_Rides_Column4Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column4Visible)
                {
                    _ridesBook_Rides_Column4Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column4Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 5. The setter passes only the property name to CallPropertyChanged, not the
        /// old or new value, so a handler reads this getter to learn the new state.
        /// </summary>
        public virtual bool RidesBook_Rides_Column5Visible
        {
            get { return _ridesBook_Rides_Column5Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column5Visible)
                {
                    _ridesBook_Rides_Column5Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column5Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 6. Its index must line up with index 6 on WebGUISettings. Renumbering only
        /// one side shifts the value onto a neighbouring column without any error.
        /// </summary>
        public virtual bool RidesBook_Rides_Column6Visible
        {
            get { return _ridesBook_Rides_Column6Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column6Visible)
                {
                    _ridesBook_Rides_Column6Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column6Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 7. No other member reads or writes its field, so this getter and setter are
        /// the only way in or out.
        /// </summary>
        public virtual bool RidesBook_Rides_Column7Visible
        {
            get { return _ridesBook_Rides_Column7Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column7Visible)
                {
                    _ridesBook_Rides_Column7Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column7Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 8. Assigning the current value is a cheap no-op, so callers may assign
        /// without checking first and still cause no redundant refresh.
        /// </summary>
        public virtual bool RidesBook_Rides_Column8Visible
        {
            get { return _ridesBook_Rides_Column8Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column8Visible)
                {
                    _ridesBook_Rides_Column8Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column8Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 9, the tenth rides flag, because numbering starts at 0.
        /// </summary>
        public virtual bool RidesBook_Rides_Column9Visible
        {
            get { return _ridesBook_Rides_Column9Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column9Visible)
                {
                    _ridesBook_Rides_Column9Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column9Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 10. Its name string differs from column 1's only in the trailing digits. If
        /// "Column1" were left here by mistake, the wrong property would notify while this one
        /// stayed stale on screen.
        /// </summary>
        public virtual bool RidesBook_Rides_Column10Visible
        {
            get { return _ridesBook_Rides_Column10Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column10Visible)
                {
                    _ridesBook_Rides_Column10Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column10Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 11. Assigning false to a fresh instance raises nothing, since the field
        /// already holds false.
        /// </summary>
        public virtual bool RidesBook_Rides_Column11Visible
        {
            get { return _ridesBook_Rides_Column11Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column11Visible)
                {
                    _ridesBook_Rides_Column11Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column11Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 12. Toggling it true and back to false raises two notifications and ends in
        /// the same state it started from.
        /// </summary>
        public virtual bool RidesBook_Rides_Column12Visible
        {
            get { return _ridesBook_Rides_Column12Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column12Visible)
                {
                    _ridesBook_Rides_Column12Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column12Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 13. The getter never throws and never returns anything but the stored bool.
        /// </summary>
        public virtual bool RidesBook_Rides_Column13Visible
        {
            get { return _ridesBook_Rides_Column13Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column13Visible)
                {
                    _ridesBook_Rides_Column13Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column13Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 14. The constructor copy for this index is the fifteenth assignment in the
        /// rides block.
        /// </summary>
        public virtual bool RidesBook_Rides_Column14Visible
        {
            get { return _ridesBook_Rides_Column14Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column14Visible)
                {
                    _ridesBook_Rides_Column14Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column14Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 15. Like its neighbours, it stays virtual, so a subclass can override both
        /// its getter and its setter.
        /// </summary>
        public virtual bool RidesBook_Rides_Column15Visible
        {
            get { return _ridesBook_Rides_Column15Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column15Visible)
                {
                    _ridesBook_Rides_Column15Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column15Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 16. A notification fires only after the field already holds the new value.
        /// </summary>
        public virtual bool RidesBook_Rides_Column16Visible
        {
            get { return _ridesBook_Rides_Column16Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column16Visible)
                {
                    _ridesBook_Rides_Column16Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column16Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 17. Worked trace: the field is false and true is assigned, so the values
        /// differ, true is stored, and one "RidesBook_Rides_Column17Visible" notification follows.
        /// </summary>
        public virtual bool RidesBook_Rides_Column17Visible
        {
            get { return _ridesBook_Rides_Column17Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column17Visible)
                {
                    _ridesBook_Rides_Column17Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column17Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 18. Worked trace: the field is true and true is assigned, so the values
        /// match and both the store and the notification are skipped.
        /// </summary>
        public virtual bool RidesBook_Rides_Column18Visible
        {
            get { return _ridesBook_Rides_Column18Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column18Visible)
                {
                    _ridesBook_Rides_Column18Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column18Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 19. Its setter has no effect on any other column. Each of the 42 rides
        /// flags changes and notifies on its own.
        /// </summary>
        public virtual bool RidesBook_Rides_Column19Visible
        {
            get { return _ridesBook_Rides_Column19Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column19Visible)
                {
                    _ridesBook_Rides_Column19Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column19Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 20, roughly the middle of the 42 rides flags.
        /// </summary>
        public virtual bool RidesBook_Rides_Column20Visible
        {
            get { return _ridesBook_Rides_Column20Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column20Visible)
                {
                    _ridesBook_Rides_Column20Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column20Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 21. The string passed to CallPropertyChanged is the only thing that ties
        /// this notification to this property.
        /// </summary>
        public virtual bool RidesBook_Rides_Column21Visible
        {
            get { return _ridesBook_Rides_Column21Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column21Visible)
                {
                    _ridesBook_Rides_Column21Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column21Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 22. Reading it from a handler of another property's notification returns
        /// its current value, which during construction may still be the default.
        /// </summary>
        public virtual bool RidesBook_Rides_Column22Visible
        {
            get { return _ridesBook_Rides_Column22Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column22Visible)
                {
                    _ridesBook_Rides_Column22Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column22Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 23. It is copied in the constructor before columns 24 to 41.
        /// </summary>
        public virtual bool RidesBook_Rides_Column23Visible
        {
            get { return _ridesBook_Rides_Column23Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column23Visible)
                {
                    _ridesBook_Rides_Column23Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column23Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 24. Re-assigning the same value after a handler has run does not trigger
        /// that handler again.
        /// </summary>
        public virtual bool RidesBook_Rides_Column24Visible
        {
            get { return _ridesBook_Rides_Column24Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column24Visible)
                {
                    _ridesBook_Rides_Column24Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column24Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 25. Like all rides flags from 0 to 38, it is declared virtual.
        /// </summary>
        public virtual bool RidesBook_Rides_Column25Visible
        {
            get { return _ridesBook_Rides_Column25Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column25Visible)
                {
                    _ridesBook_Rides_Column25Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column25Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 26. If an override skips the base setter, the field keeps its old value and
        /// no notification comes from this class.
        /// </summary>
        public virtual bool RidesBook_Rides_Column26Visible
        {
            get { return _ridesBook_Rides_Column26Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column26Visible)
                {
                    _ridesBook_Rides_Column26Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column26Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 27. Assigning false when the field is true stores false and raises one
        /// notification, just as the reverse change does.
        /// </summary>
        public virtual bool RidesBook_Rides_Column27Visible
        {
            get { return _ridesBook_Rides_Column27Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column27Visible)
                {
                    _ridesBook_Rides_Column27Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column27Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 28. A change here never changes the value of any other property.
        /// </summary>
        public virtual bool RidesBook_Rides_Column28Visible
        {
            get { return _ridesBook_Rides_Column28Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column28Visible)
                {
                    _ridesBook_Rides_Column28Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column28Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 29. Its constructor copy runs even when the source holds false, but in that
        /// case it finds no difference and does nothing.
        /// </summary>
        public virtual bool RidesBook_Rides_Column29Visible
        {
            get { return _ridesBook_Rides_Column29Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column29Visible)
                {
                    _ridesBook_Rides_Column29Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column29Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 30. The name string in its setter must keep the capital letters and
        /// underscores exactly as in the property name.
        /// </summary>
        public virtual bool RidesBook_Rides_Column30Visible
        {
            get { return _ridesBook_Rides_Column30Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column30Visible)
                {
                    _ridesBook_Rides_Column30Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column30Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 31. Repeated reads return the same value until a changing assignment
        /// happens.
        /// </summary>
        public virtual bool RidesBook_Rides_Column31Visible
        {
            get { return _ridesBook_Rides_Column31Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column31Visible)
                {
                    _ridesBook_Rides_Column31Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column31Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 32. At most one notification results from each setter call.
        /// </summary>
        public virtual bool RidesBook_Rides_Column32Visible
        {
            get { return _ridesBook_Rides_Column32Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column32Visible)
                {
                    _ridesBook_Rides_Column32Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column32Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 33. It is copied in the constructor after column 32 and before column 34,
        /// in strict index order.
        /// </summary>
        public virtual bool RidesBook_Rides_Column33Visible
        {
            get { return _ridesBook_Rides_Column33Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column33Visible)
                {
                    _ridesBook_Rides_Column33Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column33Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 34. The setter accepts both bool values; there is no further validation.
        /// </summary>
        public virtual bool RidesBook_Rides_Column34Visible
        {
            get { return _ridesBook_Rides_Column34Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column34Visible)
                {
                    _ridesBook_Rides_Column34Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column34Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 35. Its notification name is unique within this class, so a handler can
        /// tell it apart from days column 35 and months column 35.
        /// </summary>
        public virtual bool RidesBook_Rides_Column35Visible
        {
            get { return _ridesBook_Rides_Column35Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column35Visible)
                {
                    _ridesBook_Rides_Column35Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column35Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 36. It is one of the last three virtual rides flags, 36 to 38.
        /// </summary>
        public virtual bool RidesBook_Rides_Column36Visible
        {
            get { return _ridesBook_Rides_Column36Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column36Visible)
                {
                    _ridesBook_Rides_Column36Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column36Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 37. It follows the same compare, store, notify order as every other setter
        /// here.
        /// </summary>
        public virtual bool RidesBook_Rides_Column37Visible
        {
            get { return _ridesBook_Rides_Column37Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column37Visible)
                {
                    _ridesBook_Rides_Column37Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column37Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 38, the last virtual rides flag. Columns 39 to 41 follow without the
        /// virtual modifier.
        /// </summary>
        public virtual bool RidesBook_Rides_Column38Visible
        {
            get { return _ridesBook_Rides_Column38Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column38Visible)
                {
                    _ridesBook_Rides_Column38Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column38Visible");
                }
            }
        }

        /// <summary>
        /// Unlike columns 0 to 38, this property is not virtual, so a subclass cannot override it.
        /// The same holds for columns 40 and 41.
        /// </summary>
        public bool RidesBook_Rides_Column39Visible
        {
            // Same behaviour as the virtual columns; only overriding is ruled out.
            get { return _ridesBook_Rides_Column39Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column39Visible)
                {
                    _ridesBook_Rides_Column39Visible = value;
                    // Even though the property is not virtual, the notification step still goes
                    // through CallPropertyChanged like every other setter.
                    CallPropertyChanged("RidesBook_Rides_Column39Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 40, not virtual. A subclass member with this name would hide it rather than
        /// override it, so calls through this class's type would still reach this setter.
        /// </summary>
        public bool RidesBook_Rides_Column40Visible
        {
            get { return _ridesBook_Rides_Column40Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column40Visible)
                {
                    _ridesBook_Rides_Column40Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column40Visible");
                }
            }
        }

        /// <summary>
        /// Rides column 41, the last rides flag and the last one not declared virtual.
        /// </summary>
        public bool RidesBook_Rides_Column41Visible
        {
            get { return _ridesBook_Rides_Column41Visible; }
            set
            {
                if (value != _ridesBook_Rides_Column41Visible)
                {
                    _ridesBook_Rides_Column41Visible = value;
                    CallPropertyChanged("RidesBook_Rides_Column41Visible");
                }
            }
        }   

        #endregion


        #region Days Properties

        /// <summary>
        /// First days-table flag. The days block repeats the rides pattern with 39 properties,
        /// indexes 0 to 38, and every one of them is virtual.
        /// </summary>
        public virtual bool RidesBook_Days_Column0Visible
        {
            // Returns the stored bool, which is false until a changing assignment has been made.
            get { return _ridesBook_Days_Column0Visible; }
            set
            {
                // The equality check lets the constructor copy every days flag without raising
                // notifications for false values.
                if (value != _ridesBook_Days_Column0Visible)
                {
                    // Stored before notifying, so handlers read the new days column 0 value.
                    _ridesBook_Days_Column0Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column0Visible");
                }
            }
        }

        /// <summary>
        /// Days column 1. Starting from false, assigning true twice raises one notification, for
        /// the first assignment only.
        /// </summary>
        public virtual bool RidesBook_Days_Column1Visible
        {
            get { return _ridesBook_Days_Column1Visible; }
            set
            {
                if (value != _ridesBook_Days_Column1Visible)
                {
                    _ridesBook_Days_Column1Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column1Visible");
                }
            }
        }

        /// <summary>
        /// Days column 2. Its field is separate from rides column 2, so changing one never changes
        /// the other.
        /// </summary>
        public virtual bool RidesBook_Days_Column2Visible
        {
            get { return _ridesBook_Days_Column2Visible; }
            set
            {
                if (value != _ridesBook_Days_Column2Visible)
                {
                    _ridesBook_Days_Column2Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column2Visible");
                }
            }
        }

        /// <summary>
        /// Days column 3. The notification string contains "Days" as well as the index, so it
        /// cannot be confused with rides or months column 3.
        /// </summary>
        public virtual bool RidesBook_Days_Column3Visible
        {
            get { return _ridesBook_Days_Column3Visible; }
            set
            {
                if (value != _ridesBook_Days_Column3Visible)
                {
                    _ridesBook_Days_Column3Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column3Visible");
                }
            }
        }

        /// <summary>
        /// Days column 4. As a virtual property, a subclass may override it, and the constructor's
        /// copy then goes through that override.
        /// </summary>
        public virtual bool RidesBook_Days_Column4Visible
        {
            get { return _ridesBook_Days_Column4Visible; }
            set
            {
                if (value != _ridesBook_Days_Column4Visible)
                {
                    _ridesBook_Days_Column4Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column4Visible");
                }
            }
        }

        /// <summary>
        /// Days column 5. Assigning the current value does nothing.
        /// </summary>
        public virtual bool RidesBook_Days_Column5Visible
        {
            get { return _ridesBook_Days_Column5Visible; }
            set
            {
                if (value != _ridesBook_Days_Column5Visible)
                {
                    _ridesBook_Days_Column5Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column5Visible");
                }
            }
        }

        /// <summary>
        /// Days column 6. It is copied from the WebGUISettings member with the identical name, and
        /// only once.
        /// </summary>
        public virtual bool RidesBook_Days_Column6Visible
        {
            get { return _ridesBook_Days_Column6Visible; }
            set
            {
                if (value != _ridesBook_Days_Column6Visible)
                {
                    _ridesBook_Days_Column6Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column6Visible");
                }
            }
        }

        /// <summary>
        /// Days column 7. Reading it has no side effects.
        /// </summary>
        public virtual bool RidesBook_Days_Column7Visible
        {
            get { return _ridesBook_Days_Column7Visible; }
            set
            {
                if (value != _ridesBook_Days_Column7Visible)
                {
                    _ridesBook_Days_Column7Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column7Visible");
                }
            }
        }

        /// <summary>
        /// Days column 8. It flips and notifies only when the assigned value differs from the
        /// stored one.
        /// </summary>
        public virtual bool RidesBook_Days_Column8Visible
        {
            get { return _ridesBook_Days_Column8Visible; }
            set
            {
                if (value != _ridesBook_Days_Column8Visible)
                {
                    _ridesBook_Days_Column8Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column8Visible");
                }
            }
        }

        /// <summary>
        /// Days column 9, the tenth days flag.
        /// </summary>
        public virtual bool RidesBook_Days_Column9Visible
        {
            get { return _ridesBook_Days_Column9Visible; }
            set
            {
                if (value != _ridesBook_Days_Column9Visible)
                {
                    _ridesBook_Days_Column9Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column9Visible");
                }
            }
        }

        /// <summary>
        /// Days column 10. The trailing digits in its name string must stay "10". A string ending
        /// in "1" would notify days column 1 instead.
        /// </summary>
        public virtual bool RidesBook_Days_Column10Visible
        {
            get { return _ridesBook_Days_Column10Visible; }
            set
            {
                if (value != _ridesBook_Days_Column10Visible)
                {
                    _ridesBook_Days_Column10Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column10Visible");
                }
            }
        }

        /// <summary>
        /// Days column 11. It starts false like all days flags.
        /// </summary>
        public virtual bool RidesBook_Days_Column11Visible
        {
            get { return _ridesBook_Days_Column11Visible; }
            set
            {
                if (value != _ridesBook_Days_Column11Visible)
                {
                    _ridesBook_Days_Column11Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column11Visible");
                }
            }
        }

        /// <summary>
        /// Days column 12. Toggling it twice raises two notifications and leaves it where it began.
        /// </summary>
        public virtual bool RidesBook_Days_Column12Visible
        {
            get { return _ridesBook_Days_Column12Visible; }
            set
            {
                if (value != _ridesBook_Days_Column12Visible)
                {
                    _ridesBook_Days_Column12Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column12Visible");
                }
            }
        }

        /// <summary>
        /// Days column 13. No other member touches its field.
        /// </summary>
        public virtual bool RidesBook_Days_Column13Visible
        {
            get { return _ridesBook_Days_Column13Visible; }
            set
            {
                if (value != _ridesBook_Days_Column13Visible)
                {
                    _ridesBook_Days_Column13Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column13Visible");
                }
            }
        }

        /// <summary>
        /// Days column 14. It is set during construction before columns 15 to 38.
        /// </summary>
        public virtual bool RidesBook_Days_Column14Visible
        {
            get { return _ridesBook_Days_Column14Visible; }
            set
            {
                if (value != _ridesBook_Days_Column14Visible)
                {
                    _ridesBook_Days_Column14Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column14Visible");
                }
            }
        }

        /// <summary>
        /// Days column 15. Its setter passes only the property name on.
        /// </summary>
        public virtual bool RidesBook_Days_Column15Visible
        {
            get { return _ridesBook_Days_Column15Visible; }
            set
            {
                if (value != _ridesBook_Days_Column15Visible)
                {
                    _ridesBook_Days_Column15Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column15Visible");
                }
            }
        }

        /// <summary>
        /// Days column 16. Assigning false to a fresh instance raises nothing.
        /// </summary>
        public virtual bool RidesBook_Days_Column16Visible
        {
            get { return _ridesBook_Days_Column16Visible; }
            set
            {
                if (value != _ridesBook_Days_Column16Visible)
                {
                    _ridesBook_Days_Column16Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column16Visible");
                }
            }
        }

        /// <summary>
        /// Days column 17. Worked trace: the field is true and false is assigned, so false is
        /// stored and one notification is raised.
        /// </summary>
        public virtual bool RidesBook_Days_Column17Visible
        {
            get { return _ridesBook_Days_Column17Visible; }
            set
            {
                if (value != _ridesBook_Days_Column17Visible)
                {
                    _ridesBook_Days_Column17Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column17Visible");
                }
            }
        }

        /// <summary>
        /// Days column 18. Repeated assignment of the same value is silent.
        /// </summary>
        public virtual bool RidesBook_Days_Column18Visible
        {
            get { return _ridesBook_Days_Column18Visible; }
            set
            {
                if (value != _ridesBook_Days_Column18Visible)
                {
                    _ridesBook_Days_Column18Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column18Visible");
                }
            }
        }

        /// <summary>
        /// Days column 19, the twentieth of 39 days flags.
        /// </summary>
        public virtual bool RidesBook_Days_Column19Visible
        {
            get { return _ridesBook_Days_Column19Visible; }
            set
            {
                if (value != _ridesBook_Days_Column19Visible)
                {
                    _ridesBook_Days_Column19Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column19Visible");
                }
            }
        }

        /// <summary>
        /// Days column 20. This index exists in all three groups, each with its own field.
        /// </summary>
        public virtual bool RidesBook_Days_Column20Visible
        {
            get { return _ridesBook_Days_Column20Visible; }
            set
            {
                if (value != _ridesBook_Days_Column20Visible)
                {
                    _ridesBook_Days_Column20Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column20Visible");
                }
            }
        }

        /// <summary>
        /// Days column 21. The field is written first, then CallPropertyChanged is called.
        /// </summary>
        public virtual bool RidesBook_Days_Column21Visible
        {
            get { return _ridesBook_Days_Column21Visible; }
            set
            {
                if (value != _ridesBook_Days_Column21Visible)
                {
                    _ridesBook_Days_Column21Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column21Visible");
                }
            }
        }

        /// <summary>
        /// Days column 22. Its getter returns the stored value without checking anything else.
        /// </summary>
        public virtual bool RidesBook_Days_Column22Visible
        {
            get { return _ridesBook_Days_Column22Visible; }
            set
            {
                if (value != _ridesBook_Days_Column22Visible)
                {
                    _ridesBook_Days_Column22Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column22Visible");
                }
            }
        }

        /// <summary>
        /// Days column 23. A change here raises exactly one notification, named after this property
        /// only.
        /// </summary>
        public virtual bool RidesBook_Days_Column23Visible
        {
            get { return _ridesBook_Days_Column23Visible; }
            set
            {
                if (value != _ridesBook_Days_Column23Visible)
                {
                    _ridesBook_Days_Column23Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column23Visible");
                }
            }
        }

        /// <summary>
        /// Days column 24. It is copied in the constructor from the source member of the same name.
        /// </summary>
        public virtual bool RidesBook_Days_Column24Visible
        {
            get { return _ridesBook_Days_Column24Visible; }
            set
            {
                if (value != _ridesBook_Days_Column24Visible)
                {
                    _ridesBook_Days_Column24Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column24Visible");
                }
            }
        }

        /// <summary>
        /// Days column 25. It is virtual like every days flag.
        /// </summary>
        public virtual bool RidesBook_Days_Column25Visible
        {
            get { return _ridesBook_Days_Column25Visible; }
            set
            {
                if (value != _ridesBook_Days_Column25Visible)
                {
                    _ridesBook_Days_Column25Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column25Visible");
                }
            }
        }

        /// <summary>
        /// Days column 26. If an override does not call the base setter, this field and its
        /// notification are bypassed.
        /// </summary>
        public virtual bool RidesBook_Days_Column26Visible
        {
            get { return _ridesBook_Days_Column26Visible; }
            set
            {
                if (value != _ridesBook_Days_Column26Visible)
                {
                    _ridesBook_Days_Column26Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column26Visible");
                }
            }
        }

        /// <summary>
        /// Days column 27. Setting true when the field is false is the only way it raises a
        /// notification during construction.
        /// </summary>
        public virtual bool RidesBook_Days_Column27Visible
        {
            get { return _ridesBook_Days_Column27Visible; }
            set
            {
                if (value != _ridesBook_Days_Column27Visible)
                {
                    _ridesBook_Days_Column27Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column27Visible");
                }
            }
        }

        /// <summary>
        /// Days column 28. Nothing else in this class depends on its value.
        /// </summary>
        public virtual bool RidesBook_Days_Column28Visible
        {
            get { return _ridesBook_Days_Column28Visible; }
            set
            {
                if (value != _ridesBook_Days_Column28Visible)
                {
                    _ridesBook_Days_Column28Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column28Visible");
                }
            }
        }

        /// <summary>
        /// Days column 29. Assigning its current value from several places in a row raises nothing.
        /// </summary>
        public virtual bool RidesBook_Days_Column29Visible
        {
            get { return _ridesBook_Days_Column29Visible; }
            set
            {
                if (value != _ridesBook_Days_Column29Visible)
                {
                    _ridesBook_Days_Column29Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column29Visible");
                }
            }
        }

        /// <summary>
        /// Days column 30. Its name string must match the property exactly for bindings to update.
        /// </summary>
        public virtual bool RidesBook_Days_Column30Visible
        {
            get { return _ridesBook_Days_Column30Visible; }
            set
            {
                if (value != _ridesBook_Days_Column30Visible)
                {
                    _ridesBook_Days_Column30Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column30Visible");
                }
            }
        }

        /// <summary>
        /// Days column 31. Two reads with no changing assignment between them return the same
        /// value.
        /// </summary>
        public virtual bool RidesBook_Days_Column31Visible
        {
            get { return _ridesBook_Days_Column31Visible; }
            set
            {
                if (value != _ridesBook_Days_Column31Visible)
                {
                    _ridesBook_Days_Column31Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column31Visible");
                }
            }
        }

        /// <summary>
        /// Days column 32. At most one notification results from each setter call.
        /// </summary>
        public virtual bool RidesBook_Days_Column32Visible
        {
            get { return _ridesBook_Days_Column32Visible; }
            set
            {
                if (value != _ridesBook_Days_Column32Visible)
                {
                    _ridesBook_Days_Column32Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column32Visible");
                }
            }
        }

        /// <summary>
        /// Days column 33. It is copied after column 32 and before column 34.
        /// </summary>
        public virtual bool RidesBook_Days_Column33Visible
        {
            get { return _ridesBook_Days_Column33Visible; }
            set
            {
                if (value != _ridesBook_Days_Column33Visible)
                {
                    _ridesBook_Days_Column33Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column33Visible");
                }
            }
        }

        /// <summary>
        /// Days column 34. Both bool values are accepted without further checks.
        /// </summary>
        public virtual bool RidesBook_Days_Column34Visible
        {
            get { return _ridesBook_Days_Column34Visible; }
            set
            {
                if (value != _ridesBook_Days_Column34Visible)
                {
                    _ridesBook_Days_Column34Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column34Visible");
                }
            }
        }

        /// <summary>
        /// Days column 35. This is the last index shared by all three groups, since months stops
        /// here.
        /// </summary>
        public virtual bool RidesBook_Days_Column35Visible
        {
            get { return _ridesBook_Days_Column35Visible; }
            set
            {
                if (value != _ridesBook_Days_Column35Visible)
                {
                    _ridesBook_Days_Column35Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column35Visible");
                }
            }
        }

        /// <summary>
        /// Days column 36. Only rides and days have an index 36; months has no such column.
        /// </summary>
        public virtual bool RidesBook_Days_Column36Visible
        {
            get { return _ridesBook_Days_Column36Visible; }
            set
            {
                if (value != _ridesBook_Days_Column36Visible)
                {
                    _ridesBook_Days_Column36Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column36Visible");
                }
            }
        }

        /// <summary>
        /// Days column 37. It is the second to last days flag.
        /// </summary>
        public virtual bool RidesBook_Days_Column37Visible
        {
            get { return _ridesBook_Days_Column37Visible; }
            set
            {
                if (value != _ridesBook_Days_Column37Visible)
                {
                    _ridesBook_Days_Column37Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column37Visible");
                }
            }
        }

        /// <summary>
        /// Days column 38, the last days flag. Index 39 and above exist only in the rides group.
        /// </summary>
        public virtual bool RidesBook_Days_Column38Visible
        {
            get { return _ridesBook_Days_Column38Visible; }
            set
            {
                if (value != _ridesBook_Days_Column38Visible)
                {
                    _ridesBook_Days_Column38Visible = value;
                    CallPropertyChanged("RidesBook_Days_Column38Visible");
                }
            }
        }   

        #endregion



        #region Months Properties

        /// <summary>
        /// First months-table flag. This block has 36 properties, indexes 0 to 35, all virtual,
        /// with the same compare, store, notify setter as the other groups.
        /// </summary>
        public virtual bool RidesBook_Months_Column0Visible
        {
            // Returns the stored bool, which is false on a new instance until a changing
            // assignment arrives.
            get { return _ridesBook_Months_Column0Visible; }
            set
            {
                // The equality check keeps the constructor's copy of a false source value silent.
                if (value != _ridesBook_Months_Column0Visible)
                {
                    // Stored before notifying, so a handler reading months column 0 during the
                    // notification sees the new value.
                    _ridesBook_Months_Column0Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column0Visible");
                }
            }
        }

        /// <summary>
        /// Months column 1. Assigning true, false, true in turn from false raises three
        /// notifications.
        /// </summary>
        public virtual bool RidesBook_Months_Column1Visible
        {
            get { return _ridesBook_Months_Column1Visible; }
            set
            {
                if (value != _ridesBook_Months_Column1Visible)
                {
                    _ridesBook_Months_Column1Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column1Visible");
                }
            }
        }

        /// <summary>
        /// Months column 2. It is independent of rides column 2 and days column 2.
        /// </summary>
        public virtual bool RidesBook_Months_Column2Visible
        {
            get { return _ridesBook_Months_Column2Visible; }
            set
            {
                if (value != _ridesBook_Months_Column2Visible)
                {
                    _ridesBook_Months_Column2Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column2Visible");
                }
            }
        }

        /// <summary>
        /// Months column 3. Its notification name includes "Months", keeping it apart from the same
        /// index in the other groups.
        /// </summary>
        public virtual bool RidesBook_Months_Column3Visible
        {
            get { return _ridesBook_Months_Column3Visible; }
            set
            {
                if (value != _ridesBook_Months_Column3Visible)
                {
                    _ridesBook_Months_Column3Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column3Visible");
                }
            }
        }

        /// <summary>
        /// Months column 4. It is virtual, so a subclass override can take its place.
        /// </summary>
        public virtual bool RidesBook_Months_Column4Visible
        {
            get { return _ridesBook_Months_Column4Visible; }
            set
            {
                if (value != _ridesBook_Months_Column4Visible)
                {
                    _ridesBook_Months_Column4Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column4Visible");
                }
            }
        }

        /// <summary>
        /// Months column 5. Assigning the current value raises nothing.
        /// </summary>
        public virtual bool RidesBook_Months_Column5Visible
        {
            get { return _ridesBook_Months_Column5Visible; }
            set
            {
                if (value != _ridesBook_Months_Column5Visible)
                {
                    _ridesBook_Months_Column5Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column5Visible");
                }
            }
        }

        /// <summary>
        /// Months column 6. It is copied once, from the identically named source member.
        /// </summary>
        public virtual bool RidesBook_Months_Column6Visible
        {
            get { return _ridesBook_Months_Column6Visible; }
            set
            {
                if (value != _ridesBook_Months_Column6Visible)
                {
                    _ridesBook_Months_Column6Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column6Visible");
                }
            }
        }

        /// <summary>
        /// Months column 7. Reading it never notifies.
        /// </summary>
        public virtual bool RidesBook_Months_Column7Visible
        {
            get { return _ridesBook_Months_Column7Visible; }
            set
            {
                if (value != _ridesBook_Months_Column7Visible)
                {
                    _ridesBook_Months_Column7Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column7Visible");
                }
            }
        }

        /// <summary>
        /// Months column 8. It changes and notifies only on a differing value.
        /// </summary>
        public virtual bool RidesBook_Months_Column8Visible
        {
            get { return _ridesBook_Months_Column8Visible; }
            set
            {
                if (value != _ridesBook_Months_Column8Visible)
                {
                    _ridesBook_Months_Column8Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column8Visible");
                }
            }
        }

        /// <summary>
        /// Months column 9, the tenth months flag.
        /// </summary>
        public virtual bool RidesBook_Months_Column9Visible
        {
            get { return _ridesBook_Months_Column9Visible; }
            set
            {
                if (value != _ridesBook_Months_Column9Visible)
                {
                    _ridesBook_Months_Column9Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column9Visible");
                }
            }
        }

        /// <summary>
        /// Months column 10. The "10" in its name string must not become "1", or months column 1
        /// would be notified instead.
        /// </summary>
        public virtual bool RidesBook_Months_Column10Visible
        {
            get { return _ridesBook_Months_Column10Visible; }
            set
            {
                if (value != _ridesBook_Months_Column10Visible)
                {
                    _ridesBook_Months_Column10Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column10Visible");
                }
            }
        }

        /// <summary>
        /// Months column 11. It starts false.
        /// </summary>
        public virtual bool RidesBook_Months_Column11Visible
        {
            get { return _ridesBook_Months_Column11Visible; }
            set
            {
                if (value != _ridesBook_Months_Column11Visible)
                {
                    _ridesBook_Months_Column11Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column11Visible");
                }
            }
        }

        /// <summary>
        /// Months column 12. Two toggles give two notifications and the original value.
        /// </summary>
        public virtual bool RidesBook_Months_Column12Visible
        {
            get { return _ridesBook_Months_Column12Visible; }
            set
            {
                if (value != _ridesBook_Months_Column12Visible)
                {
                    _ridesBook_Months_Column12Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column12Visible");
                }
            }
        }

        /// <summary>
        /// Months column 13. Only this property reads or writes its field.
        /// </summary>
        public virtual bool RidesBook_Months_Column13Visible
        {
            get { return _ridesBook_Months_Column13Visible; }
            set
            {
                if (value != _ridesBook_Months_Column13Visible)
                {
                    _ridesBook_Months_Column13Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column13Visible");
                }
            }
        }

        /// <summary>
        /// Months column 14. It is copied before columns 15 to 35.
        /// </summary>
        public virtual bool RidesBook_Months_Column14Visible
        {
            get { return _ridesBook_Months_Column14Visible; }
            set
            {
                if (value != _ridesBook_Months_Column14Visible)
                {
                    _ridesBook_Months_Column14Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column14Visible");
                }
            }
        }

        /// <summary>
        /// Months column 15. Only the name is passed to CallPropertyChanged.
        /// </summary>
        public virtual bool RidesBook_Months_Column15Visible
        {
            get { return _ridesBook_Months_Column15Visible; }
            set
            {
                if (value != _ridesBook_Months_Column15Visible)
                {
                    _ridesBook_Months_Column15Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column15Visible");
                }
            }
        }

        /// <summary>
        /// Months column 16. A false assignment on a fresh instance is silent.
        /// </summary>
        public virtual bool RidesBook_Months_Column16Visible
        {
            get { return _ridesBook_Months_Column16Visible; }
            set
            {
                if (value != _ridesBook_Months_Column16Visible)
                {
                    _ridesBook_Months_Column16Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column16Visible");
                }
            }
        }

        /// <summary>
        /// Months column 17. Worked trace: true stored and false assigned, so false is stored and
        /// one notification follows.
        /// </summary>
        public virtual bool RidesBook_Months_Column17Visible
        {
            get { return _ridesBook_Months_Column17Visible; }
            set
            {
                if (value != _ridesBook_Months_Column17Visible)
                {
                    _ridesBook_Months_Column17Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column17Visible");
                }
            }
        }

        /// <summary>
        /// Months column 18. Repeating the same value raises nothing.
        /// </summary>
        public virtual bool RidesBook_Months_Column18Visible
        {
            get { return _ridesBook_Months_Column18Visible; }
            set
            {
                if (value != _ridesBook_Months_Column18Visible)
                {
                    _ridesBook_Months_Column18Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column18Visible");
                }
            }
        }

        /// <summary>
        /// Months column 19, the twentieth of 36 months flags.
        /// </summary>
        public virtual bool RidesBook_Months_Column19Visible
        {
            get { return _ridesBook_Months_Column19Visible; }
            set
            {
                if (value != _ridesBook_Months_Column19Visible)
                {
                    _ridesBook_Months_Column19Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column19Visible");
                }
            }
        }

        /// <summary>
        /// Months column 20. This index also exists in the rides and days groups, each with its own
        /// field.
        /// </summary>
        public virtual bool RidesBook_Months_Column20Visible
        {
            get { return _ridesBook_Months_Column20Visible; }
            set
            {
                if (value != _ridesBook_Months_Column20Visible)
                {
                    _ridesBook_Months_Column20Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column20Visible");
                }
            }
        }

        /// <summary>
        /// Months column 21. The field is written first, then CallPropertyChanged is called.
        /// </summary>
        public virtual bool RidesBook_Months_Column21Visible
        {
            get { return _ridesBook_Months_Column21Visible; }
            set
            {
                if (value != _ridesBook_Months_Column21Visible)
                {
                    _ridesBook_Months_Column21Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column21Visible");
                }
            }
        }

        /// <summary>
        /// Months column 22. The getter returns the stored value as is.
        /// </summary>
        public virtual bool RidesBook_Months_Column22Visible
        {
            get { return _ridesBook_Months_Column22Visible; }
            set
            {
                if (value != _ridesBook_Months_Column22Visible)
                {
                    _ridesBook_Months_Column22Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column22Visible");
                }
            }
        }

        /// <summary>
        /// Months column 23. Each change raises one notification, named after this property.
        /// </summary>
        public virtual bool RidesBook_Months_Column23Visible
        {
            get { return _ridesBook_Months_Column23Visible; }
            set
            {
                if (value != _ridesBook_Months_Column23Visible)
                {
                    _ridesBook_Months_Column23Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column23Visible");
                }
            }
        }

        /// <summary>
        /// Months column 24. It is copied from the source member with the same name.
        /// </summary>
        public virtual bool RidesBook_Months_Column24Visible
        {
            get { return _ridesBook_Months_Column24Visible; }
            set
            {
                if (value != _ridesBook_Months_Column24Visible)
                {
                    _ridesBook_Months_Column24Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column24Visible");
                }
            }
        }

        /// <summary>
        /// Months column 25. It is virtual, like all months flags.
        /// </summary>
        public virtual bool RidesBook_Months_Column25Visible
        {
            get { return _ridesBook_Months_Column25Visible; }
            set
            {
                if (value != _ridesBook_Months_Column25Visible)
                {
                    _ridesBook_Months_Column25Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column25Visible");
                }
            }
        }

        /// <summary>
        /// Months column 26. An override that skips the base setter leaves this field unchanged.
        /// </summary>
        public virtual bool RidesBook_Months_Column26Visible
        {
            get { return _ridesBook_Months_Column26Visible; }
            set
            {
                if (value != _ridesBook_Months_Column26Visible)
                {
                    _ridesBook_Months_Column26Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column26Visible");
                }
            }
        }

        /// <summary>
        /// Months column 27. During construction it notifies only if the source holds true.
        /// </summary>
        public virtual bool RidesBook_Months_Column27Visible
        {
            get { return _ridesBook_Months_Column27Visible; }
            set
            {
                if (value != _ridesBook_Months_Column27Visible)
                {
                    _ridesBook_Months_Column27Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column27Visible");
                }
            }
        }

        /// <summary>
        /// Months column 28. No other property depends on it.
        /// </summary>
        public virtual bool RidesBook_Months_Column28Visible
        {
            get { return _ridesBook_Months_Column28Visible; }
            set
            {
                if (value != _ridesBook_Months_Column28Visible)
                {
                    _ridesBook_Months_Column28Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column28Visible");
                }
            }
        }

        /// <summary>
        /// Months column 29. Assigning its current value repeatedly is silent.
        /// </summary>
        public virtual bool RidesBook_Months_Column29Visible
        {
            get { return _ridesBook_Months_Column29Visible; }
            set
            {
                if (value != _ridesBook_Months_Column29Visible)
                {
                    _ridesBook_Months_Column29Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column29Visible");
                }
            }
        }

        /// <summary>
        /// Months column 30. Its name string must match the property name exactly.
        /// </summary>
        public virtual bool RidesBook_Months_Column30Visible
        {
            get { return _ridesBook_Months_Column30Visible; }
            set
            {
                if (value != _ridesBook_Months_Column30Visible)
                {
                    _ridesBook_Months_Column30Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column30Visible");
                }
            }
        }

        /// <summary>
        /// Months column 31. Its value stays stable between changing assignments.
        /// </summary>
        public virtual bool RidesBook_Months_Column31Visible
        {
            get { return _ridesBook_Months_Column31Visible; }
            set
            {
                if (value != _ridesBook_Months_Column31Visible)
                {
                    _ridesBook_Months_Column31Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column31Visible");
                }
            }
        }

        /// <summary>
        /// Months column 32. Each setter call raises at most one notification.
        /// </summary>
        public virtual bool RidesBook_Months_Column32Visible
        {
            get { return _ridesBook_Months_Column32Visible; }
            set
            {
                if (value != _ridesBook_Months_Column32Visible)
                {
                    _ridesBook_Months_Column32Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column32Visible");
                }
            }
        }

        /// <summary>
        /// Months column 33. It is copied after column 32.
        /// </summary>
        public virtual bool RidesBook_Months_Column33Visible
        {
            get { return _ridesBook_Months_Column33Visible; }
            set
            {
                if (value != _ridesBook_Months_Column33Visible)
                {
                    _ridesBook_Months_Column33Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column33Visible");
                }
            }
        }

        /// <summary>
        /// Months column 34. There is no validation beyond the bool type.
        /// </summary>
        public virtual bool RidesBook_Months_Column34Visible
        {
            get { return _ridesBook_Months_Column34Visible; }
            set
            {
                if (value != _ridesBook_Months_Column34Visible)
                {
                    _ridesBook_Months_Column34Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column34Visible");
                }
            }
        }

        /// <summary>
        /// Months column 35, the last months flag and the last column flag in the class.
        /// </summary>
        public virtual bool RidesBook_Months_Column35Visible
        {
            get { return _ridesBook_Months_Column35Visible; }
            set
            {
                if (value != _ridesBook_Months_Column35Visible)
                {
                    _ridesBook_Months_Column35Visible = value;
                    CallPropertyChanged("RidesBook_Months_Column35Visible");
                }
            }
        }

        #endregion 


        /// <summary>
        /// Float comparison is exact, so a tiny change such as 0.5 to 0.50001 still raises a
        /// notification. Assigning NaN always raises one, because NaN never equals itself.
        /// </summary>
        public virtual float NullRideLengthLimitKm
        {
            // Returns the stored float, which is 0 until a differing value is assigned. No
            // rounding or unit conversion happens here.
            get { return _nullRideLengthLimitKm; }
            set
            {
                if (value != _nullRideLengthLimitKm)
                {
                    // Worked case: with 0.5 stored, assigning 0.5 compares equal and nothing
                    // happens; assigning 1.0 stores 1.0 and raises one notification.
                    _nullRideLengthLimitKm = value;
                    CallPropertyChanged("NullRideLengthLimitKm");
                }
            }
        }

        /// <summary>
        /// The setter does not look at NullRideLengthLimitKm. The two values can be changed in any
        /// order, and each raises only its own notification.
        /// </summary>
        public virtual bool DontShowNullRides
        {
            get { return _dontShowNullRides; }
            set
            {
                if (value != _dontShowNullRides)
                {
                    _dontShowNullRides = value;
                    CallPropertyChanged("DontShowNullRides");
                }
            }
        }

        /// <summary>
        /// A bool switch with the same compare, store, notify setter as the column flags.
        /// </summary>
        public virtual bool AutomaticallyOpenLastOpenedRidesBook
        {
            get { return _automaticallyOpenLastOpenedRidesBook; }
            set
            {
                if (value != _automaticallyOpenLastOpenedRidesBook)
                {
                    _automaticallyOpenLastOpenedRidesBook = value;
                    CallPropertyChanged("AutomaticallyOpenLastOpenedRidesBook");
                }
            }
        }

        /// <summary>
        /// Guid is compared by value. Guid.Empty is the default when no device has been stored.
        /// </summary>
        public virtual Guid LastOpenedRidesBookDevice
        {
            // Returns the stored Guid by value, so callers get a copy and cannot change the field
            // through it.
            get { return _lastOpenedRidesBookDevice; }
            set
            {
                // A value comparison, so two Guid instances holding the same value count as equal
                // and raise nothing.
                if (value != _lastOpenedRidesBookDevice)
                {
                    _lastOpenedRidesBookDevice = value;
                    CallPropertyChanged("LastOpenedRidesBookDevice");
                }
            }
        }

        /// <summary>
        /// Same exact float comparison as NullRideLengthLimitKm. The value is kept as a percent
        /// number, for example 5 meaning 5 %, not 0.05, as far as the name states.
        /// </summary>
        public virtual float FuelVolumeReportDifferencePercent
        {
            // Returns the stored float with no scaling applied.
            get { return _fuelVolumeReportDifferencePercent; }
            set
            {
                // Positive and negative zero compare equal under !=, so switching between 0 and -0
                // stores nothing and raises nothing.
                if (value != _fuelVolumeReportDifferencePercent)
                {
                    _fuelVolumeReportDifferencePercent = value;
                    CallPropertyChanged("FuelVolumeReportDifferencePercent");
                }
            }
        }

        /// <summary>
        /// Never returns null to callers, because the getter creates an empty list on first access
        /// when none is set.
        /// </summary>
        public virtual ICollection<RidesBookRideReason> RideReasons
        {
            // After the constructor has stored its list, this getter returns that same instance on
            // every call, so changes made through one returned reference are visible through any
            // other.
            get
            {
                // Lazy creation keeps bindings and callers from having to check for null before
                // enumerating or adding.
                if (_rideReasons == null)
                {
                    // Creating the list here raises no notification, because the getter writes the
                    // field directly and does not go through the setter.
                    _rideReasons = new List<RidesBookRideReason>();
                }
                return _rideReasons;
            }
            // With the field still null, assigning null compares equal and does nothing, and the
            // field stays null until the getter is read.
            set
            {
                // This is a reference comparison. Assigning the same collection instance again
                // raises nothing, even if its contents were changed in place, so callers that edit
                // the list directly must raise the notification themselves.
                if (value != _rideReasons)
                {
                    // A non-null value replaces the stored collection by reference without copying
                    // it, so later edits by the caller show up here.
                    if (value != null)
                    {
                        // If the stored collection is read-only, such as an array, a later null
                        // assignment calls Clear on it, and ICollection<T>.Clear throws
                        // NotSupportedException for read-only collections.
                        _rideReasons = value;
                    }
                    else
                    {
                        // Assigning null empties the current collection in place instead of
                        // storing null. The getter therefore keeps returning the same instance,
                        // and the change notification is still raised.
                        _rideReasons.Clear();
                    }
                    // Raised in both branches, after an instance swap and after a clear, so
                    // handlers read RideReasons again in either case.
                    CallPropertyChanged("RideReasons");
                }
            }
        }

        /// <summary>
        /// The getter and setter use _detectuserInactivity, while the notification string uses the
        /// property's spelling with a capital U.
        /// </summary>
        public virtual bool DetectUserInactivity
        {
            get
            {
                return _detectuserInactivity;
            }
            set
            {
                if (value != _detectuserInactivity)
                {
                    _detectuserInactivity = value;
                    CallPropertyChanged("DetectUserInactivity");
                }
            }
        }

        /// <summary>
        /// A bool switch with the usual compare, store, notify setter.
        /// </summary>
        public virtual bool AutoSwitchOnTracesByBaseStation
        {
            get
            {
                return _autoSwitchOnTracesByBaseStation;
            }
            set
            {
                if (value != _autoSwitchOnTracesByBaseStation)
                {
                    _autoSwitchOnTracesByBaseStation = value;
                    CallPropertyChanged("AutoSwitchOnTracesByBaseStation");
                }
            }
        }

        /// <summary>
        /// Compared with != against the stored value, which starts at the default of
        /// SupportedUnits. A new value must differ from the stored one to be stored and notified.
        /// </summary>
        public virtual SupportedUnits Units
        {
            get
            {
                return _units;
            }
            set
            {
                if (value != _units)
                {
                    _units = value;
                    CallPropertyChanged("Units");
                }
            }
        }

        /// <summary>
        /// A bool switch with the usual compare, store, notify setter.
        /// </summary>
        public virtual bool TransparentMapDevicesList
        {
            get
            {
                return _transparentMapDevicesList;
            }
            set
            {
                if (value != _transparentMapDevicesList)
                {
                    _transparentMapDevicesList = value;
                    CallPropertyChanged("TransparentMapDevicesList");
                }
            }
        }

        /// <summary>
        /// String != compares text, not references, so assigning equal text raises nothing. Null
        /// and an empty string count as different values.
        /// </summary>
        public virtual string RidesView_SortMember
        {
            get
            {
                return _ridesView_SortMember;
            }
            set
            {
                // Worked case: stored "A", assigning a new string with the text "A" compares equal
                // and nothing happens; assigning null stores null and notifies.
                if (value != _ridesView_SortMember)
                {
                    _ridesView_SortMember = value;
                    CallPropertyChanged("RidesView_SortMember");
                }
            }
        }

        /// <summary>
        /// ListSortDirection defaults to Ascending, so an Ascending value copied in the constructor
        /// raises no notification.
        /// </summary>
        public virtual ListSortDirection RidesView_SortDirection
        {
            // Holds one of Ascending or Descending as long as assignments only pass those two
            // values.
            get
            {
                return _ridesView_SortDirection;
            }
            set
            {
                // An enum comparison of the underlying values. Assigning Ascending to a new
                // instance raises nothing, and assigning Descending raises one notification.
                if (value != _ridesView_SortDirection)
                {
                    _ridesView_SortDirection = value;
                    CallPropertyChanged("RidesView_SortDirection");
                }
            }
        }

        /// <summary>
        /// The days sort member, with the same text comparison as RidesView_SortMember. Changing it
        /// leaves DaysView_SortDirection untouched.
        /// </summary>
        public virtual string DaysView_SortMember
        {
            get
            {
                return _daysView_SortMember;
            }
            set
            {
                if (value != _daysView_SortMember)
                {
                    _daysView_SortMember = value;
                    CallPropertyChanged("DaysView_SortMember");
                }
            }
        }

        /// <summary>
        /// The days sort direction, independent of DaysView_SortMember. Changing only the direction
        /// raises only the "DaysView_SortDirection" notification.
        /// </summary>
        public virtual ListSortDirection DaysView_SortDirection
        {
            get
            {
                return _daysView_SortDirection;
            }
            set
            {
                if (value != _daysView_SortDirection)
                {
                    _daysView_SortDirection = value;
                    CallPropertyChanged("DaysView_SortDirection");
                }
            }
        }

        /// <summary>
        /// The months sort member. It shares no state with the rides or days sort members.
        /// </summary>
        public virtual string MonthsView_SortMember
        {
            get
            {
                return _monthsView_SortMember;
            }
            set
            {
                if (value != _monthsView_SortMember)
                {
                    _monthsView_SortMember = value;
                    CallPropertyChanged("MonthsView_SortMember");
                }
            }
        }

        /// <summary>
        /// The months sort direction. It starts at Ascending, like the other two directions.
        /// </summary>
        public virtual ListSortDirection MonthsView_SortDirection
        {
            get
            {
                return _monthsView_SortDirection;
            }
            set
            {
                if (value != _monthsView_SortDirection)
                {
                    _monthsView_SortDirection = value;
                    CallPropertyChanged("MonthsView_SortDirection");
                }
            }
        }

        /// <summary>
        /// A bool switch with the usual compare, store, notify setter.
        /// </summary>
        public virtual bool ShowRouteAlarmOnWeb
        {
            get { return _showRouteAlarmOnWeb; }
            set
            {
                if (value != _showRouteAlarmOnWeb)
                {
                    _showRouteAlarmOnWeb = value;
                    CallPropertyChanged("ShowRouteAlarmOnWeb");
                }
            }
        }

        /// <summary>
        /// A bool switch. Each change raises one notification with its own name.
        /// </summary>
        public virtual bool AutoShowActiveRouteInMap
        {
            get { return _autoShowActiveRouteInMap; }
            set
            {
                if (value != _autoShowActiveRouteInMap)
                {
                    _autoShowActiveRouteInMap = value;
                    CallPropertyChanged("AutoShowActiveRouteInMap");
                }
            }
        }

        /// <summary>
        /// A bool switch, copied in the constructor after AutoShowActiveRouteInMap.
        /// </summary>
        public virtual bool SearchAndFilterDevicesInMap
        {
            get { return _searchAndFilterDevicesInMap; }
            set
            {
                if (value != _searchAndFilterDevicesInMap)
                {
                    _searchAndFilterDevicesInMap = value;
                    CallPropertyChanged("SearchAndFilterDevicesInMap");
                }
            }
        }


        /// <summary>
        /// A bool switch. It is the last property the constructor sets, so a notification from it
        /// comes after all other copied values are in place.
        /// </summary>
        public virtual bool ShowDescriptionInMobileAppDevicesList
        {
            get { return _showDescriptionInMobileAppDevicesList; }
            set
            {
                if (value != _showDescriptionInMobileAppDevicesList)
                {
                    _showDescriptionInMobileAppDevicesList = value;
                    CallPropertyChanged("ShowDescriptionInMobileAppDevicesList");
                }
            }
        }

    }
}
