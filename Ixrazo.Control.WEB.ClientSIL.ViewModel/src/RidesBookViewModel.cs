/*
 * Fills the engine-counter tab and matches fuel accounting receipts to rides in a rides-book view
 * model. ShowEngineCountersData takes a device and its engine-counter records. It decides which
 * inputs 2 to 6 are in use, picks the sub-tab to show, sets each counter's description from the
 * device's config, and then refills each counter's item list with the records for that input.
 * ProcessFuelAccountingReceipts takes the fuel receipts from AccountingReceipts and pairs them
 * with the opened rides. It then updates the matching ride items and resets every other ride item.
 * Both methods re-post themselves to UIDispatcher when called off the UI thread, so they change
 * bound state only on the UI thread.
 */
using System;
using System.Linq;
using System.Windows;
using Ixrazo.Control.Interface.SILBL.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.SilverlightMap;
using Ixrazo.Utils.SysSIL;
using DanielVaughan.Logging;
using Ixrazo.Control.Interface.SILBL;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class RidesBookViewModel : ViewModelBase, IRidesBookControlViewModel, AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>, IRidesBookDayDataInfoProvider, IReinitializable
    {
        #region Tabs.EngineCounters
        #region Methods

        /// <summary>
        /// Shows the records of one device on the EngineCounter2 to EngineCounter6 view models. It
        /// can be called from any thread.
        /// </summary>
        private void ShowEngineCountersData(WatchedDevice extDevice, RidesBookEngineCounter[] extEngineCounters)
        {
            // Off the UI thread the same call is queued on UIDispatcher with the same arguments.
            // Any exception from BeginInvoke is discarded, and in that case nothing is shown.
            if (!UIDispatcher.CheckAccess())
            {
                try { UIDispatcher.BeginInvoke(new Action<WatchedDevice, RidesBookEngineCounter[]>(ShowEngineCountersData), extDevice, extEngineCounters); }
                catch { }
            }
            else
            {
                // If either argument is null, nothing changes and the counters keep whatever the
                // previous call left.
                if (extDevice !=null && extEngineCounters != null)
                {
                    // The InUse flags for inputs 2 to 5 come from the shared device config. The
                    // device-type switch below can still clear them for Cytedor, Tracker and
                    // ServiceStick.
                    EngineCounter2.InUse = extDevice.Config.In2IsEngineCounter;
                    EngineCounter3.InUse = extDevice.Config.In3IsEngineCounter;
                    EngineCounter4.InUse = extDevice.Config.In4IsEngineCounter;
                    EngineCounter5.InUse = extDevice.Config.In5IsEngineCounter;

                    // The sub-tab is the first used input in the order 2, 3, 4, 5. This choice
                    // uses the flags as read above, before the switch below can clear them. For
                    // example, with In2 false and In3 and In4 true, EngineCounter3SubTab is
                    // selected. Input 6 is considered only later, in the SXMxx case.
                    if (EngineCounter2.InUse)
                    {
                        SelectedEngineCounterSubTabItem = View.EngineCounter2SubTab;
                    }
                    else if (EngineCounter3.InUse)
                    {
                        SelectedEngineCounterSubTabItem = View.EngineCounter3SubTab;
                    }
                    else if (EngineCounter4.InUse)
                    {
                        SelectedEngineCounterSubTabItem = View.EngineCounter4SubTab;
                    }
                    else if (EngineCounter5.InUse)
                    {
                        SelectedEngineCounterSubTabItem = View.EngineCounter5SubTab;
                    }
                    else
                    {
                        SelectedEngineCounterSubTabItem = null;
                    }

                    // This switch sets the descriptions and the input-6 flag per device type. When
                    // the object's class does not match its DeviceType, or the type is unlisted,
                    // it logs and throws. In that case the item lists below are not touched.
                    switch (extDevice.DeviceType)
                    {
                        // LevelGC_072 units have no input 6, so that counter is turned off and its
                        // description is emptied.
                        case WatchedDeviceType.LevelGC_072:
                            {
                                EngineCounter6.InUse = false;
                                EngineCounter6.Description = String.Empty;

                                LevelWatchedDevice lVehPos = extDevice as LevelWatchedDevice;
                                if (lVehPos != null)
                                {
                                    EngineCounter2.Description = lVehPos.LevelConfig.Input2Description;
                                    EngineCounter3.Description = lVehPos.LevelConfig.Input3Description;
                                    EngineCounter4.Description = lVehPos.LevelConfig.Input4Description;
                                    EngineCounter5.Description = lVehPos.LevelConfig.Input5Description;
                                }
                                else
                                {
                                    log.Error("ShowEngineCountersData() - Device of type: WatchedDeviceType.LevelGC_072 isn`t LevelWatchedDevice");
                                    throw new Exception("Device of type: WatchedDeviceType.LevelGC_072 isn`t LevelWatchedDevice");
                                }
                                break;
                            }
                        // Only SXMxx reads input 6 from its own config and can select the input-6
                        // sub-tab.
                        case WatchedDeviceType.SXMxx:
                            {
                                SXMWatchedDevice sxmVehPos = extDevice as SXMWatchedDevice;
                                if (sxmVehPos != null)
                                {
                                    EngineCounter6.InUse = sxmVehPos.SXMConfig.In6IsEngineCounter;

                                    EngineCounter2.Description = sxmVehPos.SXMConfig.Input2Description;
                                    EngineCounter3.Description = sxmVehPos.SXMConfig.Input3Description;
                                    EngineCounter4.Description = sxmVehPos.SXMConfig.Input4Description;
                                    EngineCounter5.Description = sxmVehPos.SXMConfig.Input5Description;
                                    EngineCounter6.Description = sxmVehPos.SXMConfig.Input6Description;

                                    // The input-6 sub-tab is chosen only when no input 2 to 5 was
                                    // used. For example, with In2 to In5 all false and
                                    // In6IsEngineCounter true, EngineCounter6SubTab is shown.
                                    if ((SelectedEngineCounterSubTabItem == null) && EngineCounter6.InUse)
                                    {
                                        SelectedEngineCounterSubTabItem = View.EngineCounter6SubTab;
                                    }
                                }
                                else
                                {
                                    log.Error("ShowEngineCountersData() - Device of type: WatchedDeviceType.SXMxx isn`t SXMWatchedDevice");
                                    throw new Exception("Device of type: WatchedDeviceType.SXMxx isn`t SXMWatchedDevice");
                                }
                                break;
                            }
                        // Cytedor units use only inputs 2 and 3, so counters 4 to 6 are forced off
                        // and their descriptions are emptied whatever the config says.
                        case WatchedDeviceType.Cytedor:
                            {
                                EngineCounter4.InUse = false;
                                EngineCounter4.Description = String.Empty;

                                EngineCounter5.InUse = false;
                                EngineCounter5.Description = String.Empty;

                                EngineCounter6.InUse = false;
                                EngineCounter6.Description = String.Empty;

                                CytedorWatchedDevice eurVehPos = extDevice as CytedorWatchedDevice;
                                if (eurVehPos != null)
                                {
                                    EngineCounter2.Description = eurVehPos.CytedorConfig.Input2Description;
                                    EngineCounter3.Description = eurVehPos.CytedorConfig.Input3Description;
                                }
                                else
                                {
                                    log.Error("ShowEngineCountersData() - Device of type: WatchedDeviceType.Cytedor isn`t CytedorWatchedDevice");
                                    throw new Exception("Device of type: WatchedDeviceType.Cytedor isn`t CytedorWatchedDevice");
                                }
                                break;
                            }
                        // Tracker turns every counter off and leaves their descriptions unchanged.
                        // The second switch below returns for this type after the item lists have
                        // been emptied.
                        case WatchedDeviceType.Tracker:
                            {
                                EngineCounter2.InUse = false;
                                EngineCounter3.InUse = false;
                                EngineCounter4.InUse = false;
                                EngineCounter5.InUse = false;
                                EngineCounter6.InUse = false;
                            break;
                            }
                        // Universal and TeltonikaFM1000 share one branch because both arrive as
                        // UniversalWatchedDevice. Input 6 gets its flag here, but its sub-tab is
                        // not auto-selected, unlike in the SXMxx case.
                        case WatchedDeviceType.Universal: // the Universal units of the server's data are UniversalWatchedDevice like TeltonikaFM1000
                        case WatchedDeviceType.TeltonikaFM1000:
                            {
                                UniversalWatchedDevice univVehPos = extDevice as UniversalWatchedDevice;
                                if (univVehPos != null)
                                {
                                    EngineCounter6.InUse = univVehPos.UniversalConfig.In6IsEngineCounter;

                                    EngineCounter2.Description = univVehPos.UniversalConfig.Input2Description;
                                    EngineCounter3.Description = univVehPos.UniversalConfig.Input3Description;
                                    EngineCounter4.Description = univVehPos.UniversalConfig.Input4Description;
                                    EngineCounter5.Description = univVehPos.UniversalConfig.Input5Description;
                                    EngineCounter6.Description = univVehPos.UniversalConfig.Input6Description;
                                }
                                else
                                {
                                    log.Error("ShowEngineCountersData() - Device of type: WatchedDeviceType.TeltonikaFM1110 isn`t UniversalWatchedDevice");
                                    throw new Exception("Device of type: WatchedDeviceType.TeltonikaFM1110 isn`t UniversalWatchedDevice");
                                }
                                break;
                            }
                        // For ServiceStick, each description comes from one input lower: counter 2
                        // shows Input1Description, counter 3 shows Input2Description and counter 4
                        // shows Input3Description. Counters 5 and 6 are turned off, while counters
                        // 2 to 4 keep the InUse flags from the shared config.
                        case WatchedDeviceType.ServiceStick:
                            {
                                UniversalWatchedDevice univVehPos = extDevice as UniversalWatchedDevice;
                                if (univVehPos != null)
                                {
                                    EngineCounter5.InUse = false;
                                    EngineCounter6.InUse = false;


                                    EngineCounter2.Description = univVehPos.UniversalConfig.Input1Description;
                                    EngineCounter3.Description = univVehPos.UniversalConfig.Input2Description;
                                    EngineCounter4.Description = univVehPos.UniversalConfig.Input3Description;
                                }
                                else
                                {
                                    log.Error("ShowEngineCountersData() - Device of type: WatchedDeviceType.TeltonikaFM1110 isn`t UniversalWatchedDevice");
                                    throw new Exception("Device of type: WatchedDeviceType.TeltonikaFM1110 isn`t UniversalWatchedDevice");
                                }
                            }
                            break;
                        default:
                            {
                                log.ErrorFormat("ShowEngineCountersData() - Unsupported device type: {0}", extDevice.DeviceType);
                                throw new Exception(String.Format("Unsupported device type: {0}", extDevice.DeviceType));
                            }
                    }

                  

                    // All five lists are emptied before refilling, so repeated calls do not pile
                    // up records. This happens for every type that got past the first switch,
                    // including Tracker.
                    EngineCounter2.Items.Clear();
                    EngineCounter3.Items.Clear();
                    EngineCounter4.Items.Clear();
                    EngineCounter5.Items.Clear();
                    EngineCounter6.Items.Clear();

                    // Items are filled only for the six listed types. Tracker returns with empty
                    // lists, and any other type has already thrown above.
                    switch (extDevice.DeviceType)
                    {
                        case WatchedDeviceType.LevelGC_072:                            
                        case WatchedDeviceType.SXMxx:
                        case WatchedDeviceType.Cytedor:
                        case WatchedDeviceType.Universal:
                        case WatchedDeviceType.TeltonikaFM1000:
                        case WatchedDeviceType.ServiceStick:
                        {
                            if (extEngineCounters != null)
                            {
                                // Each record goes to the list named by its Input, in the order of
                                // the array. Each record is wrapped with the calibration that
                                // ecCalibrationSelector returns for this device and input. Records
                                // are added even when that counter's InUse is false.
                                foreach (RidesBookEngineCounter ec in extEngineCounters)
                                {
                                    if (ec != null)
                                    {
                                        switch (ec.Input)
                                        {
                                            case 2:
                                                {
                                                    EngineCounter2.Items.Add(new RidesBookEngineCounterRecordInfoItem(UIDispatcher, ec, 
                                                        this.ecCalibrationSelector.GetEngineCounterCalibration(extDevice, ec.Input)));
                                                    break;
                                                }
                                            case 3:
                                                {
                                                    EngineCounter3.Items.Add(new RidesBookEngineCounterRecordInfoItem(UIDispatcher, ec,
                                                        this.ecCalibrationSelector.GetEngineCounterCalibration(extDevice, ec.Input)));
                                                    break;
                                                }
                                            case 4:
                                                {
                                                    EngineCounter4.Items.Add(new RidesBookEngineCounterRecordInfoItem(UIDispatcher, ec,
                                                        this.ecCalibrationSelector.GetEngineCounterCalibration(extDevice, ec.Input)));
                                                    break;
                                                }
                                            case 5:
                                                {
                                                    EngineCounter5.Items.Add(new RidesBookEngineCounterRecordInfoItem(UIDispatcher, ec,
                                                        this.ecCalibrationSelector.GetEngineCounterCalibration(extDevice, ec.Input)));
                                                    break;
                                                }
                                            case 6:
                                                {
                                                    EngineCounter6.Items.Add(new RidesBookEngineCounterRecordInfoItem(UIDispatcher, ec,
                                                        this.ecCalibrationSelector.GetEngineCounterCalibration(extDevice, ec.Input)));
                                                    break;
                                                }
                                            // An input outside 2 to 6 is logged and its record is
                                            // skipped. The loop goes on with the remaining
                                            // records.
                                            default:
                                                {
                                                    log.ErrorFormat("ShowEngineCountersData() - invalid engine counter input: {0} of device: {1}", ec.Input, extDevice.ID);
                                                    break;
                                                }
                                        }
                                    }
                                    else
                                    {
                                        // Null entries in the array are logged and skipped rather
                                        // than stopping the loop.
                                        log.Error("ShowEngineCountersData() - one of engine counters is null");
                                    }
                                }
                            }

                            break;
                        }
                        // For Tracker, the counters stay empty and unused.
                        case WatchedDeviceType.Tracker:
                            {
                                return;
                            }
                        default:
                            {
                                return;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Orders records by ascending BeginTime and returns 0 for equal times, in the shape of a
        /// Comparison delegate. For example, 08:00 against 09:30 gives -1. Both arguments must be
        /// non-null, because their BeginTime is read directly.
        /// </summary>
        private int CompareRidesBookEngineCountersByBeginTime(RidesBookEngineCounter x, RidesBookEngineCounter y)
        {
            if (x.BeginTime < y.BeginTime)
                return -1;
            else if (x.BeginTime > y.BeginTime)
                return 1;
            return 0;
        }

        #region Fuel Accounting Receipts
        /// <summary>
        /// Matches fuel receipts to the opened rides and refreshes the receipt-versus-tank-level
        /// figures on the ride items in Rides. It can be called from any thread.
        /// </summary>
        private void ProcessFuelAccountingReceipts()
        {
            if (!UIDispatcher.CheckAccess())
            {
                // Off the UI thread the call is re-queued on UIDispatcher, and any exception from
                // BeginInvoke is discarded.
                try { UIDispatcher.BeginInvoke(new Action(ProcessFuelAccountingReceipts)); }
                catch { }
            }
            else
            {
                // Keeps only the receipts that are RidesBookDeviceFuelAccountingReceipt, using a
                // type test and then a cast. The array may be empty, and it is still passed on for
                // pairing.
                RidesBookDeviceFuelAccountingReceipt[] faccReceipts =
                        (from ar in AccountingReceipts where ar is RidesBookDeviceFuelAccountingReceipt 
                         select (ar as RidesBookDeviceFuelAccountingReceipt)).ToArray();

                // Without opened rides, only a warning is logged, and the ride items keep their
                // earlier receipt values.
                if (this.openedRidesBookRides != null)
                {
                    Ride_FuelAccountingReceiptPair[] arPairs;

                    // The processor fills arPairs through the out parameter. Each pair links one
                    // ride with one receipt.
                    fuelAccountingReceiptsProcessor.PairFuelAccountingReceiptToRide(
                                this.openedRidesBookRides, faccReceipts, out arPairs);

                    if (arPairs != null)
                    {
                        foreach (Ride_FuelAccountingReceiptPair p in arPairs)
                        {
                            // Finds the displayed item by RideID. A pair whose ride has no item in
                            // Rides is skipped. If two pairs name the same ride, that item is
                            // updated twice and the later pair wins.
                            RidesBookRideInfoItem ri = 
                                    (from r in this.Rides where r.RideID == p.Ride.ID select r).FirstOrDefault();
                            if (ri != null)
                            {
                                // Passes the receipt's total volume and the current user's
                                // FuelVolumeReportDifferencePercent setting. The ride item works
                                // out its own difference from these.
                                ri.UpdateFuelAccountingReceipt_FuelTankLevelDeltaL(
                                        p.Receipt.FuelVolumeTotalL, this.clientServices.Server.CurrentUser.GUISettings.FuelVolumeReportDifferencePercent);
                            }
                        }

                        // Builds the ride items that appear in no pair. It removes the joined
                        // items from Rides with Except, which compares the item objects and also
                        // drops duplicates. For example, with rides A, B and C and one pair for B,
                        // this yields A and C.
                        var RideInfoItemsWithoutReceipt =
                            (from r in this.Rides 
                             select r).Except(
                                         from r2 in this.Rides
                                         join pair in arPairs on r2.RideID equals pair.Ride.ID 
                                         select r2
                                        ).ToArray();

                        foreach (var r in RideInfoItemsWithoutReceipt)
                        {
                            // Passing null and 0 clears receipt data that a ride may still show
                            // from an earlier run, now that it has no receipt.
                            r.UpdateFuelAccountingReceipt_FuelTankLevelDeltaL(null, 0);
                        }

                    }
                    else
                    {
                        // When the processor returns null pairs, the error is logged and no ride
                        // item is updated or reset.
                        this.log.Error("pairs returned from IRidesBookRideFuelAccountingReceiptProcessor.PairFuelAccountingReceiptToRide() are null");
                    }
                }
                else
                {
                    this.log.Warn("openedRidesBookRides aren`t valid => can`t process RidesBookDeviceFuelAccountingReceipt`s");
                }
            }
        }
        #endregion

        #endregion
        #endregion
    }
}
