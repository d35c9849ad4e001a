using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows;

using Ixrazo.Control.Interface.SILBL;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.View;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SilverlightMap;
using Ixrazo.Utils.SysSIL;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	/// <summary>
	/// Config View Model
	/// working on client
	/// </summary>
	public partial class ConfigViewModel: ViewModelBase, IConfigViewModel
	{
		#region event implementations

		/// <summary>
		/// Closes the fuel tank volume dialog. Only an OK result sends the value to the server. The
		/// finally block always unhooks the close handler and disposes the dialog view model, even
		/// when the server call throws, so a reopened dialog never fires this handler twice.
		/// </summary>
		private void editDeviceFMS_CAN_FuelTankVolumeFinished(IEditDeviceFMS_CAN_FuelTankVolumeViewModel extEditDeviceFMS_CAN_FuelTankVolumeVM, MessageBoxResult extEditResult)
			{
			try
			{
				if (extEditResult == MessageBoxResult.OK)
				{
					// The completion handler is attached just before each call and detached in the
					// callback, so it is live only while a request is outstanding. Attaching it
					// again without a completed callback in between would deliver one result
					// twice.
					this.clientServices.Server.UpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted += this.serverUpdateDeviceFMS_CAN_FuelTankVolumeCompletedWeakEventHandler.EventHandler;
					this.DeviceConfigInProgress = true;
					this.clientServices.Server.UpdateUpdateDeviceFMS_CAN_FuelTankVolumeAsync(
						extEditDeviceFMS_CAN_FuelTankVolumeVM.DeviceID,
						(int)(extEditDeviceFMS_CAN_FuelTankVolumeVM.FuelTankVolumeL * 1000));
				} // if YES
			}
			finally { extEditDeviceFMS_CAN_FuelTankVolumeVM.OnViewClosed -= this.editDeviceFMS_CAN_FuelTankVolumeFinishedWeakEvent.Event; extEditDeviceFMS_CAN_FuelTankVolumeVM.Dispose(); }
			}//editDeviceFMS_CAN_FuelTankVolumeFinished

		//sender == (ServiceReferences.ServerWcfService.ServerClient)
		//e == { Cancelled = False ; Error = null ; UserState = 1fc0c077-fcc5-4b6a-b4cf-9e3cdae8d882 }
		private void serverUpdateDeviceFMS_CAN_FuelTankVolumeCompleted(object sender, AsyncCompletedEventArgs e)
			{
			// WCF completions can arrive off the UI thread. The handler re-posts itself to the
			// dispatcher and returns, so all property and collection changes below run on the UI
			// thread. If the dispatch itself fails, the result is dropped silently.
			if (!this.UIDispatcher.CheckAccess())
			{
				try { this.UIDispatcher.BeginInvoke((Action<object, AsyncCompletedEventArgs>)this.serverUpdateDeviceFMS_CAN_FuelTankVolumeCompleted, sender, e); }
				catch { } //ignore exception
				return;
			} //if !UIDispatcher.checkAccess()

			// The busy flag is cleared and the handler detached before the result is checked, so
			// error, cancel and success all end the operation the same way.
			this.DeviceConfigInProgress = false;
			this.clientServices.Server.UpdateUpdateDeviceFMS_CAN_FuelTankVolumeCompleted -= this.serverUpdateDeviceFMS_CAN_FuelTankVolumeCompletedWeakEventHandler.EventHandler;
			if (e.Error == null)
				{
				if (!e.Cancelled)
					{
					// The ride book reloads only when the request's UserState is a Guid equal to
					// the currently selected device's ID. Any other state, or no selected device,
					// just shows the success message.
					if (e.UserState is Guid)
						{ //Device...DB-ID was in Parameter for WCF-Service
						IRidesBookControlViewModel ridesBookVM = this.clientGuiServices.RidesBookControlViewModel;
						if (ridesBookVM.SelectedDevice != null &&
							ridesBookVM.SelectedDevice.ID == (Guid)e.UserState)
							{ //Selected Device is the same
							ridesBookVM.ReloadRidesBoookData(); //load new data and fill gui with them
							} //if ride book data of selected device
						} //if Device...DB-ID was in Parameter for WCF-Service
					this.clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerUpdateUpdateDeviceFMS_CAN_FuelTankVolumeOK);
					}
				else //cancelled
					{
					this.clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerUpdateUpdateDeviceFMS_CAN_FuelTankVolumeCanceled);
					} //if !Cancelled
				}
			else //error
				{
				this.clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerUpdateUpdateDeviceFMS_CAN_FuelTankVolumeError);
				} //if !Error
			} //serverUpdateDeviceFMS_CAN_FuelTankVolumeCompleted

		//ConfigViewModel.addAutoExportSettingFinished
		private void addAutoExportSettingFinished(IEditAutomaticExportSettingViewModel extVM, MessageBoxResult extAddResult)
			{
			// Same close pattern as the fuel tank dialog: an OK result starts the server add, and
			// the finally block always unhooks and disposes the dialog view model.
			try
				{
				if (extAddResult == MessageBoxResult.OK)
					{
					this.clientServices.Server.AddAutomaticExportItemCompleted += this.serverAddAutomaticExportItemCompletedWeakEventHandler.EventHandler; //Add Event-HAndler
					this.AutoExportSettingInProgress = true;
					this.clientServices.Server.AddAutomaticExportItemAsync(extVM.AutoExportSetting);
					} // if YES
				}
			finally { extVM.OnViewClosed -= this.addAutoExportSettingFinishedWeakEvent.Event; extVM.Dispose(); }
			}//addAutoExportSetting

		//ConfigViewModel.editAutoExportSettingFinished
		private void editAutoExportSettingFinished(IEditAutomaticExportSettingViewModel extVM, MessageBoxResult extEditResult)
			{
			try
				{
				if (extEditResult == MessageBoxResult.OK)
					{
					this.clientServices.Server.UpdateAutomaticExportItemCompleted += this.serverUpdateAutomaticExportItemCompletedWeakEventHandler.EventHandler; //Event-HAndler
					this.AutoExportSettingInProgress = true;
					this.clientServices.Server.UpdateAutomaticExportItemAsync(extVM.AutoExportSetting);
					} // if YES
				}
			finally { extVM.OnViewClosed -= this.editAutoExportSettingFinishedWeakEvent.Event; extVM.Dispose(); }
			}//editAutoExportSetting

		//sender == (ServiceReferences.ServerWcfService.ServerClient)
		//e == { Cancelled = False ; Error = null ; UserState = 1fc0c077-fcc5-4b6a-b4cf-9e3cdae8d882 }
		/// <summary>
		/// server ReadAllAutomaticExportItems call back
		/// (executed in background thread)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void serverReadAllAutomaticExportItemsCompleted(object sender, ReadAllAutomaticExportItemsCompletedEventArgs e)
			{
			// All export settings are read back after each add, update or delete. The list is
			// rebuilt from scratch on the UI thread.
			if (!this.UIDispatcher.CheckAccess())
				{
				try { this.UIDispatcher.BeginInvoke((Action<object, ReadAllAutomaticExportItemsCompletedEventArgs>)this.serverReadAllAutomaticExportItemsCompleted, sender, e); }
				catch { } //ignore exception
				return;
				} //if !UIDispatcher.checkAccess()

			this.AutoExportSettingInProgress = false;
			this.clientServices.Server.ReadAllAutomaticExportItemsCompleted -= this.serverReadAllAutomaticExportItemsCompletedWeakEventHandler.EventHandler;
			// The selection is remembered before the list is cleared and matched again by ID
			// afterwards, because the server returns new item instances. If the old item is gone,
			// the first item is selected. An empty or null result leaves the list empty and
			// nothing selected.
			this.AutoExportsSettingsList.Clear();
			AutomaticExportItem lastSelected = this.SelectedAutoExportSetting;
			this.SelectedAutoExportSetting = null;
			if (e.Error == null)
				{
				if (!e.Cancelled)
					{
					AutomaticExportItem[] resultItems = e.Result;
					if (resultItems != null && resultItems.Length > 0)
						{
						foreach (AutomaticExportItem aei in resultItems)
							{
							this.AutoExportsSettingsList.Add(aei);
							}
						AutomaticExportItem lastSelectedItem = null;
						if (lastSelected != null)
							{
							lastSelectedItem = this.AutoExportsSettingsList
								.Where(aei => aei.ID == lastSelected.ID).FirstOrDefault();
							}
						if (lastSelectedItem != null)
							{
							this.SelectedAutoExportSetting = lastSelectedItem;
							}
						else
							{
							// Index 0 is safe here because the guard above ensures at least one
							// item was added.
							this.SelectedAutoExportSetting = this.AutoExportsSettingsList[0];
							}
						}
					}
				else
					{
					this.clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerReadAllAutomaticExportItemsCanceled);
					} //if !Cancelled
				}
			else //error
				{
				this.clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerReadAllAutomaticExportItemsError);
				} //if !Error
			} //serverReadAllAutomaticExportItems call back

		//sender == (ServiceReferences.ServerWcfService.ServerClient)
		//e == { Cancelled = False ; Error = null ; UserState = 1fc0c077-fcc5-4b6a-b4cf-9e3cdae8d882 }
		/// <summary>
		/// server GetAutomaticallyExportedFilesInfo call back
		/// (executed in background thread)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void serverGetAutomaticallyExportedFilesInfoCompleted(object sender, GetAutomaticallyExportedFilesInfoCompletedEventArgs e)
			{
			// Loads the list of downloadable export files and may raise a new-data notice. The
			// notice appears only once per new export time, because the reminder time stored on
			// the server is moved forward to the newest export.
			if (!this.UIDispatcher.CheckAccess())
				{
				try { this.UIDispatcher.BeginInvoke((Action<object, GetAutomaticallyExportedFilesInfoCompletedEventArgs>)this.serverGetAutomaticallyExportedFilesInfoCompleted, sender, e); }
				catch { } //ignore exception
				return;
				} //if !UIDispatcher.checkAccess()

			this.AutoExportDownloadsBusy = false;
			this.clientServices.Server.GetAutomaticallyExportedFilesInfoCompleted -= this.serverGetAutomaticallyExportedFilesInfoCompletedWeakEventHandler.EventHandler;
			this.AutoExportedFilesForDownload.Clear();
			this.SelectedAutoExportedFileForDownload = null;
			if (e.Error == null)
				{
				if (!e.Cancelled)
					{
					AutomaticallyExportedFileInfo[] resultItems = e.Result;
					if (resultItems != null && resultItems.Length > 0)
						{
						foreach (AutomaticallyExportedFileInfo aefi in resultItems)
							{
							this.AutoExportedFilesForDownload.Add(aefi);
							}
						// The first file is preselected. This is reached only when at least one
						// file was returned.
						this.SelectedAutoExportedFileForDownload = this.AutoExportedFilesForDownload[0];
						//reset sign about new auto exported data
						WebUser currentUser = this.clientServices.Server.CurrentUser;
						if (currentUser != null)
							{ //loged is a user
							// The newest export time is converted to UTC before comparing it with
							// the user's reminder time in GMT. Both values must be on the same
							// clock; a local-time comparison would be off by the UTC offset.
							DateTime maxExportDateTimeGMT = this.AutoExportedFilesForDownload.Select(aed => aed.ExportTime).Max().ToUniversalTime();
							// The notice shows only when an export is newer than the last
							// reminder. After that, the stored reminder time is moved up to this
							// newest time, so the next load does not show the notice again until a
							// newer export exists.
							if (currentUser.NewAutoExportedDataForDownloadReminderTimeGMT < maxExportDateTimeGMT)
								{ //wait for download of data is still current, show warning
								this.clientGuiServices.WorkspacePageViewModel.MakeAfterLoginNotice(
									Resources.Catalog.Msg_NewAutoExportedDataFroDownloadAwailable + ":" +
									System.Environment.NewLine +
									global::Ixrazo.Control.WEB.ClientSIL.View.Resources.Catalog.TabItem_Header_Setting + @"\" +
									global::Ixrazo.Control.WEB.ClientSIL.View.Resources.Catalog.TabItem_Header_Config_AutomaticExports + @"\" +
									global::Ixrazo.Control.WEB.ClientSIL.View.Resources.Catalog.GroupBox_Config_AutomaticExports_Downloads
									);
								//change state to "I saw last exported data already"
								this.clientServices.Server.UpdateNewAutoExportedDataForDownloadReminderTimeGMTAsync(maxExportDateTimeGMT);
								} //wait for download of data is still current, show warning
							} //loged is a user
						} //atLeastItemIsInList
					}
				else
					{
					this.clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerGetAutomaticallyExportedFilesInfoCanceled);
					} //if !Cancelled
				}
			else //error
				{
				this.clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerGetAutomaticallyExportedFilesInfoError);
				} //if !Error
			} //serverGetAutomaticallyExportedFilesInfoCompleted

		//sender == (ServiceReferences.ServerWcfService.ServerClient)
		//e == { Cancelled = False ; Error = null ; UserState = 1fc0c077-fcc5-4b6a-b4cf-9e3cdae8d882 }
		private void serverGetAutomaticExportItem_ForEdit_Completed(object sender, GetAutomaticExportItemCompletedEventArgs e)
			{
			// The edit dialog opens only after the server returns a fresh copy of the item. A null
			// item shows an error instead of an empty editor.
			if (!this.UIDispatcher.CheckAccess())
				{
				try { this.UIDispatcher.BeginInvoke((Action<object, GetAutomaticExportItemCompletedEventArgs>)this.serverGetAutomaticExportItem_ForEdit_Completed, sender, e); }
				catch { } //ignore exception
				return;
				} //if !UIDispatcher.checkAccess()

			this.AutoExportSettingInProgress = false;
			this.clientServices.Server.GetAutomaticExportItemCompleted -= this.serverGetAutomaticExportItem_ForEdit_CompletedWeakEventHandler.EventHandler;
			if (e.Error == null)
				{
				if (!e.Cancelled)
					{
					AutomaticExportItem aei = e.Result;
					if (aei != null)
						{
						IEditAutomaticExportSettingViewModel editAutoExportSettingVM = this.clientGuiServices.EditAutoExportSettingViewModel;
						editAutoExportSettingVM.ViewCaption = Resources.Catalog.Caption_EditAutoExportSetting;
						editAutoExportSettingVM.AutoExportSetting = aei;
						// This handler is removed in editAutoExportSettingFinished, which also
						// disposes the dialog view model.
						editAutoExportSettingVM.OnViewClosed += this.editAutoExportSettingFinishedWeakEvent.Event;
						editAutoExportSettingVM.View.Show();
						}
					else //item returned from server is "null"
						{
						this.clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerGetAutomaticExportItem_ForEdit_Invalid);
						} //if null
					}
				else
					{
					this.clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerGetAutomaticExportItem_ForEdit_Canceled);
					} //if !Cancelled
				}
			else //error
				{
				this.clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerGetAutomaticExportItem_ForEdit_Error);
				} //if !Error
			} //serverGetAutomaticExportItem_ForEdit_Completed

		//sender == (ServiceReferences.ServerWcfService.ServerClient)
		//e == { Cancelled = False ; Error = null ; UserState = 1fc0c077-fcc5-4b6a-b4cf-9e3cdae8d882 }
		private void serverAddAutomaticExportItemCompleted(object sender, AsyncCompletedEventArgs e)
			{
			// The list is reloaded whatever the add result was, including error or cancel, so the
			// view shows the server's actual state.
			if (!this.UIDispatcher.CheckAccess())
				{
				try { this.UIDispatcher.BeginInvoke((Action<object, AsyncCompletedEventArgs>)this.serverAddAutomaticExportItemCompleted, sender, e); }
				catch { } //ignore exception
				return;
				} //if !UIDispatcher.checkAccess()

			this.AutoExportSettingInProgress = false;
			this.clientServices.Server.AddAutomaticExportItemCompleted -= this.serverAddAutomaticExportItemCompletedWeakEventHandler.EventHandler;
			// The read-all handler is attached again here and removed in its own callback, in the
			// same per-request pattern.
			this.clientServices.Server.ReadAllAutomaticExportItemsCompleted += this.serverReadAllAutomaticExportItemsCompletedWeakEventHandler.EventHandler; //Event-HAndler
			// The busy flag, cleared two lines above, is set again for the reload and cleared when
			// the read-all completes.
			this.AutoExportSettingInProgress = true;
			this.clientServices.Server.ReadAllAutomaticExportItemsAsync();
			if (e.Error == null)
				{
				if (!e.Cancelled)
					{
					this.clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerAddAutomaticExportItemOK);
					}
				else //cancelled
					{
					this.clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerAddAutomaticExportItemCanceled);
					} //if !Cancelled
				}
			else //error
				{
				this.clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerAddAutomaticExportItemError);
				} //if !Error
			} //serverAddAutomaticExportItemCompleted

		//sender == (ServiceReferences.ServerWcfService.ServerClient)
		//e == { Cancelled = False ; Error = null ; UserState = 1fc0c077-fcc5-4b6a-b4cf-9e3cdae8d882 }
		private void serverUpdateAutomaticExportItemCompleted(object sender, AsyncCompletedEventArgs e)
			{
			// Update completion follows the same reload-then-report sequence as add.
			if (!this.UIDispatcher.CheckAccess())
				{
				try { this.UIDispatcher.BeginInvoke((Action<object, AsyncCompletedEventArgs>)this.serverUpdateAutomaticExportItemCompleted, sender, e); }
				catch { } //ignore exception
				return;
				} //if !UIDispatcher.checkAccess()

			this.AutoExportSettingInProgress = false;
			this.clientServices.Server.UpdateAutomaticExportItemCompleted -= this.serverUpdateAutomaticExportItemCompletedWeakEventHandler.EventHandler;
			this.clientServices.Server.ReadAllAutomaticExportItemsCompleted += this.serverReadAllAutomaticExportItemsCompletedWeakEventHandler.EventHandler; //Event-HAndler
			this.AutoExportSettingInProgress = true;
			this.clientServices.Server.ReadAllAutomaticExportItemsAsync();
			if (e.Error == null)
				{
				if (!e.Cancelled)
					{
					this.clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerUpdateAutomaticExportItemOK);
					}
				else //cancelled
					{
					this.clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerUpdateAutomaticExportItemCanceled);
					} //if !Cancelled
				}
			else //error
				{
				this.clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerUpdateAutomaticExportItemError);
				} //if !Error
			} //serverUpdateAutomaticExportItemCompleted

		//sender == (ServiceReferences.ServerWcfService.ServerClient)
		//e == { Cancelled = False ; Error = null ; UserState = 1fc0c077-fcc5-4b6a-b4cf-9e3cdae8d882 }
		private void serverDeleteAutomaticExportItemCompleted(object sender, AsyncCompletedEventArgs e)
			{
			// Delete completion follows the same reload-then-report sequence as add.
			if (!this.UIDispatcher.CheckAccess())
				{
				try { this.UIDispatcher.BeginInvoke((Action<object, AsyncCompletedEventArgs>)this.serverDeleteAutomaticExportItemCompleted, sender, e); }
				catch { } //ignore exception
				return;
				} //if !UIDispatcher.checkAccess()

			this.AutoExportSettingInProgress = false;
			this.clientServices.Server.DeleteAutomaticExportItemCompleted -= this.serverDeleteAutomaticExportItemCompletedWeakEventHandler.EventHandler;
			this.clientServices.Server.ReadAllAutomaticExportItemsCompleted += this.serverReadAllAutomaticExportItemsCompletedWeakEventHandler.EventHandler; //Event-HAndler
			this.AutoExportSettingInProgress = true;
			this.clientServices.Server.ReadAllAutomaticExportItemsAsync();
			if (e.Error == null)
				{
				if (!e.Cancelled)
					{
					this.clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerDeleteAutomaticExportItemOK);
					}
				else //cancelled
					{
					this.clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerDeleteAutomaticExportItemCanceled);
					} //if !Cancelled
				}
			else //error
				{
				this.clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerDeleteAutomaticExportItemError);
				} //if !Error
			} //serverDeleteAutomaticExportItemCompleted

		//sender == (ServiceReferences.ServerWcfService.ServerClient)
		//e == { Cancelled = False ; Error = null ; UserState = 1fc0c077-fcc5-4b6a-b4cf-9e3cdae8d882 }
		private void serverChangeCustomEmailSenderAddressCompleted(object sender, AsyncCompletedEventArgs e) //this EventHnadler has WeakReference Handler
			{
			// Only the busy flag for environment settings is cleared here; no list is reloaded.
			if (!this.UIDispatcher.CheckAccess())
				{
				try { this.UIDispatcher.BeginInvoke((Action<object, AsyncCompletedEventArgs>)this.serverChangeCustomEmailSenderAddressCompleted, sender, e); }
				catch { } //ignore exception
				return;
				} //if !UIDispatcher.checkAccess()

			this.EnvironmentSettingsInProgress = false;
			this.clientServices.Server.ChangeCustomEmailSenderAddressCompleted -= this.serverChangeCustomEmailSenderAddressCompletedWeakEventHandler.EventHandler;
			if (e.Error == null)
				{
				if (!e.Cancelled)
					{
					this.clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerChangeCustomEmailSenderAddressCompletedOK);
					}
				else //cancelled
					{
					this.clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerChangeCustomEmailSenderAddressCompletedCanceled);
					} //if !Cancelled
				}
			else //error
				{
				this.clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerChangeCustomEmailSenderAddressCompletedError);
				} //if !Error
			} //serverChangeCustomEmailSenderAddressCompleted

		/// <summary>
		/// The callback from the routes data provider receives the route array directly, not event
		/// args. The selection is restored by database ID after the list is rebuilt.
		/// </summary>
		private void dataProviderReadOwnedAndSharedRoutesCompleted(GuardedRouteData[] extRoutes)
			{
			if (!this.UIDispatcher.CheckAccess())
				{
				// The array is wrapped in an object[] so BeginInvoke passes it as one argument
				// instead of spreading it as the params array.
				try { this.UIDispatcher.BeginInvoke((Action<GuardedRouteData[]>)this.dataProviderReadOwnedAndSharedRoutesCompleted, new object[] { extRoutes }); }
				catch { } //ignore exception
				return;
				} //if !UIDispatcher.checkAccess()

			this.RoutesEditorBusy = false;
			this.routesDataProvider.ReadOwnedAndSharedRoutesCompleted -= this.dataProviderReadOwnedAndSharedRoutesCompletedWeakEventHandler.Event;
			// Guid.Empty marks "nothing selected" or a route not yet stored. In both cases the
			// first route is selected instead.
			Guid lastSelectedRouteDBID = this.SelectedRoute == null ? Guid.Empty : this.SelectedRoute.RouteData.ID;
			this.RoutesList.Clear();
			if (extRoutes != null)
				{
				foreach (GuardedRouteData routeData in extRoutes)
					{
					this.RoutesList.Add(this.guardedRouteDataFactory.Create(routeData));
					}
				if (this.RoutesList.Count > 0)
					{
					if (lastSelectedRouteDBID != Guid.Empty)
						{
						GuardedRouteDataInfoItem selectedRoute =
							this.RoutesList.Where(r => r.RouteData.ID == lastSelectedRouteDBID).FirstOrDefault();
						if (selectedRoute == null)
							{ //lastSelected route is not in list, select first item
							this.SelectedRoute = this.RoutesList[0];
							}
						else
							{ //lastSelected route is in list, select it
							this.SelectedRoute = selectedRoute;
							} //if in list
						}
					else //new route...not yet stored in database
						{
						this.SelectedRoute = this.RoutesList[0];
						} //if editing of existing route
					} //atLeastOneRouteIsInList
				}
			else
				{
				// A null result only clears the list and logs; no message box is shown.
				this.log.Debug("dataProviderReadOwnedAndSharedRoutesCompleted - any route returned from server");
				} //if is result
			} //dataProviderReadOwnedAndSharedRoutesCompleted

		//weak event handler
		private void selectRouteViewClosed_EditRoutesBeforeImportRoutesData(ISelectRouteViewModel extVM, MessageBoxResult extResult)
			{
			// Starts editing of the routes chosen for import, one at a time. The finally block
			// always unhooks and disposes the selection dialog view model.
			try
				{
				if (extResult == MessageBoxResult.OK)
					{ //edit thick and imported routes in buffer: name, distance (=all previous thick points are not near new import route, the new distance must be greater of all distances)
					// The import buffer is replaced on each OK. It holds the route data objects
					// themselves, not copies, so edits in the route dialog change the buffered
					// entries.
					this.routesForImport = new List<GuardedRouteData>(extVM.SelectedRoutes.Length);
					foreach (GuardedRouteDataInfoItem routeItem in extVM.SelectedRoutes)
						{
						this.routesForImport.Add(routeItem.RouteData);
						} //foreach items
					if (this.routesForImport.Count > 0)
						{
						// The index points at the next route to edit, since the first route (index
						// 0) is opened right below. With no selected routes, no editor opens and
						// the buffer stays empty.
						this.actRouteForEditBeforeImportIndex = 1;
						IEditRouteViewModel editRouteVM = this.clientGuiServices.EditRouteViewModel;
						editRouteVM.ViewCaption = Resources.Catalog.Caption_EditNewRoute;
						editRouteVM.Route = this.routesForImport[0];
						editRouteVM.OnViewClosed += this.editNewRouteBeforeImportFinishedWeakEvent.Event;
						editRouteVM.View.Show();
						} //if there are routes
					} //if YES
				}
			finally { extVM.OnViewClosed -= this.selectRouteViewClosed_EditRoutesBeforeImportRoutesData_WeakEvent.Event; extVM.Dispose(); }
			} //selectRouteViewClosed_EditRoutesBeforeImportRoutesData

		#endregion
		} //ConfigViewModel
	} //namespace
