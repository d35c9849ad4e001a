/*
 * Loads rides book data from the server and turns it into the view's collections. Each completion
 * handler first re-posts itself to the UI dispatcher when called off the UI thread.
 * GetRidesBookDataFinished clears all earlier state and stores the returned arrays in the
 * openedRidesBook* fields. It can also start follow-up requests for available months, accounting
 * receipts and lazy ride data, then calls ShowRidesBookData to build Rides, Days, Months and
 * engine-counter items from those fields. Each async request subscribes a weak handler just before
 * the call, and the matching completion handler removes it in its finally block.
 */
using System;
using System.Linq;
using System.Windows;
using DanielVaughan.Logging;
using Autofac;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	public partial class RidesBookViewModel : ViewModelBase, IRidesBookControlViewModel, IViewModel<IRidesBookView>, IGeneralViewModel,
		AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>,
		IRidesBookDayDataInfoProvider, IReinitializable
	{
		/// <summary>
		/// Rebuilds the displayed collections from the openedRidesBook* fields, so those fields
		/// must be set first. Off the UI thread it queues itself on UIDispatcher and returns, and
		/// any exception from BeginInvoke is swallowed.
		/// </summary>
		private void ShowRidesBookData()
		{
			if (!UIDispatcher.CheckAccess())
			{
				try
				{
					UIDispatcher.BeginInvoke(new Action(ShowRidesBookData));
				}
				catch { }
				return;
			}

			// Column visibility is updated before any item is created, so the new rows appear
			// under the current CAN and unit settings.
			UpdateColumnsVisibilityBy_CAN_InUseAndGUIUnits();

			// The sort happens in place on the shared array. Every ride item and
			// ShowEngineCountersData therefore receive the counters ordered by begin time.
			if (openedRidesBookEngineCounters != null)
				Array.Sort(openedRidesBookEngineCounters, CompareRidesBookEngineCountersByBeginTime);

			Rides.Clear();

			if (openedRidesBookRides != null
				&& openedRidesBookRides.Length > 0)
			{
				IDriversConfigProvider driversConfigProvider = clientServices.DriversConfig;
				// This permission only decides whether rides get the alternating day shading flag.
				// Without it, ride_Day_Odd stays null for every ride.
				bool hasCalcRidesAlgorithmReplacePermision = clientServices.Server.CurrentUser.Permisions.Contains(UserPermision.ReplaceCalculatedRidesAlgorithm);

				// MinValue makes the first ride always count as a new day. The flag flips on each
				// change of date, not by calendar parity. For rides on the 3rd, 3rd, 4th and 6th
				// it becomes false, false, true, false. A date that comes back after another date
				// flips it again.
				DateTime prevRideBeginTimeDay = DateTime.MinValue;
				bool? ride_Day_Odd = null;
				foreach (RidesBookRide rideData in openedRidesBookRides)
				{
					if (rideData != null)
					{
						// The condition comes down to "filter off, or KmLength at least the
						// limit". With a limit of 0.5, a 0.3 km ride is skipped and logged, while
						// a 0.5 km ride is kept.
						if (!GUISettings.DontShowNullRides || (GUISettings.DontShowNullRides && rideData.KmLength >= GUISettings.NullRideLengthLimitKm))
						{
							if (hasCalcRidesAlgorithmReplacePermision)
							{
								if (rideData.BeginTime.Date != prevRideBeginTimeDay.Date)
								{
									prevRideBeginTimeDay = rideData.BeginTime.Date;
									if (ride_Day_Odd.HasValue)
										ride_Day_Odd = !ride_Day_Odd.Value;
									else
										ride_Day_Odd = false;
								}
							}

							// For a device whose config is not a LevelWatchedDeviceConfig, the
							// cast gives null. Its items then get null fuel units and a tank
							// volume of 0.
							LevelWatchedDeviceConfig selDevConfig =
								SelectedDevice.Config as LevelWatchedDeviceConfig;

							RidesBookRideInfoItem riItem = new RidesBookRideInfoItem(
								this.UIDispatcher,
								rideData,
								driversConfigProvider,
								rideStateBrushFactory,
								openedRidesBookEngineCounters,
								selDevConfig != null ? selDevConfig.CAN_FuelTankLevelUnits : default(CAN_FuelTankLevelUnits?),
								selDevConfig != null ? selDevConfig.FuelTankVolumeML : 0,
								histogramDataFactory,
								ride_Day_Odd);

							Rides.Add(riItem);
						}
						else
						{
							log.DebugFormat("Device:{0} ride: {1}, {2} filtered because NullRideLengthLimitKm: {3}", 
								SelectedDevice.ID, rideData.ID, rideData.BeginTime, GUISettings.NullRideLengthLimitKm);
						}
					}
					else
					{
						log.Error("ShowRidesBookData() - one of rides is null");
					}
				}
			}

			// Days are rebuilt from scratch on every call, and null entries are logged rather than
			// added.
			Days.Clear();
			if (openedRidesBookDays != null)
			{
				foreach (RidesBookDay dayData in openedRidesBookDays)
				{
					if (dayData != null)
					{
						LevelWatchedDeviceConfig selDevConfig =
							SelectedDevice.Config as LevelWatchedDeviceConfig;
						
						RidesBookDayInfoItem dayItem = new RidesBookDayInfoItem(
							UIDispatcher,
							dayData,
							selDevConfig != null ? selDevConfig.CAN_FuelTankLevelUnits : default(CAN_FuelTankLevelUnits?),
							selDevConfig != null ? selDevConfig.FuelTankVolumeML : 0);

						Days.Add(dayItem);
					}
					else
					{
						log.Error("ShowRidesBookData() - one of days is null");
					}
				}
			}

			// The first day becomes the selection. When no days exist the selection is cleared to
			// null, so bindings never point at a removed item.
			if (Days.Count > 0)
				SelectedDay = Days[0];
			else
				SelectedDay = null;

			Months.Clear();
			if (openedRidesBookMonths != null)
			{
				foreach (RidesBookMonth monthData in openedRidesBookMonths)
				{
					if (monthData != null)
					{
						// Month items receive the device config uncast, unlike ride and day items,
						// which get only the level-specific fuel values.
						RidesBookMonthInfoIntem monthDataItem = new RidesBookMonthInfoIntem(
							UIDispatcher,
							monthData,
							SelectedDevice.Config,
							rideStateBrushFactory);

						Months.Add(monthDataItem);
					}
					else
					{
						log.Error("ShowRidesBookData() - one of months is null");
					}
				}
			}

			#region engine counters table
			// The counters passed here are the array already sorted above.
			ShowEngineCountersData(
				SelectedDevice,
				openedRidesBookEngineCounters);
			#endregion

			// Receipt processing runs last, after all collections have been rebuilt.
			ProcessFuelAccountingReceipts();
		}

		/// <summary>
		/// Completion handler for GetRidesBookDataAsync. All earlier rides, days, months, counters,
		/// through-state lists, map rides and stored arrays are cleared before the outcome is
		/// checked. An error, a cancel or a false result therefore leaves an empty view plus a
		/// message box.
		/// </summary>
		private void GetRidesBookDataFinished(object sender, GetRidesBookDataCompletedEventArgs e)
		{
			if (!UIDispatcher.CheckAccess())
			{
				try
				{
					UIDispatcher.BeginInvoke(new Action<object, GetRidesBookDataCompletedEventArgs>(GetRidesBookDataFinished),
						sender, e);
				}
				catch { }

				return;
			}

			try
			{
				Rides.Clear();
				Days.Clear();
				Months.Clear();

				EngineCounter2.InUse = false;
				EngineCounter2.Items.Clear();
				EngineCounter3.InUse = false;
				EngineCounter3.Items.Clear();
				EngineCounter4.InUse = false;
				EngineCounter4.Items.Clear();
				EngineCounter5.InUse = false;
				EngineCounter5.Items.Clear();
				EngineCounter6.InUse = false;
				EngineCounter6.Items.Clear();

				RidesBookRidesThroughState.Clear();
				RidesBookRideThroughStateSums.Clear();
				RidesBookRidesThroughStatePerDay.Clear();

				openedRidesBookRides = null;
				openedRidesBookDays = null;
				openedRidesBookMonths = null;
				openedRidesBookEngineCounters = null;

				RidesBookMapVM.ClearRidesInMap();

				// The busy indicator is cleared for every outcome before the branches run.
				IsBusy = false;
				if (e.Error == null)
				{
					if (!e.Cancelled)
					{
						if (e.Result)
						{
							// Available months are requested only while the list is empty, so
							// later month switches reuse it. The months handler picks its
							// selection from Days, which ShowRidesBookData fills further down in
							// this call.
							if (RidesBookAvailableMonths.Count == 0)
							{
								clientServices.Server.GetRidesBookAvailableMonthsCompleted += getRidesBookAvailableMonthsFinishedWeakEventHandler.EventHandler;
								LoadRidesBookAvailableMonthsInProgress = true;
								clientServices.Server.GetRidesBookAvailableMonthsAsync(SelectedDevice.ID);
							}

							// After a successful load, the device is stored as the last opened
							// rides book. The local settings are copied into the user's server
							// settings object, and the update is sent without subscribing to its
							// completion.
							if (GUISettings.AutomaticallyOpenLastOpenedRidesBook)
							{
								// если сформили rides book прошедшим, то запоминаем его как последний сформированный
								GUISettings.LastOpenedRidesBookDevice = SelectedDevice.ID;
								WebGUISettings server_gui_settings = clientServices.Server.CurrentUser.GUISettings;
								guiSettingsInfoServices.UpdateGUISettings(GUISettings, server_gui_settings);
								// асинхронно без оповещения о результатах обновляем настройки GUI на сервере
								clientServices.Server.UpdateWEBUserGUISettingsAsync(server_gui_settings);
							}

							// Receipts are requested only with the ReadAccountingReceipts
							// permission. A separate busy indicator tracks them.
							if (clientServices.Server.CurrentUser.Permisions.Contains(UserPermision.ReadAccountingReceipts))
							{
								clientServices.Server.ReadRidesBookDeviceAccountingReceiptsCompleted += readRidesBookDeviceAccountingReceiptsCompletedWeakEventHandler.EventHandler;
								AccountingReceiptsIsBusy = true;
								AccountingReceiptsBusyMessage = Resources.Catalog.BusyIndicator_LoadingAccountingReceiptsData;
								clientServices.Server.ReadRidesBookDeviceAccountingReceiptsAsync(this.SelectedDevice.ID);
							}

							// The arrays must be stored before ShowRidesBookData, which reads only
							// these fields.
							openedRidesBookRides = e.extRides;
							openedRidesBookDays = e.extDays;
							openedRidesBookMonths = e.extMonths;
							openedRidesBookEngineCounters = e.extEngineCounters;

							// get extended CAN RPM&NitroOxide RIDE data
							WatchedDevice wdDevice = SelectedDevice;
							// Extra lazy ride data is requested only for a LevelGC_072 level
							// device with CAN in use. It also needs at least one ride whose
							// CAN_BrakingTotalTime is set.
							if (wdDevice.DeviceType == WatchedDeviceType.LevelGC_072
								&& wdDevice is LevelWatchedDevice
								&& (wdDevice as LevelWatchedDevice).LevelConfig.CAN_InUse)
							{
								RidesBookRide extRidesBookRide =
									openedRidesBookRides.Where(r => r.CAN_BrakingTotalTime != null).FirstOrDefault();
								if (extRidesBookRide != null)
								{
									clientServices.Server.GetRidesWithLazyDataCompleted += getRidesWithLazyDataCompletedWeakEventHandler.EventHandler; 
									// The requested range is the whole month of that ride's begin
									// time. For a 30-day month it runs from day 1 00:00:00.000 to
									// day 30 23:59:59.999.
									clientServices.Server.GetRidesWithLazyDataAsync(
										wdDevice.ID,
										new DateTime(extRidesBookRide.BeginTime.Year, extRidesBookRide.BeginTime.Month, 1, 0, 0, 0, 0),
										new DateTime(
											extRidesBookRide.BeginTime.Year,
											extRidesBookRide.BeginTime.Month,
											DateTime.DaysInMonth(extRidesBookRide.BeginTime.Year, extRidesBookRide.BeginTime.Month),
											23, 59, 59, 999));
								}
							}
							// The call runs directly here because this handler is already on the
							// UI thread.
							ShowRidesBookData();

							// These notifications make bindings re-read the through-state headers,
							// columns and menu texts. The three through-state lists are then
							// filled from the result, after being cleared above.
							if (clientServices.Server.CurrentUser.Permisions.Contains(UserPermision.VehicleRidesThroughStateStatistic))
							{
								CallPropertyChanged("TabItem_Header_RidesBook_RidesThroughState");
								CallPropertyChanged("TabItem_Header_RidesBook_RidesThroughState_Rides");

								CallPropertyChanged("GridColumn_RidesThroughState_CountryCode");
								
								CallPropertyChanged("GridColumn_RidesThroughStatePerDay_CountryCode");

								CallPropertyChanged("Menu_ShowRidesThroughStatePerDayInMap");
								CallPropertyChanged("Menu_ShowRidesThroughStatePerDayInGoogleMap");

								CallPropertyChanged("GridColumn_RideThroughStateSums_CountryCode");
								CallPropertyChanged("GridColumn_RideThroughStateSums_StateEntriesCount");

								CallPropertyChanged("RidesThroughStatePerDayVisible");

								foreach (RidesBookRideThroughState ridesState in e.extRidesThroughState)
								{
									RidesBookRidesThroughState.Add(ridesState);
								}

								foreach (RidesBookRideThroughStateSum ridesStateSum in e.extRidesThroughStateSUM)
								{
									RidesBookRideThroughStateSums.Add(ridesStateSum);
								}

								foreach (RidesBookRideThroughStatePerDay ridesStatePerDay in e.extRidesThroughStatePerDay)
								{
									RidesBookRidesThroughStatePerDay.Add(ridesStatePerDay);
								}
							}


						}
						else
						{
							// A successful call with a false result is treated as "no data", and
							// the user is told.
							log.Debug("GetRidesBookDataFinished() result is false");
							clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_CantGetRidesBookData);
						}
					}
					else
					{
						log.Debug("GetRidesBookDataFinished() canceled");
						clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_GetRidesBookDataCanceled);
					}
				}
				else
				{
					// The server's error message is inserted into the localized error text shown
					// to the user.
					log.Error("GetRidesBookDataFinished() ERROR returned", e.Error);
					clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_GetRidesBookDataError, e.Error.Message));
				}
			}
			finally
			{
				// Runs for every outcome, matching the subscription made in
				// SwitchRidesBookMonthGuiResult before the request.
				clientServices.Server.GetRidesBookDataCompleted -= getRidesBookDataFinishedWeakEventHandler.EventHandler;
			}
		}

		/// <summary>
		/// Completion handler for GetRidesBookAvailableMonthsAsync. It refills the month list and
		/// then selects the entry matching the last loaded day.
		/// </summary>
		private void GetRidesBookAvailableMonthsFinished(object sender, GetRidesBookAvailableMonthsCompletedEventArgs e)
		{
			if (!UIDispatcher.CheckAccess())
			{
				try
				{
					UIDispatcher.BeginInvoke(new Action<object, GetRidesBookAvailableMonthsCompletedEventArgs>(GetRidesBookAvailableMonthsFinished),
						sender, e);
				}
				catch { }

				return;
			}

			try
			{
				// The list is cleared for every outcome, so an error or cancel leaves it empty.
				// The next successful data load will then request it again.
				RidesBookAvailableMonths.Clear();
				if (e.Error == null)
				{
					if (!e.Cancelled)
					{
						foreach (RidesBookAvailableMonth rbam in e.Result)
						{
							RidesBookAvailableMonths.Add(rbam);
						}

						// this value must be setted to display data correctly and synchronised with days data
						if (Days.Count > 0)
						{
							// The match uses the year and month of the last entry in Days. If that
							// day falls in month 5 of some year, the entry with that Year and
							// Month 5 is selected.
							RidesBookAvailableMonth rbam = RidesBookAvailableMonths.Where(r => r.Year == Days[Days.Count - 1].BeginTime.Year && r.Month == Days[Days.Count - 1].BeginTime.Month).FirstOrDefault();
							if (rbam != null)
								SelectedRidesBookMonth = rbam;
							else
							{
								// With no matching month, or no days at all, the selection is left
								// unchanged and the user sees the inconsistency message.
								log.ErrorFormat("there isn`t not correspondent available month for: {0}", Days[Days.Count - 1].BeginTime);
								clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_GetRidesBookAvailableMonthsInconsistentDayData);
							}
						}
						else
						{
							log.Error("there is not enough days for set selected month");
							clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_GetRidesBookAvailableMonthsInconsistentDayData);
						}
					}
					else
					{
						log.Debug("GetRidesBookAvailableMonthsFinished() canceled");
						clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_GetRidesBookAvailableMonthsCanceled);
					}
				}
				else
				{
					log.Error("GetRidesBookAvailableMonthsFinished() ERROR returned", e.Error);
					clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_GetRidesBookAvailableMonthsError);
				}
			}
			finally
			{
				// Resetting the flag and removing the handler happen for every outcome, including
				// exceptions in the body.
				LoadRidesBookAvailableMonthsInProgress = false;
				clientServices.Server.GetRidesBookAvailableMonthsCompleted -= getRidesBookAvailableMonthsFinishedWeakEventHandler.EventHandler;
			}
		}

		void driversUpdated()
		{
			// Keeps the toolbar busy for as long as the drivers configuration reports it is not
			// ready.
			RidesBookToolbarBusy = !clientServices.DriversConfig.Ready;
		}

		/// <summary>
		/// that method automatically load last opened rides book data - it running standalone
		/// </summary>
		private void initialLoadLastOpenedRidesBookOnDriversUpdate()
		{
			// The handler removes itself first, so it acts at most once per subscription. If the
			// drivers config is not ready at this call, nothing is loaded and it does not
			// subscribe again.
			clientServices.DriversConfig.DriversUpdated -= initialLoadLastOpenedRidesBookOnDriversUpdate;

			if (clientServices.DriversConfig.Ready
				&& GUISettings.AutomaticallyOpenLastOpenedRidesBook
				&& clientServices.Server.CurrentUser.Permisions.Contains(UserPermision.OpenReport))
			{
				// The saved device ID is resolved against the currently known devices. An unknown
				// ID is only logged.
				WatchedDevice wDevice = clientServices.GetDevice(GUISettings.LastOpenedRidesBookDevice);
				if (wDevice != null)
				{
					SelectedDevice = wDevice;
					RaiseOnRidesBookOpen(wDevice);

					ReloadRidesBoookData();
				}
				else
					log.ErrorFormat("Device: {0} for last opened rides book doesn`t exists", GUISettings.LastOpenedRidesBookDevice);
			}
		}

		/// <summary>
		/// Callback from the device selection dialog. OK with a chosen device opens its rides book,
		/// while any other result is only logged.
		/// </summary>
		private void OpenRidesBookFinished(ISelectDeviceViewModel extVM, MessageBoxResult extResult)
		{
			if (!UIDispatcher.CheckAccess())
			{
				try
				{
					UIDispatcher.BeginInvoke(new Action<ISelectDeviceViewModel, MessageBoxResult>(OpenRidesBookFinished),
						extVM, extResult);
				}
				catch { }

				return;
			}

			try
			{
				if (extResult == MessageBoxResult.OK)
				{
					WatchedDevice selectedDevice = extVM.SelectedDevice;
					if (selectedDevice != null)
					{
						OpenRidesBook(selectedDevice);
						log.DebugFormat("OpenRidesBookFinished() - selected device for rides book open: {0}",
							selectedDevice.ID);
					}
					else
						log.Warn("OpenRidesBookFinished() - any device selected");
				}
				else
					log.Debug("OpenRidesBookFinished() - open rides book canceled");
			}
			finally
			{
				// For every result, the dialog's close handler is removed and its view model
				// disposed, so each dialog instance is used once.
				extVM.OnViewClosed -= openRidesBookFinishedWeakEvent.Event;
				extVM.Dispose();
			}
		}

		/// <summary>
		/// Result of the prompt to switch months. It is not marshalled to the UI dispatcher, unlike
		/// the other handlers.
		/// </summary>
		private void SwitchRidesBookMonthGuiResult(MessageBoxResult extResult)
		{
			if (extResult == MessageBoxResult.Yes)
			{
				// The range covers the whole selected month. In month 2 of a leap year,
				// DaysInMonth gives 29, so dateTo is day 29 23:59:59.999.
				DateTime dateFrom = new DateTime(
					SelectedRidesBookMonth.Year,
					SelectedRidesBookMonth.Month,
					1, 0, 0, 0, 0);

				DateTime dateTo = new DateTime(
					SelectedRidesBookMonth.Year,
					SelectedRidesBookMonth.Month,
					DateTime.DaysInMonth(SelectedRidesBookMonth.Year, SelectedRidesBookMonth.Month),
					23, 59, 59, 999);

				log.DebugFormat("SwitchRidesBookMonthGuiResult() start load rids book data: {0} - {1}", dateFrom, dateTo);

				// The completion handler is subscribed before the busy state and the async call.
				// GetRidesBookDataFinished removes it again.
				clientServices.Server.GetRidesBookDataCompleted += getRidesBookDataFinishedWeakEventHandler.EventHandler;
				IsBusy = true;
				BusyMessage = Resources.Catalog.BusyIndicator_LoadingRidesBookData;
				clientServices.Server.GetRidesBookDataAsync(this.SelectedDevice.ID, dateFrom, dateTo);
			}
			else
			{
				try
				{
					// The flag stays true while SelectedRidesBookMonth is reassigned and is reset
					// in finally, the same way as in GetRidesBookAvailableMonthsFinished.
					LoadRidesBookAvailableMonthsInProgress = true;

					log.Debug("SwitchRidesBookMonthGuiResult user cancel month switch");
					// this value must be setted to display data correctly and synchronised with days data
					if (Days.Count > 0)
					{
						// On refusal, the selection reverts to the month of the last loaded day,
						// keeping it in step with the displayed Days.
						RidesBookAvailableMonth rbam = RidesBookAvailableMonths.Where(r => r.Year == Days[Days.Count - 1].BeginTime.Year && r.Month == Days[Days.Count - 1].BeginTime.Month).FirstOrDefault();
						if (rbam != null)
							SelectedRidesBookMonth = rbam;
						else
						{
							log.ErrorFormat("there isn`t not correspondent available month for: {0}", Days[Days.Count - 1].BeginTime);
							clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_GetRidesBookAvailableMonthsInconsistentDayData);
						}
					}
					else
					{
						log.Error("there is not enough days for set selected month");
						clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_GetRidesBookAvailableMonthsInconsistentDayData);
					}
				}
				finally
				{
					LoadRidesBookAvailableMonthsInProgress = false;
				}
			}
		}
	}
}
