/*
 * Works out which columns of the rides book grids are shown, for each table: rides, days, months,
 * engine counters and the through-state tables. The method reduces the selected device to two
 * booleans, a CAN gate and a common gate, and reads the unit system from GUISettings. It then
 * writes every VisibleEx property in one pass. Columns with a metric and an imperial form get an
 * SI and an IMP property, and the unit switch decides which of the two may carry the user's
 * choice. The method keeps no state of its own, and every property it touches is overwritten on
 * each call.
 */
using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using System.Linq.Expressions;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.WEB.ClientSIL.View;
using System.ServiceModel;
using System.Windows;
using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class RidesBookViewModel: ViewModelBase, IRidesBookControlViewModel, IViewModel<IRidesBookView>, IGeneralViewModel, AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>, IRidesBookDayDataInfoProvider, IReinitializable
    {
        #region private void UpdateColumnsVisibilityBy_CAN_InUseAndGUIUnits()
        /// <summary>
        /// Recomputes every derived column-visibility flag of the rides book from three inputs: the
        /// user's column choices in GUISettings, GUISettings.Units, and the selected device's type
        /// and configuration. Each unit-dependent column has an SI and an IMP flag, and at most one
        /// of the two is ever true after this runs. Both are false when the user has unticked the
        /// column or its device gate is closed. GUISettings must not be null. SelectedDevice may be
        /// null. The method ends by raising change notification, so call it again whenever the
        /// device, its configuration, the units or a column choice changes.
        /// </summary>
        private void UpdateColumnsVisibilityBy_CAN_InUseAndGUIUnits()
        {
            #region true visible
            // The CAN gate starts closed. Only a Level or Universal device whose configuration
            // enables CAN opens it. A null device, or any type not listed in the switch, keeps CAN
            // columns hidden.
            bool trueVisibleCAN = false;
            // The common gate starts open. A null device or an unlisted type therefore shows every
            // non-CAN column the user chose. Only the Temperature and FLS cases close it.
            bool trueVisibleCommon = true;
            // With no device selected, the switch is skipped. The result is CAN false and common
            // true, so only the ungated and common-gated columns follow the user's choices.
            if (SelectedDevice != null)
                switch (SelectedDevice.DeviceType)
                {
                    // A Level device never touches the common gate, so it keeps every common-gated
                    // column the user ticked, whatever its CAN setting. Only the CAN-gated columns
                    // depend on its configuration.
                    case WatchedDeviceType.LevelGC_072:
                        // The cast relies on DeviceType matching the concrete class. A Level-typed
                        // device of another class throws InvalidCastException here, and a null
                        // LevelConfig throws NullReferenceException.
                        trueVisibleCAN = ((LevelWatchedDevice)SelectedDevice).LevelConfig.CAN_InUse;
                        // The break keeps the common gate at its default of true for Level
                        // devices; C# would also reject falling from this non-empty section into
                        // the next label.
                        break;
                    // Universal devices also leave the common gate open, so they differ from Level
                    // devices only in which configuration object supplies the CAN value.
                    case WatchedDeviceType.Universal:
                        // The same applies to Universal devices. They use the CAN_Enabled flag of
                        // UniversalConfig instead of CAN_InUse, but it feeds the same CAN gate.
                        trueVisibleCAN = ((UniversalWatchedDevice)SelectedDevice).UniversalConfig.CAN_Enabled;
                        break;
                    // Temperature and FLS devices close the common gate and leave the CAN gate at
                    // its default of false. For them, both the CAN-only and the common-gated
                    // columns stay hidden whatever the user picked.
                    case WatchedDeviceType.Temperature:
                    // The two labels share one body. Stacked case labels with nothing between them
                    // are the only kind of fall-through C# allows.
                    case WatchedDeviceType.FLS:
                        trueVisibleCommon = false;
                        break;
                }
            #endregion

            // Only SupportedUnits.USA selects the imperial columns. Every other value, including
            // any added later, falls to the default branch and shows the SI columns. Both branches
            // must set the same list of flags with SI and IMP swapped. A flag set in only one
            // branch keeps its previous value after a unit switch and can leave both variants
            // visible.
            switch (GUISettings.Units)
            {
                // Worked example: Units is USA, the device is a Level device with CAN_InUse true,
                // and the user has ticked Rides column 19. Then Column19_IMP becomes true and
                // Column19_SI becomes false. With CAN_InUse false, both become false.
                case SupportedUnits.USA:
                    // Rides column 8 has no device gate. With Units USA its IMP flag equals the
                    // user's tick exactly, ticked giving true and unticked giving false, and SI is
                    // false either way.
                    RidesBook_Rides_Column8_SI_VisibleEx = false;
                    RidesBook_Rides_Column8_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column8Visible;
                    // Columns 13 to 17 repeat the column 8 pattern: a constant false SI flag and
                    // an IMP flag copied from the matching GUISettings choice, with no gate.
                    RidesBook_Rides_Column13_SI_VisibleEx = false;
                    RidesBook_Rides_Column13_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column13Visible;
                    RidesBook_Rides_Column14_SI_VisibleEx = false;
                    RidesBook_Rides_Column14_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column14Visible;
                    RidesBook_Rides_Column15_SI_VisibleEx = false;
                    RidesBook_Rides_Column15_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column15Visible;
                    RidesBook_Rides_Column16_SI_VisibleEx = false;
                    RidesBook_Rides_Column16_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column16Visible;
                    RidesBook_Rides_Column17_SI_VisibleEx = false;
                    RidesBook_Rides_Column17_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column17Visible;
                    // Column 38 is ungated as well. It sits apart from 13 to 17 in numbering but
                    // follows the same one-input rule.
                    RidesBook_Rides_Column38_SI_VisibleEx = false;
                    RidesBook_Rides_Column38_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column38Visible;
                    // Trace for column 39 with a Temperature device and the column ticked:
                    // trueVisibleCommon is false, so IMP becomes true && false, which is false,
                    // and SI is set false here, so the column is hidden in both unit forms.
                    RidesBook_Rides_Column39_SI_VisibleEx = false;
                    // Columns 39 to 41 of the rides table depend on the common gate. A Temperature
                    // or FLS device therefore hides them even if the user ticked them. Columns 8
                    // and 13 to 17 and 38 above follow the user's choice only.
                    RidesBook_Rides_Column39_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column39Visible && trueVisibleCommon;
                    RidesBook_Rides_Column40_SI_VisibleEx = false;
                    RidesBook_Rides_Column40_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column40Visible && trueVisibleCommon;
                    // Column 41 closes the common-gated group of the rides table. For a Level or
                    // Universal device, or with no device, these columns follow the ticks alone,
                    // because the common gate stays true.
                    RidesBook_Rides_Column41_SI_VisibleEx = false;
                    RidesBook_Rides_Column41_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column41Visible && trueVisibleCommon;
                    // Trace for a Universal device whose CAN_Enabled is false: every IMP flag from
                    // here down to column 32 evaluates to false, whatever GUISettings holds, and
                    // every SI flag is a constant false.
                    RidesBook_Rides_Column19_SI_VisibleEx = false;
                    // Columns 19 to 29 and 32 of the rides table are shown only when the user
                    // ticked them and the device reports CAN data.
                    RidesBook_Rides_Column19_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column19Visible && trueVisibleCAN;
                    RidesBook_Rides_Column20_SI_VisibleEx = false;
                    RidesBook_Rides_Column20_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column20Visible && trueVisibleCAN;
                    RidesBook_Rides_Column21_SI_VisibleEx = false;
                    RidesBook_Rides_Column21_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column21Visible && trueVisibleCAN;
                    RidesBook_Rides_Column22_SI_VisibleEx = false;
                    RidesBook_Rides_Column22_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column22Visible && trueVisibleCAN;
                    RidesBook_Rides_Column23_SI_VisibleEx = false;
                    RidesBook_Rides_Column23_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column23Visible && trueVisibleCAN;
                    RidesBook_Rides_Column24_SI_VisibleEx = false;
                    RidesBook_Rides_Column24_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column24Visible && trueVisibleCAN;
                    RidesBook_Rides_Column25_SI_VisibleEx = false;
                    RidesBook_Rides_Column25_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column25Visible && trueVisibleCAN;
                    RidesBook_Rides_Column26_SI_VisibleEx = false;
                    RidesBook_Rides_Column26_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column26Visible && trueVisibleCAN;
                    RidesBook_Rides_Column27_SI_VisibleEx = false;
                    RidesBook_Rides_Column27_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column27Visible && trueVisibleCAN;
                    RidesBook_Rides_Column28_SI_VisibleEx = false;
                    RidesBook_Rides_Column28_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column28Visible && trueVisibleCAN;
                    RidesBook_Rides_Column29_SI_VisibleEx = false;
                    RidesBook_Rides_Column29_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column29Visible && trueVisibleCAN;
                    // Column 32 shares the CAN gate with 19 to 29. Columns 30 and 31 between them
                    // have no unit pair, so they are set once after the switch instead of here.
                    RidesBook_Rides_Column32_SI_VisibleEx = false;
                    RidesBook_Rides_Column32_IMP_VisibleEx = GUISettings.RidesBook_Rides_Column32Visible && trueVisibleCAN;
                    // The days table starts here. Its ungated unit columns 5, 7, 9, 11 and 12
                    // behave like rides column 8: IMP copies the tick, SI is false.
                    RidesBook_Days_Column5_SI_VisibleEx = false;
                    RidesBook_Days_Column5_IMP_VisibleEx = GUISettings.RidesBook_Days_Column5Visible;
                    RidesBook_Days_Column7_SI_VisibleEx = false;
                    RidesBook_Days_Column7_IMP_VisibleEx = GUISettings.RidesBook_Days_Column7Visible;
                    RidesBook_Days_Column9_SI_VisibleEx = false;
                    RidesBook_Days_Column9_IMP_VisibleEx = GUISettings.RidesBook_Days_Column9Visible;
                    RidesBook_Days_Column11_SI_VisibleEx = false;
                    RidesBook_Days_Column11_IMP_VisibleEx = GUISettings.RidesBook_Days_Column11Visible;
                    RidesBook_Days_Column12_SI_VisibleEx = false;
                    RidesBook_Days_Column12_IMP_VisibleEx = GUISettings.RidesBook_Days_Column12Visible;
                    // Trace for an FLS device with days column 13 ticked: the common gate is
                    // false, so IMP is false and SI is false, and the column disappears.
                    RidesBook_Days_Column13_SI_VisibleEx = false;
                    // Days columns 13 to 18 and 37 depend on the common gate. Days columns 5, 7,
                    // 9, 11 and 12 above depend on the user's choice alone.
                    RidesBook_Days_Column13_IMP_VisibleEx = GUISettings.RidesBook_Days_Column13Visible && trueVisibleCommon;
                    RidesBook_Days_Column14_SI_VisibleEx = false;
                    RidesBook_Days_Column14_IMP_VisibleEx = GUISettings.RidesBook_Days_Column14Visible && trueVisibleCommon;
                    RidesBook_Days_Column15_SI_VisibleEx = false;
                    RidesBook_Days_Column15_IMP_VisibleEx = GUISettings.RidesBook_Days_Column15Visible && trueVisibleCommon;
                    RidesBook_Days_Column16_SI_VisibleEx = false;
                    RidesBook_Days_Column16_IMP_VisibleEx = GUISettings.RidesBook_Days_Column16Visible && trueVisibleCommon;
                    RidesBook_Days_Column17_SI_VisibleEx = false;
                    RidesBook_Days_Column17_IMP_VisibleEx = GUISettings.RidesBook_Days_Column17Visible && trueVisibleCommon;
                    RidesBook_Days_Column18_SI_VisibleEx = false;
                    RidesBook_Days_Column18_IMP_VisibleEx = GUISettings.RidesBook_Days_Column18Visible && trueVisibleCommon;
                    // Days column 37 is placed with the common-gated block 13 to 18 rather than in
                    // numeric order. Its gate is what groups it.
                    RidesBook_Days_Column37_SI_VisibleEx = false;
                    RidesBook_Days_Column37_IMP_VisibleEx = GUISettings.RidesBook_Days_Column37Visible && trueVisibleCommon;
                    // With SelectedDevice null, the CAN gate stays false, so days columns 19 to 34
                    // and 38 are all hidden here. Days 13 to 18 and 37 still follow the ticks,
                    // because the common gate stays true.
                    RidesBook_Days_Column19_SI_VisibleEx = false;
                    // Days columns 19 to 34 and 38 need both the user's choice and the CAN gate.
                    RidesBook_Days_Column19_IMP_VisibleEx = GUISettings.RidesBook_Days_Column19Visible && trueVisibleCAN;
                    RidesBook_Days_Column20_SI_VisibleEx = false;
                    RidesBook_Days_Column20_IMP_VisibleEx = GUISettings.RidesBook_Days_Column20Visible && trueVisibleCAN;
                    RidesBook_Days_Column21_SI_VisibleEx = false;
                    RidesBook_Days_Column21_IMP_VisibleEx = GUISettings.RidesBook_Days_Column21Visible && trueVisibleCAN;
                    RidesBook_Days_Column22_SI_VisibleEx = false;
                    RidesBook_Days_Column22_IMP_VisibleEx = GUISettings.RidesBook_Days_Column22Visible && trueVisibleCAN;
                    RidesBook_Days_Column23_SI_VisibleEx = false;
                    RidesBook_Days_Column23_IMP_VisibleEx = GUISettings.RidesBook_Days_Column23Visible && trueVisibleCAN;
                    RidesBook_Days_Column24_SI_VisibleEx = false;
                    RidesBook_Days_Column24_IMP_VisibleEx = GUISettings.RidesBook_Days_Column24Visible && trueVisibleCAN;
                    RidesBook_Days_Column25_SI_VisibleEx = false;
                    RidesBook_Days_Column25_IMP_VisibleEx = GUISettings.RidesBook_Days_Column25Visible && trueVisibleCAN;
                    RidesBook_Days_Column26_SI_VisibleEx = false;
                    RidesBook_Days_Column26_IMP_VisibleEx = GUISettings.RidesBook_Days_Column26Visible && trueVisibleCAN;
                    RidesBook_Days_Column27_SI_VisibleEx = false;
                    RidesBook_Days_Column27_IMP_VisibleEx = GUISettings.RidesBook_Days_Column27Visible && trueVisibleCAN;
                    RidesBook_Days_Column28_SI_VisibleEx = false;
                    RidesBook_Days_Column28_IMP_VisibleEx = GUISettings.RidesBook_Days_Column28Visible && trueVisibleCAN;
                    RidesBook_Days_Column29_SI_VisibleEx = false;
                    RidesBook_Days_Column29_IMP_VisibleEx = GUISettings.RidesBook_Days_Column29Visible && trueVisibleCAN;
                    RidesBook_Days_Column30_SI_VisibleEx = false;
                    RidesBook_Days_Column30_IMP_VisibleEx = GUISettings.RidesBook_Days_Column30Visible && trueVisibleCAN;
                    RidesBook_Days_Column31_SI_VisibleEx = false;
                    RidesBook_Days_Column31_IMP_VisibleEx = GUISettings.RidesBook_Days_Column31Visible && trueVisibleCAN;
                    RidesBook_Days_Column32_SI_VisibleEx = false;
                    RidesBook_Days_Column32_IMP_VisibleEx = GUISettings.RidesBook_Days_Column32Visible && trueVisibleCAN;
                    RidesBook_Days_Column33_SI_VisibleEx = false;
                    RidesBook_Days_Column33_IMP_VisibleEx = GUISettings.RidesBook_Days_Column33Visible && trueVisibleCAN;
                    RidesBook_Days_Column34_SI_VisibleEx = false;
                    RidesBook_Days_Column34_IMP_VisibleEx = GUISettings.RidesBook_Days_Column34Visible && trueVisibleCAN;
                    // Days column 38 is CAN-gated while days column 37 above is common-gated. Two
                    // adjacent numbers take different gates, so check the gate per column and not
                    // by range.
                    RidesBook_Days_Column38_SI_VisibleEx = false;
                    RidesBook_Days_Column38_IMP_VisibleEx = GUISettings.RidesBook_Days_Column38Visible && trueVisibleCAN;
                    // The months table begins. Columns 2, 4, 6, 8, 9 and 10 have no gate, so only
                    // the user's tick decides their IMP flag.
                    RidesBook_Months_Column2_SI_VisibleEx = false;
                    RidesBook_Months_Column2_IMP_VisibleEx = GUISettings.RidesBook_Months_Column2Visible;
                    RidesBook_Months_Column4_SI_VisibleEx = false;
                    RidesBook_Months_Column4_IMP_VisibleEx = GUISettings.RidesBook_Months_Column4Visible;
                    RidesBook_Months_Column6_SI_VisibleEx = false;
                    RidesBook_Months_Column6_IMP_VisibleEx = GUISettings.RidesBook_Months_Column6Visible;
                    RidesBook_Months_Column8_SI_VisibleEx = false;
                    RidesBook_Months_Column8_IMP_VisibleEx = GUISettings.RidesBook_Months_Column8Visible;
                    RidesBook_Months_Column9_SI_VisibleEx = false;
                    RidesBook_Months_Column9_IMP_VisibleEx = GUISettings.RidesBook_Months_Column9Visible;
                    RidesBook_Months_Column10_SI_VisibleEx = false;
                    RidesBook_Months_Column10_IMP_VisibleEx = GUISettings.RidesBook_Months_Column10Visible;
                    RidesBook_Months_Column12_SI_VisibleEx = false;
                    // Months columns 12 to 17 depend on the common gate. Columns 31 to 33 below do
                    // not, while column 34 does.
                    RidesBook_Months_Column12_IMP_VisibleEx = GUISettings.RidesBook_Months_Column12Visible && trueVisibleCommon;
                    RidesBook_Months_Column13_SI_VisibleEx = false;
                    RidesBook_Months_Column13_IMP_VisibleEx = GUISettings.RidesBook_Months_Column13Visible && trueVisibleCommon;
                    RidesBook_Months_Column14_SI_VisibleEx = false;
                    RidesBook_Months_Column14_IMP_VisibleEx = GUISettings.RidesBook_Months_Column14Visible && trueVisibleCommon;
                    RidesBook_Months_Column15_SI_VisibleEx = false;
                    RidesBook_Months_Column15_IMP_VisibleEx = GUISettings.RidesBook_Months_Column15Visible && trueVisibleCommon;
                    RidesBook_Months_Column16_SI_VisibleEx = false;
                    RidesBook_Months_Column16_IMP_VisibleEx = GUISettings.RidesBook_Months_Column16Visible && trueVisibleCommon;
                    RidesBook_Months_Column17_SI_VisibleEx = false;
                    RidesBook_Months_Column17_IMP_VisibleEx = GUISettings.RidesBook_Months_Column17Visible && trueVisibleCommon;
                    // Months columns 31 to 33 ignore the device gates, so they stay visible for
                    // Temperature and FLS devices whenever they are ticked.
                    RidesBook_Months_Column31_SI_VisibleEx = false;
                    RidesBook_Months_Column31_IMP_VisibleEx = GUISettings.RidesBook_Months_Column31Visible;
                    RidesBook_Months_Column32_SI_VisibleEx = false;
                    RidesBook_Months_Column32_IMP_VisibleEx = GUISettings.RidesBook_Months_Column32Visible;
                    RidesBook_Months_Column33_SI_VisibleEx = false;
                    RidesBook_Months_Column33_IMP_VisibleEx = GUISettings.RidesBook_Months_Column33Visible;
                    // Column 34 goes back to the common gate. On a Temperature or FLS device it is
                    // hidden while 31 to 33 above still show when ticked.
                    RidesBook_Months_Column34_SI_VisibleEx = false;
                    RidesBook_Months_Column34_IMP_VisibleEx = GUISettings.RidesBook_Months_Column34Visible && trueVisibleCommon;
                    // Months column 18 starts the CAN-gated block. With Units USA and the CAN gate
                    // open, a ticked column 18 gives IMP true and SI false, and an unticked one
                    // gives both false.
                    RidesBook_Months_Column18_SI_VisibleEx = false;
                    // Months columns 18 to 28 and 35 need the CAN gate.
                    RidesBook_Months_Column18_IMP_VisibleEx = GUISettings.RidesBook_Months_Column18Visible && trueVisibleCAN;
                    RidesBook_Months_Column19_SI_VisibleEx = false;
                    RidesBook_Months_Column19_IMP_VisibleEx = GUISettings.RidesBook_Months_Column19Visible && trueVisibleCAN;
                    RidesBook_Months_Column20_SI_VisibleEx = false;
                    RidesBook_Months_Column20_IMP_VisibleEx = GUISettings.RidesBook_Months_Column20Visible && trueVisibleCAN;
                    RidesBook_Months_Column21_SI_VisibleEx = false;
                    RidesBook_Months_Column21_IMP_VisibleEx = GUISettings.RidesBook_Months_Column21Visible && trueVisibleCAN;
                    RidesBook_Months_Column22_SI_VisibleEx = false;
                    RidesBook_Months_Column22_IMP_VisibleEx = GUISettings.RidesBook_Months_Column22Visible && trueVisibleCAN;
                    RidesBook_Months_Column23_SI_VisibleEx = false;
                    RidesBook_Months_Column23_IMP_VisibleEx = GUISettings.RidesBook_Months_Column23Visible && trueVisibleCAN;
                    RidesBook_Months_Column24_SI_VisibleEx = false;
                    RidesBook_Months_Column24_IMP_VisibleEx = GUISettings.RidesBook_Months_Column24Visible && trueVisibleCAN;
                    RidesBook_Months_Column25_SI_VisibleEx = false;
                    RidesBook_Months_Column25_IMP_VisibleEx = GUISettings.RidesBook_Months_Column25Visible && trueVisibleCAN;
                    RidesBook_Months_Column26_SI_VisibleEx = false;
                    RidesBook_Months_Column26_IMP_VisibleEx = GUISettings.RidesBook_Months_Column26Visible && trueVisibleCAN;
                    RidesBook_Months_Column27_SI_VisibleEx = false;
                    RidesBook_Months_Column27_IMP_VisibleEx = GUISettings.RidesBook_Months_Column27Visible && trueVisibleCAN;
                    RidesBook_Months_Column28_SI_VisibleEx = false;
                    RidesBook_Months_Column28_IMP_VisibleEx = GUISettings.RidesBook_Months_Column28Visible && trueVisibleCAN;
                    // Months column 35 is out of numeric order but belongs to the CAN-gated block,
                    // next to 18 to 28.
                    RidesBook_Months_Column35_SI_VisibleEx = false;
                    RidesBook_Months_Column35_IMP_VisibleEx = GUISettings.RidesBook_Months_Column35Visible && trueVisibleCAN;
                    // The engine counter columns have no user choice. Columns 6 and 8 are always
                    // shown in the active unit. Columns 7 and 9 appear only when the CAN gate is
                    // open.
                    RidesBook_EngineCounters_Column6_SI_VisibleEx = false;
                    // Column 6 reads neither gate nor any setting, so with Units USA it is true
                    // even when no device is selected or the device is Temperature or FLS.
                    RidesBook_EngineCounters_Column6_IMP_VisibleEx = true;
                    RidesBook_EngineCounters_Column7_SI_VisibleEx = false;
                    // Column 7 reads only the CAN gate. A Level device with CAN_InUse true shows
                    // it, and the same device with CAN_InUse false hides it. The user cannot
                    // switch it off.
                    RidesBook_EngineCounters_Column7_IMP_VisibleEx = trueVisibleCAN;
                    RidesBook_EngineCounters_Column8_SI_VisibleEx = false;
                    // Column 8 is constant like column 6: IMP true and SI false in this branch,
                    // for every device.
                    RidesBook_EngineCounters_Column8_IMP_VisibleEx = true;
                    RidesBook_EngineCounters_Column9_SI_VisibleEx = false;
                    RidesBook_EngineCounters_Column9_IMP_VisibleEx = trueVisibleCAN;

                    // The through-state tables also have no user choice. Their unit columns are
                    // always on in the active unit, except column 9, which is tied to the CAN
                    // gate.
                    RidesBook_RidesThroughState_Column7_SI_VisibleEx = false;
                    // The through-state column 7 pair is fixed per unit: IMP true and SI false in
                    // this branch, whatever the device or GUISettings column choices.
                    RidesBook_RidesThroughState_Column7_IMP_VisibleEx = true;
                    RidesBook_RidesThroughState_Column9_SI_VisibleEx = false;
                    RidesBook_RidesThroughState_Column9_IMP_VisibleEx = trueVisibleCAN;
                    RidesBook_RidesThroughStatePerDay_Column6_SI_VisibleEx = false;
                    // The per-day through-state table has only column 6 as a unit pair in this
                    // method, and it is always on in the active unit.
                    RidesBook_RidesThroughStatePerDay_Column6_IMP_VisibleEx = true;
                    RidesBook_RideThroughStateSums_Column2_SI_VisibleEx = false;
                    // Sums column 2 is always on in the active unit. Sums column 4 is not set in
                    // either branch; it is written after the switch.
                    RidesBook_RideThroughStateSums_Column2_IMP_VisibleEx = true;

                    // Control goes on after the switch, where the unit-independent rides columns,
                    // the through-state column 9 pair and sums column 4 are written for both
                    // branches.
                    break;
                // This branch mirrors the USA branch flag for flag, with the SI flag taking the
                // user or gate value and IMP forced to false. Keep the gate on each column
                // identical in both branches, or a column's visibility will depend on the unit
                // system.
                default:
                    // For any unit other than USA, column 8 SI copies the user's tick and IMP is
                    // forced false. This is the exact swap of the USA branch.
                    RidesBook_Rides_Column8_SI_VisibleEx = GUISettings.RidesBook_Rides_Column8Visible;
                    RidesBook_Rides_Column8_IMP_VisibleEx = false;
                    // Columns 13 to 17 and 38 in SI form carry no gate, just as their IMP forms do
                    // under USA.
                    RidesBook_Rides_Column13_SI_VisibleEx = GUISettings.RidesBook_Rides_Column13Visible;
                    RidesBook_Rides_Column13_IMP_VisibleEx = false;
                    RidesBook_Rides_Column14_SI_VisibleEx = GUISettings.RidesBook_Rides_Column14Visible;
                    RidesBook_Rides_Column14_IMP_VisibleEx = false;
                    RidesBook_Rides_Column15_SI_VisibleEx = GUISettings.RidesBook_Rides_Column15Visible;
                    RidesBook_Rides_Column15_IMP_VisibleEx = false;
                    RidesBook_Rides_Column16_SI_VisibleEx = GUISettings.RidesBook_Rides_Column16Visible;
                    RidesBook_Rides_Column16_IMP_VisibleEx = false;
                    RidesBook_Rides_Column17_SI_VisibleEx = GUISettings.RidesBook_Rides_Column17Visible;
                    RidesBook_Rides_Column17_IMP_VisibleEx = false;
                    RidesBook_Rides_Column38_SI_VisibleEx = GUISettings.RidesBook_Rides_Column38Visible;
                    RidesBook_Rides_Column38_IMP_VisibleEx = false;
                    // This uses the same common gate as the imperial branch above.
                    RidesBook_Rides_Column39_SI_VisibleEx = GUISettings.RidesBook_Rides_Column39Visible && trueVisibleCommon;
                    RidesBook_Rides_Column39_IMP_VisibleEx = false;
                    RidesBook_Rides_Column40_SI_VisibleEx = GUISettings.RidesBook_Rides_Column40Visible && trueVisibleCommon;
                    RidesBook_Rides_Column40_IMP_VisibleEx = false;
                    RidesBook_Rides_Column41_SI_VisibleEx = GUISettings.RidesBook_Rides_Column41Visible && trueVisibleCommon;
                    RidesBook_Rides_Column41_IMP_VisibleEx = false;
                    // This uses the same CAN gate as the imperial branch above.
                    RidesBook_Rides_Column19_SI_VisibleEx = GUISettings.RidesBook_Rides_Column19Visible && trueVisibleCAN;
                    RidesBook_Rides_Column19_IMP_VisibleEx = false;
                    RidesBook_Rides_Column20_SI_VisibleEx = GUISettings.RidesBook_Rides_Column20Visible && trueVisibleCAN;
                    RidesBook_Rides_Column20_IMP_VisibleEx = false;
                    RidesBook_Rides_Column21_SI_VisibleEx = GUISettings.RidesBook_Rides_Column21Visible && trueVisibleCAN;
                    RidesBook_Rides_Column21_IMP_VisibleEx = false;
                    RidesBook_Rides_Column22_SI_VisibleEx = GUISettings.RidesBook_Rides_Column22Visible && trueVisibleCAN;
                    RidesBook_Rides_Column22_IMP_VisibleEx = false;
                    RidesBook_Rides_Column23_SI_VisibleEx = GUISettings.RidesBook_Rides_Column23Visible && trueVisibleCAN;
                    RidesBook_Rides_Column23_IMP_VisibleEx = false;
                    RidesBook_Rides_Column24_SI_VisibleEx = GUISettings.RidesBook_Rides_Column24Visible && trueVisibleCAN;
                    RidesBook_Rides_Column24_IMP_VisibleEx = false;
                    RidesBook_Rides_Column25_SI_VisibleEx = GUISettings.RidesBook_Rides_Column25Visible && trueVisibleCAN;
                    RidesBook_Rides_Column25_IMP_VisibleEx = false;
                    RidesBook_Rides_Column26_SI_VisibleEx = GUISettings.RidesBook_Rides_Column26Visible && trueVisibleCAN;
                    RidesBook_Rides_Column26_IMP_VisibleEx = false;
                    RidesBook_Rides_Column27_SI_VisibleEx = GUISettings.RidesBook_Rides_Column27Visible && trueVisibleCAN;
                    RidesBook_Rides_Column27_IMP_VisibleEx = false;
                    RidesBook_Rides_Column28_SI_VisibleEx = GUISettings.RidesBook_Rides_Column28Visible && trueVisibleCAN;
                    RidesBook_Rides_Column28_IMP_VisibleEx = false;
                    RidesBook_Rides_Column29_SI_VisibleEx = GUISettings.RidesBook_Rides_Column29Visible && trueVisibleCAN;
                    RidesBook_Rides_Column29_IMP_VisibleEx = false;
                    // Column 32 in SI form keeps the CAN gate, matching its IMP form in the USA
                    // branch.
                    RidesBook_Rides_Column32_SI_VisibleEx = GUISettings.RidesBook_Rides_Column32Visible && trueVisibleCAN;
                    RidesBook_Rides_Column32_IMP_VisibleEx = false;
                    // The SI side of the days table starts here. Columns 5, 7, 9, 11 and 12 copy
                    // the user's tick with no gate.
                    RidesBook_Days_Column5_SI_VisibleEx = GUISettings.RidesBook_Days_Column5Visible;
                    RidesBook_Days_Column5_IMP_VisibleEx = false;
                    RidesBook_Days_Column7_SI_VisibleEx = GUISettings.RidesBook_Days_Column7Visible;
                    RidesBook_Days_Column7_IMP_VisibleEx = false;
                    RidesBook_Days_Column9_SI_VisibleEx = GUISettings.RidesBook_Days_Column9Visible;
                    RidesBook_Days_Column9_IMP_VisibleEx = false;
                    RidesBook_Days_Column11_SI_VisibleEx = GUISettings.RidesBook_Days_Column11Visible;
                    RidesBook_Days_Column11_IMP_VisibleEx = false;
                    RidesBook_Days_Column12_SI_VisibleEx = GUISettings.RidesBook_Days_Column12Visible;
                    RidesBook_Days_Column12_IMP_VisibleEx = false;
                    // The days common-gated block in SI form. For an FLS or Temperature device
                    // every SI flag from here to column 37 becomes false, and every IMP flag is
                    // already false.
                    RidesBook_Days_Column13_SI_VisibleEx = GUISettings.RidesBook_Days_Column13Visible && trueVisibleCommon;
                    RidesBook_Days_Column13_IMP_VisibleEx = false;
                    RidesBook_Days_Column14_SI_VisibleEx = GUISettings.RidesBook_Days_Column14Visible && trueVisibleCommon;
                    RidesBook_Days_Column14_IMP_VisibleEx = false;
                    RidesBook_Days_Column15_SI_VisibleEx = GUISettings.RidesBook_Days_Column15Visible && trueVisibleCommon;
                    RidesBook_Days_Column15_IMP_VisibleEx = false;
                    RidesBook_Days_Column16_SI_VisibleEx = GUISettings.RidesBook_Days_Column16Visible && trueVisibleCommon;
                    RidesBook_Days_Column16_IMP_VisibleEx = false;
                    RidesBook_Days_Column17_SI_VisibleEx = GUISettings.RidesBook_Days_Column17Visible && trueVisibleCommon;
                    RidesBook_Days_Column17_IMP_VisibleEx = false;
                    RidesBook_Days_Column18_SI_VisibleEx = GUISettings.RidesBook_Days_Column18Visible && trueVisibleCommon;
                    RidesBook_Days_Column18_IMP_VisibleEx = false;
                    RidesBook_Days_Column37_SI_VisibleEx = GUISettings.RidesBook_Days_Column37Visible && trueVisibleCommon;
                    RidesBook_Days_Column37_IMP_VisibleEx = false;
                    // The days CAN-gated block in SI form. Under any non-USA unit with a Level
                    // device whose CAN_InUse is true, each ticked column here shows as SI and each
                    // unticked one is hidden.
                    RidesBook_Days_Column19_SI_VisibleEx = GUISettings.RidesBook_Days_Column19Visible && trueVisibleCAN;
                    RidesBook_Days_Column19_IMP_VisibleEx = false;
                    RidesBook_Days_Column20_SI_VisibleEx = GUISettings.RidesBook_Days_Column20Visible && trueVisibleCAN;
                    RidesBook_Days_Column20_IMP_VisibleEx = false;
                    RidesBook_Days_Column21_SI_VisibleEx = GUISettings.RidesBook_Days_Column21Visible && trueVisibleCAN;
                    RidesBook_Days_Column21_IMP_VisibleEx = false;
                    RidesBook_Days_Column22_SI_VisibleEx = GUISettings.RidesBook_Days_Column22Visible && trueVisibleCAN;
                    RidesBook_Days_Column22_IMP_VisibleEx = false;
                    RidesBook_Days_Column23_SI_VisibleEx = GUISettings.RidesBook_Days_Column23Visible && trueVisibleCAN;
                    RidesBook_Days_Column23_IMP_VisibleEx = false;
                    RidesBook_Days_Column24_SI_VisibleEx = GUISettings.RidesBook_Days_Column24Visible && trueVisibleCAN;
                    RidesBook_Days_Column24_IMP_VisibleEx = false;
                    RidesBook_Days_Column25_SI_VisibleEx = GUISettings.RidesBook_Days_Column25Visible && trueVisibleCAN;
                    RidesBook_Days_Column25_IMP_VisibleEx = false;
                    RidesBook_Days_Column26_SI_VisibleEx = GUISettings.RidesBook_Days_Column26Visible && trueVisibleCAN;
                    RidesBook_Days_Column26_IMP_VisibleEx = false;
                    RidesBook_Days_Column27_SI_VisibleEx = GUISettings.RidesBook_Days_Column27Visible && trueVisibleCAN;
                    RidesBook_Days_Column27_IMP_VisibleEx = false;
                    RidesBook_Days_Column28_SI_VisibleEx = GUISettings.RidesBook_Days_Column28Visible && trueVisibleCAN;
                    RidesBook_Days_Column28_IMP_VisibleEx = false;
                    RidesBook_Days_Column29_SI_VisibleEx = GUISettings.RidesBook_Days_Column29Visible && trueVisibleCAN;
                    RidesBook_Days_Column29_IMP_VisibleEx = false;
                    RidesBook_Days_Column30_SI_VisibleEx = GUISettings.RidesBook_Days_Column30Visible && trueVisibleCAN;
                    RidesBook_Days_Column30_IMP_VisibleEx = false;
                    RidesBook_Days_Column31_SI_VisibleEx = GUISettings.RidesBook_Days_Column31Visible && trueVisibleCAN;
                    RidesBook_Days_Column31_IMP_VisibleEx = false;
                    RidesBook_Days_Column32_SI_VisibleEx = GUISettings.RidesBook_Days_Column32Visible && trueVisibleCAN;
                    RidesBook_Days_Column32_IMP_VisibleEx = false;
                    RidesBook_Days_Column33_SI_VisibleEx = GUISettings.RidesBook_Days_Column33Visible && trueVisibleCAN;
                    RidesBook_Days_Column33_IMP_VisibleEx = false;
                    RidesBook_Days_Column34_SI_VisibleEx = GUISettings.RidesBook_Days_Column34Visible && trueVisibleCAN;
                    RidesBook_Days_Column34_IMP_VisibleEx = false;
                    RidesBook_Days_Column38_SI_VisibleEx = GUISettings.RidesBook_Days_Column38Visible && trueVisibleCAN;
                    RidesBook_Days_Column38_IMP_VisibleEx = false;
                    // The SI side of the months table starts. Columns 2, 4, 6, 8, 9 and 10 copy
                    // the tick with no gate.
                    RidesBook_Months_Column2_SI_VisibleEx = GUISettings.RidesBook_Months_Column2Visible;
                    RidesBook_Months_Column2_IMP_VisibleEx = false;
                    RidesBook_Months_Column4_SI_VisibleEx = GUISettings.RidesBook_Months_Column4Visible;
                    RidesBook_Months_Column4_IMP_VisibleEx = false;
                    RidesBook_Months_Column6_SI_VisibleEx = GUISettings.RidesBook_Months_Column6Visible;
                    RidesBook_Months_Column6_IMP_VisibleEx = false;
                    RidesBook_Months_Column8_SI_VisibleEx = GUISettings.RidesBook_Months_Column8Visible;
                    RidesBook_Months_Column8_IMP_VisibleEx = false;
                    RidesBook_Months_Column9_SI_VisibleEx = GUISettings.RidesBook_Months_Column9Visible;
                    RidesBook_Months_Column9_IMP_VisibleEx = false;
                    RidesBook_Months_Column10_SI_VisibleEx = GUISettings.RidesBook_Months_Column10Visible;
                    RidesBook_Months_Column10_IMP_VisibleEx = false;
                    // Months 12 to 17 in SI form use the common gate, matching the USA branch.
                    RidesBook_Months_Column12_SI_VisibleEx = GUISettings.RidesBook_Months_Column12Visible && trueVisibleCommon;
                    RidesBook_Months_Column12_IMP_VisibleEx = false;
                    RidesBook_Months_Column13_SI_VisibleEx = GUISettings.RidesBook_Months_Column13Visible && trueVisibleCommon;
                    RidesBook_Months_Column13_IMP_VisibleEx = false;
                    RidesBook_Months_Column14_SI_VisibleEx = GUISettings.RidesBook_Months_Column14Visible && trueVisibleCommon;
                    RidesBook_Months_Column14_IMP_VisibleEx = false;
                    RidesBook_Months_Column15_SI_VisibleEx = GUISettings.RidesBook_Months_Column15Visible && trueVisibleCommon;
                    RidesBook_Months_Column15_IMP_VisibleEx = false;
                    RidesBook_Months_Column16_SI_VisibleEx = GUISettings.RidesBook_Months_Column16Visible && trueVisibleCommon;
                    RidesBook_Months_Column16_IMP_VisibleEx = false;
                    RidesBook_Months_Column17_SI_VisibleEx = GUISettings.RidesBook_Months_Column17Visible && trueVisibleCommon;
                    RidesBook_Months_Column17_IMP_VisibleEx = false;
                    // Months 31 to 33 in SI form ignore both gates, so they stay visible for every
                    // device type whenever ticked.
                    RidesBook_Months_Column31_SI_VisibleEx = GUISettings.RidesBook_Months_Column31Visible;
                    RidesBook_Months_Column31_IMP_VisibleEx = false;
                    RidesBook_Months_Column32_SI_VisibleEx = GUISettings.RidesBook_Months_Column32Visible;
                    RidesBook_Months_Column32_IMP_VisibleEx = false;
                    RidesBook_Months_Column33_SI_VisibleEx = GUISettings.RidesBook_Months_Column33Visible;
                    RidesBook_Months_Column33_IMP_VisibleEx = false;
                    // Months column 34 in SI form keeps the common gate, unlike 31 to 33 just
                    // above it.
                    RidesBook_Months_Column34_SI_VisibleEx = GUISettings.RidesBook_Months_Column34Visible && trueVisibleCommon;
                    RidesBook_Months_Column34_IMP_VisibleEx = false;
                    // Months 18 to 28 and 35 in SI form use the CAN gate, matching the USA branch.
                    RidesBook_Months_Column18_SI_VisibleEx = GUISettings.RidesBook_Months_Column18Visible && trueVisibleCAN;
                    RidesBook_Months_Column18_IMP_VisibleEx = false;
                    RidesBook_Months_Column19_SI_VisibleEx = GUISettings.RidesBook_Months_Column19Visible && trueVisibleCAN;
                    RidesBook_Months_Column19_IMP_VisibleEx = false;
                    RidesBook_Months_Column20_SI_VisibleEx = GUISettings.RidesBook_Months_Column20Visible && trueVisibleCAN;
                    RidesBook_Months_Column20_IMP_VisibleEx = false;
                    RidesBook_Months_Column21_SI_VisibleEx = GUISettings.RidesBook_Months_Column21Visible && trueVisibleCAN;
                    RidesBook_Months_Column21_IMP_VisibleEx = false;
                    RidesBook_Months_Column22_SI_VisibleEx = GUISettings.RidesBook_Months_Column22Visible && trueVisibleCAN;
                    RidesBook_Months_Column22_IMP_VisibleEx = false;
                    RidesBook_Months_Column23_SI_VisibleEx = GUISettings.RidesBook_Months_Column23Visible && trueVisibleCAN;
                    RidesBook_Months_Column23_IMP_VisibleEx = false;
                    RidesBook_Months_Column24_SI_VisibleEx = GUISettings.RidesBook_Months_Column24Visible && trueVisibleCAN;
                    RidesBook_Months_Column24_IMP_VisibleEx = false;
                    RidesBook_Months_Column25_SI_VisibleEx = GUISettings.RidesBook_Months_Column25Visible && trueVisibleCAN;
                    RidesBook_Months_Column25_IMP_VisibleEx = false;
                    RidesBook_Months_Column26_SI_VisibleEx = GUISettings.RidesBook_Months_Column26Visible && trueVisibleCAN;
                    RidesBook_Months_Column26_IMP_VisibleEx = false;
                    RidesBook_Months_Column27_SI_VisibleEx = GUISettings.RidesBook_Months_Column27Visible && trueVisibleCAN;
                    RidesBook_Months_Column27_IMP_VisibleEx = false;
                    RidesBook_Months_Column28_SI_VisibleEx = GUISettings.RidesBook_Months_Column28Visible && trueVisibleCAN;
                    RidesBook_Months_Column28_IMP_VisibleEx = false;
                    RidesBook_Months_Column35_SI_VisibleEx = GUISettings.RidesBook_Months_Column35Visible && trueVisibleCAN;
                    RidesBook_Months_Column35_IMP_VisibleEx = false;
                    // These are the SI counterparts of the engine counter columns. Columns 6 and 8
                    // are unconditional, and columns 7 and 9 follow the CAN gate.
                    RidesBook_EngineCounters_Column6_SI_VisibleEx = true;
                    RidesBook_EngineCounters_Column6_IMP_VisibleEx = false;
                    // With no device selected and a non-USA unit, columns 6 and 8 SI come out true
                    // while 7 and 9 SI come out false, because the CAN gate stays closed.
                    RidesBook_EngineCounters_Column7_SI_VisibleEx = trueVisibleCAN;
                    RidesBook_EngineCounters_Column7_IMP_VisibleEx = false;
                    RidesBook_EngineCounters_Column8_SI_VisibleEx = true;
                    RidesBook_EngineCounters_Column8_IMP_VisibleEx = false;
                    RidesBook_EngineCounters_Column9_SI_VisibleEx = trueVisibleCAN;
                    RidesBook_EngineCounters_Column9_IMP_VisibleEx = false;

                    // These are the SI counterparts of the through-state columns, with the same
                    // gating as the imperial branch.
                    RidesBook_RidesThroughState_Column7_SI_VisibleEx = true;
                    RidesBook_RidesThroughState_Column7_IMP_VisibleEx = false;
                    RidesBook_RidesThroughState_Column9_SI_VisibleEx = trueVisibleCAN;
                    RidesBook_RidesThroughState_Column9_IMP_VisibleEx = false;
                    // The per-day through-state column 6 and the sums column 2 are fixed on in SI
                    // form, mirroring the IMP values set under USA.
                    RidesBook_RidesThroughStatePerDay_Column6_SI_VisibleEx = true;
                    RidesBook_RidesThroughStatePerDay_Column6_IMP_VisibleEx = false;
                    RidesBook_RideThroughStateSums_Column2_SI_VisibleEx = true;
                    RidesBook_RideThroughStateSums_Column2_IMP_VisibleEx = false;

                    // This ends the default branch. Everything after the switch runs for every
                    // unit value.
                    break;
            }

            // These rides columns have no unit variant and are set once, after the switch, for
            // both unit systems. They require the user's choice and the CAN gate. For example, on
            // a Temperature device they are hidden even when ticked.
            RidesBook_Rides_Column30VisibleEx = GUISettings.RidesBook_Rides_Column30Visible && trueVisibleCAN;
            RidesBook_Rides_Column31VisibleEx = GUISettings.RidesBook_Rides_Column31Visible && trueVisibleCAN;
            // Column 32 does not appear here because it has a unit pair set inside the switch.
            // Columns 33 to 37 continue the single-flag CAN group that 30 and 31 start.
            RidesBook_Rides_Column33VisibleEx = GUISettings.RidesBook_Rides_Column33Visible && trueVisibleCAN;
            RidesBook_Rides_Column34VisibleEx = GUISettings.RidesBook_Rides_Column34Visible && trueVisibleCAN;
            RidesBook_Rides_Column35VisibleEx = GUISettings.RidesBook_Rides_Column35Visible && trueVisibleCAN;
            RidesBook_Rides_Column36VisibleEx = GUISettings.RidesBook_Rides_Column36Visible && trueVisibleCAN;
            RidesBook_Rides_Column37VisibleEx = GUISettings.RidesBook_Rides_Column37Visible && trueVisibleCAN;
            // This pair is worked out from Units directly and not from the branch taken, so it
            // keeps the one-of-two rule by itself. It replaces whatever the switch wrote for these
            // two properties.
            RidesBook_RidesThroughState_Column9_SI_VisibleEx = trueVisibleCAN && GUISettings.Units != SupportedUnits.USA;
            // Trace: with Units USA and a Universal device whose CAN_Enabled is true, IMP is true
            // and SI false. The same device under any other unit gives SI true and IMP false. With
            // the CAN gate closed, both are false.
            RidesBook_RidesThroughState_Column9_IMP_VisibleEx = trueVisibleCAN && GUISettings.Units == SupportedUnits.USA;
            // Sums column 4 is hidden under every unit and device. Both of its flags are constant
            // false, and no GUISettings choice or gate feeds them.
            RidesBook_RideThroughStateSums_Column4_SI_VisibleEx = false;
            RidesBook_RideThroughStateSums_Column4_IMP_VisibleEx = false;

            // This notification is raised unconditionally after all the flags are set, so bindings
            // re-read CANTelemetricDataReportPaneVisible after every recompute, even when nothing
            // changed.
            CallPropertyChanged("CANTelemetricDataReportPaneVisible");
        }
        #endregion //private void UpdateColumnsVisibilityBy_CAN_InUseAndGUIUnits()
    }
}
