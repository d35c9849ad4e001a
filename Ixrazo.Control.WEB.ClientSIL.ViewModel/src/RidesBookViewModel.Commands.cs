/*
 * Command handlers and their enable predicates for the rides book screen, plus the completion
 * callback for a server call that sets ride reasons. Each command re-checks its own Can predicate
 * before acting. Dialog commands take a shared dialog view model from clientGuiServices, fill it
 * from the current selection and tab, hook a weak close handler and show the view. Map commands
 * hand the selected ride, day or engine-counter record to RidesBookMapVM and then switch to the
 * map tab. The predicates share the same gates: logged-in state, selected device, toolbar or map
 * busy flags, and user permissions.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.View;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.Silverlight;



namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	public partial class RidesBookViewModel : ViewModelBase,
	                                          IRidesBookControlViewModel,
	                                          AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>,
											  IRidesBookDayDataInfoProvider,
											  IReinitializable
	{
		/// <summary>
		/// Handles the server's SetRidesReasonCompleted event. The call may arrive on a non-UI
		/// thread, and only the UI-thread pass does the work.
		/// </summary>
		void setRidesReasonCompleted(object sender, SetRidesReasonCompletedEventArgs e)
		{
			// Off the UI thread the method posts itself to the dispatcher with the same arguments
			// and returns. The outer finally is not reached on this path, so the unsubscription
			// happens only on the UI-thread pass. If BeginInvoke throws, the error is ignored.
			if (!UIDispatcher.CheckAccess())
			{
				try { UIDispatcher.BeginInvoke(new Action<object, SetRidesReasonCompletedEventArgs>(setRidesReasonCompleted), sender, e); }
				catch { }
				return;
			}
				
			try
			{
				try
				{
					// The busy flag is cleared before the outcome is examined, so it ends on
					// success, on cancellation and on error.
					IsBusy = false;
					if (e.Error == null)
					{
						if (!e.Cancelled)
						{
							// Tady je potreba updatovat na strane klienta dotce jizdy
							if (e.Result != null)
							{
								// Each returned ride replaces the entry with the same ID in
								// openedRidesBookRides, and its reason is pushed into every Rides
								// item whose RideID matches. Returned rides with no match change
								// nothing. A null result updates nothing.
								foreach (RidesBookRide updatedRide in e.Result)
								{
									for (int i = 0; i < openedRidesBookRides.Length; i++)
										if (openedRidesBookRides[i].ID == updatedRide.ID)
											openedRidesBookRides[i] = updatedRide;

									foreach (RidesBookRideInfoItem ridesBookRideInfoItem in Rides.Where(rii => rii.RideID == updatedRide.ID))
										ridesBookRideInfoItem.UpdateRideReason(updatedRide.Reason);
								}
							}
						}
						else
						{
							log.Debug("setRidesReasonCompleted() canceled");
							clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_SetRidesReasonCanceled);
						}
					}
					else
					{
						log.Error("setRidesReasonCompleted() ERROR returned",e.Error);
						// The user sees the server message only for a FaultException. Any other
						// error, such as a transport failure, shows the generic
						// communication-error text.
						clientGuiServices.MessageBoxPopUpError(String.Format(Resources.Catalog.Msg_SetRidesReasonError, e.Error is FaultException ? e.Error.Message : Resources.Catalog.Exception_CommunicationError));
					}
				}
				catch (Exception ex)
				{
					log.Error("setRidesReasonCompleted EXCEPTION", ex);
					// The exception is rethrown after logging, and the finally block below still
					// runs.
					throw;
				}
			}
			finally
			{
				// Removes the weak handler whether processing succeeded or threw, so each
				// subscription handles one completion.
				clientServices.Server.SetRidesReasonCompleted -= setRidesReasonCompletedWeakEventHandler.EventHandler;
			}
		}


		/// <summary>
		/// Opens the device selection dialog in single-select mode, listing only devices with the
		/// ViewRidesBook device permission. The chosen device is handled by
		/// openRidesBookFinishedWeakEvent when the dialog closes.
		/// </summary>
		void OpenRidesBook(object extParam)
		{
			try
			{
				// The guard is evaluated again at execution time, so a command bound while enabled
				// does nothing if the user has logged out or the toolbar has become busy.
				if (CanOpenRidesBook(null))
				{
					ISelectDeviceViewModel sdvm = clientGuiServices.SelectDeviceViewModel;
					sdvm.ViewCaption = Resources.Catalog.Caption_OpenRidesBook;
					sdvm.MultiSelectMode = false;
					sdvm.RemoveDevicesWithoutThisPermissions(new[] { DevicePermision.ViewRidesBook });
					sdvm.OnViewClosed += openRidesBookFinishedWeakEvent.Event;
					sdvm.View.Show();
				}
			}
			catch (Exception ex)
			{
				log.Error("OpenRidesBook() EXCEPTION", ex);
				throw;
			}
		}

		/// <summary>
		/// Enabled only while a user is logged in and the toolbar is not busy. extParam is ignored
		/// here and in the other predicates.
		/// </summary>
		bool CanOpenRidesBook(object extParam)
		{
			if (!clientServices.Server.UserLoggedIn)
				return false;

			if (RidesBookToolbarBusy)
				return false;

			return true;
		}


		void ReloadRidesBook(object extParam)
		{
			try
			{
				if (CanReloadRidesBook(null))
					ReloadRidesBoookData();
			}
			catch (Exception ex)
			{
				log.Error("ReloadRidesBook() EXCEPTION", ex);
				throw;
			}
		}

		/// <summary>
		/// A reload needs a logged-in user, a selected device and an idle toolbar.
		/// </summary>
		bool CanReloadRidesBook(object extParam)
		{
			if (!clientServices.Server.UserLoggedIn)
				return false;

			if (SelectedDevice == null)
				return false;

			if (RidesBookToolbarBusy)
				return false;

			return true;
		}


		/// <summary>
		/// Sends the selected ride's device and begin/end times to the map view model, then brings
		/// the map tab forward.
		/// </summary>
		void ShowRideInMap(object extParam)
		{
			try
			{
				if (CanShowRideInMap(null))
				{
					RidesBookMapVM.ShowRideInMap(SelectedRide.DeviceID, SelectedRide.BeginTime, SelectedRide.EndTime);
					SelectedTabItem = View.MapTab;
				}
			}
			catch (Exception ex)
			{
				log.Error("ShowRideInMap() EXCEPTION", ex);
				throw;
			}
		}

		/// <summary>
		/// Disabled while the map view model is busy, so a new map request is not started over a
		/// running one.
		/// </summary>
		bool CanShowRideInMap(object extParam)
		{
			if (SelectedRide == null)
				return false;

			if (RidesBookMapVM.IsBusy)
				return false;

			return true;
		}


		/// <summary>
		/// Only the day's begin time is passed; the map view model works out the day from it.
		/// </summary>
		void ShowDayInMap(object extParam)
		{
			try
			{
				if (CanShowDayInMap(null))
				{
					RidesBookMapVM.ShowDayInMap(SelectedDay.DeviceID, SelectedDay.BeginTime);
					SelectedTabItem = View.MapTab;
				}
			}
			catch (Exception ex)
			{
				log.Error("ShowDayInMap() EXCEPTION", ex);
				throw;
			}
		}

		bool CanShowDayInMap(object extParam)
		{
			if (SelectedDay == null)
				return false;

			if (RidesBookMapVM.IsBusy)
				return false;

			return true;
		}


		void ShowRideByBaseStationForSelectedDayInMap(object extParam)
		{
			try
			{
				if (CanShowRideByBaseStationForSelectedDayInMap(null))
				{
					RidesBookMapVM.ShowRideByBaseStationForSelectedDayInMap(SelectedDay.DeviceID, SelectedDay.BeginTime);
					SelectedTabItem = View.MapTab;
				}
			}
			catch (Exception ex)
			{
				log.Error("ShowRideByBaseStationForSelectedDayInMap() EXCEPTION", ex);
				throw;
			}
		}

		/// <summary>
		/// Besides a selected day and an idle map, this needs a current user with the ViewRidesBook
		/// user permission. A null CurrentUser disables the command.
		/// </summary>
		bool CanShowRideByBaseStationForSelectedDayInMap(object extParam)
		{
			if (SelectedDay == null)
				return false;

			if (RidesBookMapVM.IsBusy)
				return false;

			if (clientServices.Server.CurrentUser != null)
			{
				if (!clientServices.Server.CurrentUser.Permisions.Contains(UserPermision.ViewRidesBook))
					return false;
			}
			else
				return false;


			return true;
		}


		void ShowECDataInMap(object extParam)
		{
			try
			{
				if (CanShowECDataInMap(null))
				{
					// The selected record is read once into a local, so all three values passed to
					// the map come from the same record.
					RidesBookEngineCounterRecordInfoItem ecRec = GloballySelectedEngineCounterRecord;
					RidesBookMapVM.ShowECDataInMap(ecRec.DeviceID, ecRec.BeginTime, ecRec.EndTime);
					SelectedTabItem = View.MapTab;
				}
			}
			catch (Exception ex)
			{
				log.Error("ShowECDataInMap() EXCEPTION", ex);
				throw;
			}
		}

		bool CanShowECDataInMap(object extParam)
		{
			if (GloballySelectedEngineCounterRecord == null)
				return false;

			if (RidesBookMapVM.IsBusy)
				return false;


			return true;
		}
		


		/// <summary>
		/// Fills the export settings dialog according to the active tab and shows it. When extParam
		/// is non-null, it is unboxed as ExportMode, so any other boxed type throws
		/// InvalidCastException.
		/// </summary>
		void ExportData(object extParam)
		{
			if (CanExportData(null))
			{

				// Now is read once, so every fallback interval below uses the same clock value.
				DateTime dt = DateTime.Now;

				IRidesBookExportSettingsViewModel evm = clientGuiServices.RidesBookExportSettingsViewModel;


				// In bulk mode the dialog is seeded with the first device in devicesForBulkExport.
				// A null or empty array shows a message and returns without opening the dialog.
				// Bulk and single exports use different close handlers.
				if (extParam != null && (ExportMode) extParam == ExportMode.BULK)
				{
					if (devicesForBulkExport != null)
					{
						if (devicesForBulkExport.Length > 0)
						{
							evm.Device = devicesForBulkExport[0];
						}
						else
						{
							clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_AnyDeviceSelected);
							return;
						}
					}
					else
					{
						clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_AnyDeviceSelected);
						return;
					}


					evm.BulkExport = true;
					evm.OnViewClosed += ridesBookBulkExportSettingsFinished_WeakEvent.Event;
				}
				else
				{
					evm.Device      = SelectedDevice;
					evm.BulkExport  = false;
					evm.OnViewClosed += ridesBookExportSettingsFinishedWeakEvent.Event;                    
				}


				// The first matching tab sets one Export flag, fills the interval, shows the
				// dialog and returns. Days uses the first day's begin to the last day's end.
				// Otherwise it falls back to the current calendar month; in a 30-day month that is
				// the 1st at 00:00:00 to the 30th at 23:59:59.
				if (SelectedTabItem == View.DaysTab)
				{
					evm.ExportDays = true;
					if (Days != null && Days.Count > 0)
					{
						evm.ExportIntervalBegin = Days[0].BeginTime;
						evm.ExportIntervalEnd   = Days[Days.Count - 1].EndTime;
					}
					else
					{
						evm.ExportIntervalBegin = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
						evm.ExportIntervalEnd   = new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month), 23, 59, 59);
					}

					evm.View.Show();
					return;
				}
				else if (SelectedTabItem == View.MonthsTab)
				{
					// Exports whole years, from 1 January of the first month's year to 31 December
					// 23:59:59 of the last month's year. With no months, it uses the current year.
					evm.ExportMonths = true;
					if (Months != null && Months.Count > 0)
					{                        
						evm.ExportIntervalBegin = new DateTime(Months[0].Year, 1, 1, 0, 0, 0);
						evm.ExportIntervalEnd   = new DateTime(Months[Months.Count - 1].Year, 12, 31, 23, 59, 59);
					}
					else
					{
						evm.ExportIntervalBegin = new DateTime(dt.Year, 1, 1, 0, 0, 0);
						evm.ExportIntervalEnd   = new DateTime(dt.Year, 12, 31, 23, 59, 59);
					}

					evm.View.Show();
					return;
				}
				else if (SelectedTabItem == View.EngineCountersTab)
				{
					// A sub-tab counts only when its counter is non-null and InUse. If none
					// matches, control leaves this branch and reaches the rides-through-state
					// check below. Since the tab is not that one, it ends in the rides export
					// branch.
					if      (SelectedEngineCounterSubTabItem == View.EngineCounter2SubTab && EngineCounter2 != null && EngineCounter2.InUse)
					{
						evm.ExportEngineCounter2 = true;
						if (EngineCounter2 != null && EngineCounter2.Items.Count > 0)
						{
							evm.ExportIntervalBegin = EngineCounter2.Items[0].BeginTime;
							evm.ExportIntervalEnd   = EngineCounter2.Items[EngineCounter2.Items.Count - 1].EndTime;
						}
						else
						{
							evm.ExportIntervalBegin = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
							evm.ExportIntervalEnd   = new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month), 23, 59, 59);
						}

						evm.View.Show();
						return;
					}
					else if (SelectedEngineCounterSubTabItem == View.EngineCounter3SubTab && EngineCounter3 != null && EngineCounter3.InUse)
					{
						evm.ExportEngineCounter3 = true;
						if (EngineCounter3 != null && EngineCounter3.Items.Count > 0)
						{
							evm.ExportIntervalBegin = EngineCounter3.Items[0].BeginTime;
							evm.ExportIntervalEnd   = EngineCounter3.Items[EngineCounter3.Items.Count - 1].EndTime;
						}
						else
						{
							evm.ExportIntervalBegin = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
							evm.ExportIntervalEnd   = new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month), 23, 59, 59);
						}

						evm.View.Show();
						return;
					}
					else if (SelectedEngineCounterSubTabItem == View.EngineCounter4SubTab && EngineCounter4 != null && EngineCounter4.InUse)
					{
						evm.ExportEngineCounter4 = true;
						if (EngineCounter4 != null && EngineCounter4.Items.Count > 0)
						{
							evm.ExportIntervalBegin = EngineCounter4.Items[0].BeginTime;
							evm.ExportIntervalEnd   = EngineCounter4.Items[EngineCounter4.Items.Count - 1].EndTime;
						}
						else
						{
							evm.ExportIntervalBegin = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
							evm.ExportIntervalEnd   = new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month), 23, 59, 59);
						}

						evm.View.Show();
						return;
					}
					else if (SelectedEngineCounterSubTabItem == View.EngineCounter5SubTab && EngineCounter5 != null && EngineCounter5.InUse)
					{
						evm.ExportEngineCounter5 = true;
						if (EngineCounter5 != null && EngineCounter5.Items.Count > 0)
						{
							evm.ExportIntervalBegin = EngineCounter5.Items[0].BeginTime;
							evm.ExportIntervalEnd   = EngineCounter5.Items[EngineCounter5.Items.Count - 1].EndTime;
                        }
						else
						{
							evm.ExportIntervalBegin = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
							evm.ExportIntervalEnd   = new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month), 23, 59, 59);
                        }

						evm.View.Show();
						return;
					}
					else if (SelectedEngineCounterSubTabItem == View.EngineCounter6SubTab && EngineCounter6 != null && EngineCounter6.InUse)
					{
						evm.ExportEngineCounter6 = true;
						if (EngineCounter6 != null && EngineCounter6.Items.Count > 0)
						{
							evm.ExportIntervalBegin = EngineCounter6.Items[0].BeginTime;
							evm.ExportIntervalEnd   = EngineCounter6.Items[EngineCounter6.Items.Count - 1].EndTime;
						}
						else
						{
							evm.ExportIntervalBegin = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
							evm.ExportIntervalEnd   = new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month), 23, 59, 59);
						}

						evm.View.Show();
						return;
					}

				}

				if (SelectedTabItem == View.RidesThroughStateTab)
				{
					evm.ExportRidesThroughState = true;

					if (SelectedRidesBookMonth != null)
					{
						// The begin is built on the 1st at 23:59:59.999 and then moved back one
						// day. For a 31-day month this gives the previous month's last day at
						// 23:59:59.999 through the 31st at 23:59:59.999.
						evm.ExportIntervalBegin = new DateTime(SelectedRidesBookMonth.Year, SelectedRidesBookMonth.Month, 1, 23, 59, 59, 999).AddDays(-1);
						evm.ExportIntervalEnd   = new DateTime(SelectedRidesBookMonth.Year, SelectedRidesBookMonth.Month, DateTime.DaysInMonth(SelectedRidesBookMonth.Year, SelectedRidesBookMonth.Month), 23, 59, 59, 999);
					}
					else
					{
						DateTime ct = DateTime.Now;
						evm.ExportIntervalBegin = new DateTime(ct.Year, ct.Month, 1, 23, 59, 59, 999).AddDays(-1);
						evm.ExportIntervalEnd   = new DateTime(ct.Year, ct.Month, DateTime.DaysInMonth(ct.Year, ct.Month), 23, 59, 59, 999);
					}

					evm.View.Show();
				}
				else
				{
					// Reached by the rides tab and by any tab not handled above, including an
					// engine-counters tab with no usable counter. The interval spans the first
					// ride's begin to the last ride's end.
					evm.ExportRides = true;
					if (Rides != null && Rides.Count > 0)
					{
						evm.ExportIntervalBegin = Rides[0].BeginTime;
						evm.ExportIntervalEnd = Rides[Rides.Count - 1].EndTime;
					}
					else
					{
						evm.ExportIntervalBegin = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
						evm.ExportIntervalEnd = new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month), 23, 59, 59);
					}

					evm.View.Show();
				}
			}
		}

		/// <summary>
		/// Export needs a logged-in user, a selected device and an idle toolbar.
		/// </summary>
		bool CanExportData(object extParam)
		{
			if (!clientServices.Server.UserLoggedIn)
				return false;

			if (SelectedDevice == null)
				return false;

			if (RidesBookToolbarBusy)
				return false;

			return true;
		}
		
		


		void NewDeviceMileage(object extParam)
		{
			if (CanNewDeviceMileage(extParam))
			{
				IEditDeviceMileageViewModel edmvm = clientGuiServices.EditDeviceMileageViewModel;
				edmvm.DeviceID = SelectedDevice.ID;
				edmvm.ViewCaption = Resources.Catalog.Caption_NewDeviceMileage;
				// A null Mileage tells the shared mileage dialog that a new record is being
				// created. The same close handler serves both new and edit.
				edmvm.Mileage = null;
                WebUser cui = clientServices.Server.CurrentUser;
				// Units come from the current user's GUI settings, falling back to METRIC when
				// there is no current user.
				edmvm.Units = cui != null ? cui.GUISettings.Units : SupportedUnits.METRIC;
				edmvm.OnViewClosed += editDeviceMileageFinishedWeakEvent.Event;
				edmvm.View.Show();
			}
		}

		/// <summary>
		/// Needs a selected device, a logged-in user and the ManageRidesBook user permission. A
		/// null CurrentUser disables the command.
		/// </summary>
		bool CanNewDeviceMileage(object extParam)
		{
			if (SelectedDevice == null)
				return false;

			if (!clientServices.Server.UserLoggedIn)
				return false;

			WebUser cui = clientServices.Server.CurrentUser;
			if (cui != null)
			{
				if (cui.Permisions.Contains(UserPermision.ManageRidesBook))
					return true;
				else
					return false;
			}
			else
				return false;
		}



		void EditDeviceMileage(object extParam)
		{
			if (CanEditDeviceMileage(extParam))
			{
				IEditDeviceMileageViewModel edmvm = clientGuiServices.EditDeviceMileageViewModel;
				edmvm.DeviceID = SelectedDevice.ID;
				edmvm.ViewCaption = Resources.Catalog.Caption_EditDeviceMileage;
				// Pre-fills the dialog with the selected mileage record. The predicate guarantees
				// this record is non-null.
				edmvm.Mileage = SelectedDeviceMileage;
				WebUser cui = clientServices.Server.CurrentUser;
				edmvm.Units = cui != null ? cui.GUISettings.Units : SupportedUnits.METRIC;
				edmvm.OnViewClosed += editDeviceMileageFinishedWeakEvent.Event;
				edmvm.View.Show();
			}
		}

		bool CanEditDeviceMileage(object extParam)
		{
			if (SelectedDevice == null)
				return false;

			// Editing also needs an existing selected mileage. The remaining checks match
			// CanNewDeviceMileage.
			if (SelectedDeviceMileage == null)
				return false;

			if (!clientServices.Server.UserLoggedIn)
				return false;

			WebUser cui = clientServices.Server.CurrentUser;
			if (cui != null)
			{
				if (cui.Permisions.Contains(UserPermision.ManageRidesBook))
					return true;
				else
					return false;
			}
			else
				return false;
		}



		void DeleteDeviceAllMileages(object extParam)
		{
			if (CanDeleteDeviceAllMileages(extParam))
			{
				// Asks for confirmation, naming the device's RegNo, with No as the default answer.
				// The deletion itself runs in onDeleteDeviceAllMileagesConfirmation.
				clientGuiServices.MessageBoxPopUpQuestion(String.Format(Resources.Catalog.Msg_DeleteDeviceAllMileagesQuestion, SelectedDevice.Config.RegNo), MessageBoxResult.No, onDeleteDeviceAllMileagesConfirmation);
			}
		}

		/// <summary>
		/// Needs login, the ManageRidesBook permission, a selected device, and the
		/// DeleteMileagesByUserEnabled flag set in that device's configuration.
		/// </summary>
		bool CanDeleteDeviceAllMileages(object extParam)
		{
			if (!clientServices.Server.UserLoggedIn)
				return false;

			if (clientServices.Server.CurrentUser != null)
			{
				if (!clientServices.Server.CurrentUser.Permisions.Contains(UserPermision.ManageRidesBook))
					return false;
			}
			else
				return false;


			// This check runs before SelectedDevice.Config is read, so the config access below
			// never sees a null device.
			if (SelectedDevice == null)
				return false;

			if (!SelectedDevice.Config.DeleteMileagesByUserEnabled)
				return false;


			return true;
		}
	}
}
