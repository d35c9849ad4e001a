/*
 * Translates ride-book view settings between the stored WebGUISettings shape and the
 * IRidesBookViewGUISettingsInfo view shape, one member at a time with plain assignments. Create
 * and CreateEmpty only build a RidesBookViewGUISettingsInfo around a WebGUISettings instance.
 * UpdateGUISettings and Copy each write a fixed list into their target: 42 Rides column flags, 39
 * Days flags, 36 Months flags, a group of ride and map options, the RideReasons collection and
 * three sort pairs. The class has no fields, so one instance can serve any number of calls and
 * keeps nothing between them. Both copy methods write into an existing target and never create a
 * new one, so callers keep their own references.
 */
using System;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    /// Moves ride-book view settings in both directions: from stored user settings into a view
    /// object through Create, back into storage through UpdateGUISettings, and between two view
    /// objects through Copy.
    /// </summary>
    public class RidesBookViewGUISettingsInfoServices : IRidesBookViewGUISettingsInfoServices
    {
        #region IRidesBookViewGUISettingsInfoServices Members

        /// <summary>
        /// Wraps the given stored settings for the view. The dispatcher is passed on so that the
        /// view object can work on the UI thread.
        /// </summary>
        public IRidesBookViewGUISettingsInfo Create(IUIDispatcher extDispatcher, WebGUISettings extGUISettings)
        {
            // No argument is checked here, so a null dispatcher or a null settings object reaches
            // the RidesBookViewGUISettingsInfo constructor as it is, and that constructor decides
            // what happens. Each call builds a new view object, even when it is given the same
            // settings instance again.
            return new RidesBookViewGUISettingsInfo(extDispatcher, extGUISettings);
        }

        /// <summary>
        /// Starts from a new WebGUISettings, so every setting holds that type's defaults rather
        /// than any user's stored values.
        /// </summary>
        public IRidesBookViewGUISettingsInfo CreateEmpty(IUIDispatcher extDispatcher)
        {
            // A fresh WebGUISettings is built on each call, so two view objects from CreateEmpty
            // never share one WebGUISettings instance.
            return new RidesBookViewGUISettingsInfo(extDispatcher, new WebGUISettings());
        }

        /// <summary>
        /// Copies every view setting into the stored user settings object in place, so any holder
        /// of that object sees the new values. Both arguments are checked before anything is
        /// written, so a null argument leaves the target untouched.
        /// </summary>
        public void UpdateGUISettings(IRidesBookViewGUISettingsInfo extSourceGUISettingsInfo, WebGUISettings extUserGuiSettingsForUpdate)
        {
            // The source is checked first, so when both arguments are null the exception names
            // extSourceGUISettingsInfo. The parameter name is given as a string literal, so
            // renaming the parameter leaves the old name in the message unless this text is
            // changed too.
            if (extSourceGUISettingsInfo == null) throw new ArgumentNullException("extSourceGUISettingsInfo");
            // Only the two references are checked here. Members of the source such as RideReasons
            // are not checked, and a null among them only shows up later, partway through the
            // copy.
            if (extUserGuiSettingsForUpdate == null) throw new ArgumentNullException("extUserGuiSettingsForUpdate");
            // Rides table columns run from 0 to 41, so 42 flags are copied. The same range must
            // hold in Copy and on both settings types.
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column0Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column0Visible;
            // Each assignment pairs members with the same table name and column number. A slip in
            // one number, such as reading Column1 into Column2, would quietly move one column's
            // visibility onto another.
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column1Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column1Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column2Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column2Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column3Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column3Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column4Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column4Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column5Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column5Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column6Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column6Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column7Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column7Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column8Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column8Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column9Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column9Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column10Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column10Visible;
            // The pattern continues without gaps, so every Rides number from 0 to 41 is read once
            // from the source and written once to the target.
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column11Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column11Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column12Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column12Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column13Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column13Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column14Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column14Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column15Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column15Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column16Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column16Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column17Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column17Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column18Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column18Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column19Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column19Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column20Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column20Visible;
            // These assignments do not depend on one another, so their order changes nothing in a
            // normal run. If any getter or setter throws, the copy stops at that member and every
            // later member keeps its old stored value.
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column21Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column21Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column22Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column22Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column23Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column23Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column24Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column24Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column25Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column25Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column26Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column26Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column27Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column27Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column28Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column28Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column29Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column29Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column30Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column30Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column31Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column31Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column32Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column32Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column33Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column33Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column34Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column34Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column35Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column35Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column36Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column36Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column37Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column37Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column38Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column38Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column39Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column39Visible;
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column40Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column40Visible;
            // Column41 is the highest Rides index copied. A Rides column with a higher number on
            // either settings type would be neither saved nor restored by this method.
            extUserGuiSettingsForUpdate.RidesBook_Rides_Column41Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column41Visible;

            // Days table columns run from 0 to 38, so 39 flags are copied.
            extUserGuiSettingsForUpdate.RidesBook_Days_Column0Visible = extSourceGUISettingsInfo.RidesBook_Days_Column0Visible;
            // The Days block follows the Rides pattern but with a different count. It stops at
            // Column38 while Rides goes on to Column41, so the two blocks cannot share one index
            // range.
            extUserGuiSettingsForUpdate.RidesBook_Days_Column1Visible = extSourceGUISettingsInfo.RidesBook_Days_Column1Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column2Visible = extSourceGUISettingsInfo.RidesBook_Days_Column2Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column3Visible = extSourceGUISettingsInfo.RidesBook_Days_Column3Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column4Visible = extSourceGUISettingsInfo.RidesBook_Days_Column4Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column5Visible = extSourceGUISettingsInfo.RidesBook_Days_Column5Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column6Visible = extSourceGUISettingsInfo.RidesBook_Days_Column6Visible;
            // As in the Rides block, each Days number from 0 to 38 appears exactly once on each
            // side.
            extUserGuiSettingsForUpdate.RidesBook_Days_Column7Visible = extSourceGUISettingsInfo.RidesBook_Days_Column7Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column8Visible = extSourceGUISettingsInfo.RidesBook_Days_Column8Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column9Visible = extSourceGUISettingsInfo.RidesBook_Days_Column9Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column10Visible = extSourceGUISettingsInfo.RidesBook_Days_Column10Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column11Visible = extSourceGUISettingsInfo.RidesBook_Days_Column11Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column12Visible = extSourceGUISettingsInfo.RidesBook_Days_Column12Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column13Visible = extSourceGUISettingsInfo.RidesBook_Days_Column13Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column14Visible = extSourceGUISettingsInfo.RidesBook_Days_Column14Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column15Visible = extSourceGUISettingsInfo.RidesBook_Days_Column15Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column16Visible = extSourceGUISettingsInfo.RidesBook_Days_Column16Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column17Visible = extSourceGUISettingsInfo.RidesBook_Days_Column17Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column18Visible = extSourceGUISettingsInfo.RidesBook_Days_Column18Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column19Visible = extSourceGUISettingsInfo.RidesBook_Days_Column19Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column20Visible = extSourceGUISettingsInfo.RidesBook_Days_Column20Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column21Visible = extSourceGUISettingsInfo.RidesBook_Days_Column21Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column22Visible = extSourceGUISettingsInfo.RidesBook_Days_Column22Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column23Visible = extSourceGUISettingsInfo.RidesBook_Days_Column23Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column24Visible = extSourceGUISettingsInfo.RidesBook_Days_Column24Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column25Visible = extSourceGUISettingsInfo.RidesBook_Days_Column25Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column26Visible = extSourceGUISettingsInfo.RidesBook_Days_Column26Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column27Visible = extSourceGUISettingsInfo.RidesBook_Days_Column27Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column28Visible = extSourceGUISettingsInfo.RidesBook_Days_Column28Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column29Visible = extSourceGUISettingsInfo.RidesBook_Days_Column29Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column30Visible = extSourceGUISettingsInfo.RidesBook_Days_Column30Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column31Visible = extSourceGUISettingsInfo.RidesBook_Days_Column31Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column32Visible = extSourceGUISettingsInfo.RidesBook_Days_Column32Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column33Visible = extSourceGUISettingsInfo.RidesBook_Days_Column33Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column34Visible = extSourceGUISettingsInfo.RidesBook_Days_Column34Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column35Visible = extSourceGUISettingsInfo.RidesBook_Days_Column35Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column36Visible = extSourceGUISettingsInfo.RidesBook_Days_Column36Visible;
            extUserGuiSettingsForUpdate.RidesBook_Days_Column37Visible = extSourceGUISettingsInfo.RidesBook_Days_Column37Visible;
            // Column38 is the last Days flag copied. Any higher Days column number on the target
            // would keep the value it held before the call.
            extUserGuiSettingsForUpdate.RidesBook_Days_Column38Visible = extSourceGUISettingsInfo.RidesBook_Days_Column38Visible;

            // Months table columns run from 0 to 35, so 36 flags are copied.
            extUserGuiSettingsForUpdate.RidesBook_Months_Column0Visible = extSourceGUISettingsInfo.RidesBook_Months_Column0Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column1Visible = extSourceGUISettingsInfo.RidesBook_Months_Column1Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column2Visible = extSourceGUISettingsInfo.RidesBook_Months_Column2Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column3Visible = extSourceGUISettingsInfo.RidesBook_Months_Column3Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column4Visible = extSourceGUISettingsInfo.RidesBook_Months_Column4Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column5Visible = extSourceGUISettingsInfo.RidesBook_Months_Column5Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column6Visible = extSourceGUISettingsInfo.RidesBook_Months_Column6Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column7Visible = extSourceGUISettingsInfo.RidesBook_Months_Column7Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column8Visible = extSourceGUISettingsInfo.RidesBook_Months_Column8Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column9Visible = extSourceGUISettingsInfo.RidesBook_Months_Column9Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column10Visible = extSourceGUISettingsInfo.RidesBook_Months_Column10Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column11Visible = extSourceGUISettingsInfo.RidesBook_Months_Column11Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column12Visible = extSourceGUISettingsInfo.RidesBook_Months_Column12Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column13Visible = extSourceGUISettingsInfo.RidesBook_Months_Column13Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column14Visible = extSourceGUISettingsInfo.RidesBook_Months_Column14Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column15Visible = extSourceGUISettingsInfo.RidesBook_Months_Column15Visible;
            // The Months numbers also run without gaps, 0 through 35, each copied once.
            extUserGuiSettingsForUpdate.RidesBook_Months_Column16Visible = extSourceGUISettingsInfo.RidesBook_Months_Column16Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column17Visible = extSourceGUISettingsInfo.RidesBook_Months_Column17Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column18Visible = extSourceGUISettingsInfo.RidesBook_Months_Column18Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column19Visible = extSourceGUISettingsInfo.RidesBook_Months_Column19Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column20Visible = extSourceGUISettingsInfo.RidesBook_Months_Column20Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column21Visible = extSourceGUISettingsInfo.RidesBook_Months_Column21Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column22Visible = extSourceGUISettingsInfo.RidesBook_Months_Column22Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column23Visible = extSourceGUISettingsInfo.RidesBook_Months_Column23Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column24Visible = extSourceGUISettingsInfo.RidesBook_Months_Column24Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column25Visible = extSourceGUISettingsInfo.RidesBook_Months_Column25Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column26Visible = extSourceGUISettingsInfo.RidesBook_Months_Column26Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column27Visible = extSourceGUISettingsInfo.RidesBook_Months_Column27Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column28Visible = extSourceGUISettingsInfo.RidesBook_Months_Column28Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column29Visible = extSourceGUISettingsInfo.RidesBook_Months_Column29Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column30Visible = extSourceGUISettingsInfo.RidesBook_Months_Column30Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column31Visible = extSourceGUISettingsInfo.RidesBook_Months_Column31Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column32Visible = extSourceGUISettingsInfo.RidesBook_Months_Column32Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column33Visible = extSourceGUISettingsInfo.RidesBook_Months_Column33Visible;
            extUserGuiSettingsForUpdate.RidesBook_Months_Column34Visible = extSourceGUISettingsInfo.RidesBook_Months_Column34Visible;
            // This closes the Months block. With the 42 Rides and 39 Days flags, 42 + 39 + 36 =
            // 117 visibility flags are written before any other setting.
            extUserGuiSettingsForUpdate.RidesBook_Months_Column35Visible = extSourceGUISettingsInfo.RidesBook_Months_Column35Visible;
            // These values are copied as they are, with no range check. Whatever limit or percent
            // the source holds is stored unchanged.
            extUserGuiSettingsForUpdate.NullRideLengthLimitKm = extSourceGUISettingsInfo.NullRideLengthLimitKm;
            // The limit and DontShowNullRides are copied with no condition on each other, so a
            // stored limit is kept even while the flag is false.
            extUserGuiSettingsForUpdate.DontShowNullRides = extSourceGUISettingsInfo.DontShowNullRides;
            extUserGuiSettingsForUpdate.AutomaticallyOpenLastOpenedRidesBook = extSourceGUISettingsInfo.AutomaticallyOpenLastOpenedRidesBook;
            // LastOpenedRidesBookDevice is copied even when AutomaticallyOpenLastOpenedRidesBook
            // is false, so the device value stays stored while the option is off.
            extUserGuiSettingsForUpdate.LastOpenedRidesBookDevice = extSourceGUISettingsInfo.LastOpenedRidesBookDevice;
            extUserGuiSettingsForUpdate.FuelVolumeReportDifferencePercent = extSourceGUISettingsInfo.FuelVolumeReportDifferencePercent;
            // The target collection is emptied and refilled rather than replaced, so bindings and
            // references to it stay valid. Source order and duplicates are kept as they are. If
            // the source RideReasons is null, the loop throws after the earlier fields have
            // already been copied, leaving the target partly updated.
            extUserGuiSettingsForUpdate.RideReasons.Clear();
            // The source list is enumerated once. A source with no items leaves the target list
            // empty rather than unchanged.
            foreach(RidesBookRideReason item in extSourceGUISettingsInfo.RideReasons)
            {
                // Items are appended one at a time in enumeration order. With source reasons A, B,
                // A, the target ends as A, B, A.
                extUserGuiSettingsForUpdate.RideReasons.Add(item);
            }
            // The stored settings spell this member DetectuserInactivity, while the view side uses
            // DetectUserInactivity. The two are paired here by hand.
            extUserGuiSettingsForUpdate.DetectuserInactivity = extSourceGUISettingsInfo.DetectUserInactivity;
            // If the RideReasons loop above threw, this assignment never ran, and neither did any
            // after it down to ShowDescriptionInMobileAppDevicesList, so those settings keep their
            // old stored values.
            extUserGuiSettingsForUpdate.AutoSwitchOnTracesByBaseStation = extSourceGUISettingsInfo.AutoSwitchOnTracesByBaseStation;
            // Units is assigned directly with no conversion. Values already copied, such as
            // NullRideLengthLimitKm, are not rescaled when the unit changes.
            extUserGuiSettingsForUpdate.Units = extSourceGUISettingsInfo.Units;
            extUserGuiSettingsForUpdate.TransparentMapDevicesList = extSourceGUISettingsInfo.TransparentMapDevicesList;

            // Each table keeps its own sort member and direction. Copying only one of a pair would
            // restore a column with the wrong direction.
            extUserGuiSettingsForUpdate.RidesView_SortMember = extSourceGUISettingsInfo.RidesView_SortMember;
            // The view side holds the direction in a different type, which is why the explicit
            // cast is needed. For an integer or enum source, C# converts by the underlying number
            // and does not check that it names a defined SortDirection member, so an out-of-range
            // value is stored as it is.
            extUserGuiSettingsForUpdate.RidesView_SortDirection = (SortDirection)extSourceGUISettingsInfo.RidesView_SortDirection;
            // Sort members are copied as they are, with no check that they name a column of the
            // matching table.
            extUserGuiSettingsForUpdate.DaysView_SortMember = extSourceGUISettingsInfo.DaysView_SortMember;
            // The Days direction goes through the same unchecked cast as the Rides direction
            // above.
            extUserGuiSettingsForUpdate.DaysView_SortDirection = (SortDirection)extSourceGUISettingsInfo.DaysView_SortDirection;
            extUserGuiSettingsForUpdate.MonthsView_SortMember = extSourceGUISettingsInfo.MonthsView_SortMember;
            extUserGuiSettingsForUpdate.MonthsView_SortDirection = (SortDirection)extSourceGUISettingsInfo.MonthsView_SortDirection;

            // ShowRouteAlarmOnWeb and the two map options below are copied without reference to
            // any other setting.
            extUserGuiSettingsForUpdate.ShowRouteAlarmOnWeb = extSourceGUISettingsInfo.ShowRouteAlarmOnWeb;

            extUserGuiSettingsForUpdate.AutoShowActiveRouteInMap = extSourceGUISettingsInfo.AutoShowActiveRouteInMap;

            extUserGuiSettingsForUpdate.SearchAndFilterDevicesInMap = extSourceGUISettingsInfo.SearchAndFilterDevicesInMap;

            // This is the last member written. Any member of WebGUISettings not named in this
            // method keeps exactly the value it had before the call.
            extUserGuiSettingsForUpdate.ShowDescriptionInMobileAppDevicesList = extSourceGUISettingsInfo.ShowDescriptionInMobileAppDevicesList;
        }

        /// <summary>
        /// Mirrors UpdateGUISettings field for field, but the target is another view settings
        /// object. A setting added to one of these two methods must be added to the other too, or
        /// it will be kept in one direction only.
        /// </summary>
        public void Copy(IRidesBookViewGUISettingsInfo extSourceGUISettingsInfo,
            IRidesBookViewGUISettingsInfo extDestinationGUISettingsInfo)
        {
            // Both references are checked before any write, so a null argument leaves the
            // destination as it was. As in UpdateGUISettings, the source is checked first.
            if (extSourceGUISettingsInfo == null) throw new ArgumentNullException("extSourceGUISettingsInfo");
            // Source and destination are not compared, so passing one object as both is allowed.
            // This matters for RideReasons below.
            if (extDestinationGUISettingsInfo == null) throw new ArgumentNullException("extDestinationGUISettingsInfo");

            // Rides table columns 0 to 41, the same 42 flags as in UpdateGUISettings.
            extDestinationGUISettingsInfo.RidesBook_Rides_Column0Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column0Visible;
            // Both sides are the same interface, so every assignment reads and writes members with
            // identical names. This Rides block matches the one in UpdateGUISettings member for
            // member.
            extDestinationGUISettingsInfo.RidesBook_Rides_Column1Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column1Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column2Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column2Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column3Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column3Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column4Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column4Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column5Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column5Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column6Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column6Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column7Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column7Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column8Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column8Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column9Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column9Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column10Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column10Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column11Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column11Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column12Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column12Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column13Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column13Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column14Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column14Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column15Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column15Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column16Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column16Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column17Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column17Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column18Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column18Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column19Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column19Visible;
            // If any getter or setter throws, the copy stops at that member, and the destination
            // is left with a mix of new and old values.
            extDestinationGUISettingsInfo.RidesBook_Rides_Column20Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column20Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column21Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column21Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column22Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column22Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column23Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column23Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column24Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column24Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column25Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column25Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column26Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column26Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column27Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column27Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column28Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column28Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column29Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column29Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column30Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column30Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column31Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column31Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column32Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column32Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column33Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column33Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column34Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column34Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column35Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column35Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column36Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column36Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column37Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column37Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column38Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column38Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column39Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column39Visible;
            extDestinationGUISettingsInfo.RidesBook_Rides_Column40Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column40Visible;
            // Column41 is the highest Rides index copied here as well. A higher Rides number would
            // keep the destination's own value.
            extDestinationGUISettingsInfo.RidesBook_Rides_Column41Visible = extSourceGUISettingsInfo.RidesBook_Rides_Column41Visible;

            // Days table columns 0 to 38, the same 39 flags as in UpdateGUISettings.
            extDestinationGUISettingsInfo.RidesBook_Days_Column0Visible = extSourceGUISettingsInfo.RidesBook_Days_Column0Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column1Visible = extSourceGUISettingsInfo.RidesBook_Days_Column1Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column2Visible = extSourceGUISettingsInfo.RidesBook_Days_Column2Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column3Visible = extSourceGUISettingsInfo.RidesBook_Days_Column3Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column4Visible = extSourceGUISettingsInfo.RidesBook_Days_Column4Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column5Visible = extSourceGUISettingsInfo.RidesBook_Days_Column5Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column6Visible = extSourceGUISettingsInfo.RidesBook_Days_Column6Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column7Visible = extSourceGUISettingsInfo.RidesBook_Days_Column7Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column8Visible = extSourceGUISettingsInfo.RidesBook_Days_Column8Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column9Visible = extSourceGUISettingsInfo.RidesBook_Days_Column9Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column10Visible = extSourceGUISettingsInfo.RidesBook_Days_Column10Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column11Visible = extSourceGUISettingsInfo.RidesBook_Days_Column11Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column12Visible = extSourceGUISettingsInfo.RidesBook_Days_Column12Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column13Visible = extSourceGUISettingsInfo.RidesBook_Days_Column13Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column14Visible = extSourceGUISettingsInfo.RidesBook_Days_Column14Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column15Visible = extSourceGUISettingsInfo.RidesBook_Days_Column15Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column16Visible = extSourceGUISettingsInfo.RidesBook_Days_Column16Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column17Visible = extSourceGUISettingsInfo.RidesBook_Days_Column17Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column18Visible = extSourceGUISettingsInfo.RidesBook_Days_Column18Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column19Visible = extSourceGUISettingsInfo.RidesBook_Days_Column19Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column20Visible = extSourceGUISettingsInfo.RidesBook_Days_Column20Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column21Visible = extSourceGUISettingsInfo.RidesBook_Days_Column21Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column22Visible = extSourceGUISettingsInfo.RidesBook_Days_Column22Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column23Visible = extSourceGUISettingsInfo.RidesBook_Days_Column23Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column24Visible = extSourceGUISettingsInfo.RidesBook_Days_Column24Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column25Visible = extSourceGUISettingsInfo.RidesBook_Days_Column25Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column26Visible = extSourceGUISettingsInfo.RidesBook_Days_Column26Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column27Visible = extSourceGUISettingsInfo.RidesBook_Days_Column27Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column28Visible = extSourceGUISettingsInfo.RidesBook_Days_Column28Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column29Visible = extSourceGUISettingsInfo.RidesBook_Days_Column29Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column30Visible = extSourceGUISettingsInfo.RidesBook_Days_Column30Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column31Visible = extSourceGUISettingsInfo.RidesBook_Days_Column31Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column32Visible = extSourceGUISettingsInfo.RidesBook_Days_Column32Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column33Visible = extSourceGUISettingsInfo.RidesBook_Days_Column33Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column34Visible = extSourceGUISettingsInfo.RidesBook_Days_Column34Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column35Visible = extSourceGUISettingsInfo.RidesBook_Days_Column35Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column36Visible = extSourceGUISettingsInfo.RidesBook_Days_Column36Visible;
            extDestinationGUISettingsInfo.RidesBook_Days_Column37Visible = extSourceGUISettingsInfo.RidesBook_Days_Column37Visible;
            // Column38 ends the Days block, matching the upper bound used when writing to the
            // stored settings.
            extDestinationGUISettingsInfo.RidesBook_Days_Column38Visible = extSourceGUISettingsInfo.RidesBook_Days_Column38Visible;

            // Months table columns 0 to 35, the same 36 flags as in UpdateGUISettings.
            extDestinationGUISettingsInfo.RidesBook_Months_Column0Visible = extSourceGUISettingsInfo.RidesBook_Months_Column0Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column1Visible = extSourceGUISettingsInfo.RidesBook_Months_Column1Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column2Visible = extSourceGUISettingsInfo.RidesBook_Months_Column2Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column3Visible = extSourceGUISettingsInfo.RidesBook_Months_Column3Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column4Visible = extSourceGUISettingsInfo.RidesBook_Months_Column4Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column5Visible = extSourceGUISettingsInfo.RidesBook_Months_Column5Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column6Visible = extSourceGUISettingsInfo.RidesBook_Months_Column6Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column7Visible = extSourceGUISettingsInfo.RidesBook_Months_Column7Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column8Visible = extSourceGUISettingsInfo.RidesBook_Months_Column8Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column9Visible = extSourceGUISettingsInfo.RidesBook_Months_Column9Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column10Visible = extSourceGUISettingsInfo.RidesBook_Months_Column10Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column11Visible = extSourceGUISettingsInfo.RidesBook_Months_Column11Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column12Visible = extSourceGUISettingsInfo.RidesBook_Months_Column12Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column13Visible = extSourceGUISettingsInfo.RidesBook_Months_Column13Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column14Visible = extSourceGUISettingsInfo.RidesBook_Months_Column14Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column15Visible = extSourceGUISettingsInfo.RidesBook_Months_Column15Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column16Visible = extSourceGUISettingsInfo.RidesBook_Months_Column16Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column17Visible = extSourceGUISettingsInfo.RidesBook_Months_Column17Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column18Visible = extSourceGUISettingsInfo.RidesBook_Months_Column18Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column19Visible = extSourceGUISettingsInfo.RidesBook_Months_Column19Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column20Visible = extSourceGUISettingsInfo.RidesBook_Months_Column20Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column21Visible = extSourceGUISettingsInfo.RidesBook_Months_Column21Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column22Visible = extSourceGUISettingsInfo.RidesBook_Months_Column22Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column23Visible = extSourceGUISettingsInfo.RidesBook_Months_Column23Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column24Visible = extSourceGUISettingsInfo.RidesBook_Months_Column24Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column25Visible = extSourceGUISettingsInfo.RidesBook_Months_Column25Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column26Visible = extSourceGUISettingsInfo.RidesBook_Months_Column26Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column27Visible = extSourceGUISettingsInfo.RidesBook_Months_Column27Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column28Visible = extSourceGUISettingsInfo.RidesBook_Months_Column28Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column29Visible = extSourceGUISettingsInfo.RidesBook_Months_Column29Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column30Visible = extSourceGUISettingsInfo.RidesBook_Months_Column30Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column31Visible = extSourceGUISettingsInfo.RidesBook_Months_Column31Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column32Visible = extSourceGUISettingsInfo.RidesBook_Months_Column32Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column33Visible = extSourceGUISettingsInfo.RidesBook_Months_Column33Visible;
            extDestinationGUISettingsInfo.RidesBook_Months_Column34Visible = extSourceGUISettingsInfo.RidesBook_Months_Column34Visible;
            // At this point 117 flags have been copied, the same total as in UpdateGUISettings.
            extDestinationGUISettingsInfo.RidesBook_Months_Column35Visible = extSourceGUISettingsInfo.RidesBook_Months_Column35Visible;
            // Values are copied unchanged, with no range check on the limit or percent.
            extDestinationGUISettingsInfo.NullRideLengthLimitKm = extSourceGUISettingsInfo.NullRideLengthLimitKm;
            // DontShowNullRides and NullRideLengthLimitKm are both copied every time, so the
            // destination never pairs its own limit with the source's flag.
            extDestinationGUISettingsInfo.DontShowNullRides = extSourceGUISettingsInfo.DontShowNullRides;
            extDestinationGUISettingsInfo.AutomaticallyOpenLastOpenedRidesBook = extSourceGUISettingsInfo.AutomaticallyOpenLastOpenedRidesBook;
            // The last opened device is copied even when automatic opening is off in the source.
            extDestinationGUISettingsInfo.LastOpenedRidesBookDevice = extSourceGUISettingsInfo.LastOpenedRidesBookDevice;
            extDestinationGUISettingsInfo.FuelVolumeReportDifferencePercent = extSourceGUISettingsInfo.FuelVolumeReportDifferencePercent;
            // The target collection is emptied and refilled rather than replaced, so anything
            // bound to it keeps the same instance. Order and duplicates follow the source. A null
            // source collection throws here, after the earlier settings have already been written.
            extDestinationGUISettingsInfo.RideReasons.Clear();
            // An empty source list leaves the destination list empty too, not holding its earlier
            // items.
            foreach (RidesBookRideReason item in extSourceGUISettingsInfo.RideReasons)
            {
                extDestinationGUISettingsInfo.RideReasons.Add(item);
            }
            // Both sides are the interface here, so the member is spelled DetectUserInactivity on
            // each side, unlike the mixed pairing in UpdateGUISettings.
            extDestinationGUISettingsInfo.DetectUserInactivity = extSourceGUISettingsInfo.DetectUserInactivity;
            // If the RideReasons loop threw, this member and every one after it keep the
            // destination's earlier values.
            extDestinationGUISettingsInfo.AutoSwitchOnTracesByBaseStation = extSourceGUISettingsInfo.AutoSwitchOnTracesByBaseStation;
            // Units is copied alone. The limit copied above is not rescaled to match.
            extDestinationGUISettingsInfo.Units = extSourceGUISettingsInfo.Units;
            extDestinationGUISettingsInfo.TransparentMapDevicesList = extSourceGUISettingsInfo.TransparentMapDevicesList;

            // Sort member and direction are copied as pairs for each table, so the restored sort
            // matches what was saved.
            extDestinationGUISettingsInfo.RidesView_SortMember = extSourceGUISettingsInfo.RidesView_SortMember;
            // No cast is needed here because source and destination use the same direction type.
            // The cast to SortDirection happens only when writing to WebGUISettings.
            extDestinationGUISettingsInfo.RidesView_SortDirection = extSourceGUISettingsInfo.RidesView_SortDirection;
            // Sort members are copied as plain values, with no check that they name a column of
            // the matching table.
            extDestinationGUISettingsInfo.DaysView_SortMember = extSourceGUISettingsInfo.DaysView_SortMember;
            extDestinationGUISettingsInfo.DaysView_SortDirection = extSourceGUISettingsInfo.DaysView_SortDirection;
            extDestinationGUISettingsInfo.MonthsView_SortMember = extSourceGUISettingsInfo.MonthsView_SortMember;
            extDestinationGUISettingsInfo.MonthsView_SortDirection = extSourceGUISettingsInfo.MonthsView_SortDirection;

            // These three assignments match the last three map and alarm assignments before the
            // final one in UpdateGUISettings, in the same order.
            extDestinationGUISettingsInfo.ShowRouteAlarmOnWeb = extSourceGUISettingsInfo.ShowRouteAlarmOnWeb;
            extDestinationGUISettingsInfo.AutoShowActiveRouteInMap = extSourceGUISettingsInfo.AutoShowActiveRouteInMap;
            extDestinationGUISettingsInfo.SearchAndFilterDevicesInMap = extSourceGUISettingsInfo.SearchAndFilterDevicesInMap;

            // Any member of the destination not named in this method keeps the value it had before
            // the call.
            extDestinationGUISettingsInfo.ShowDescriptionInMobileAppDevicesList = extSourceGUISettingsInfo.ShowDescriptionInMobileAppDevicesList;
        }

        #endregion
    }
}
