/*
 * Implements the configuration screen's commands and their guard predicates for subordinate web
 * users, drivers, reported appointments, passwords, the SMS log and a device export, plus two
 * server completion handlers. Most actions re-check their guard first. They then either open an
 * editor view model from clientGuiServices with OnViewClosed wired to a finish callback, or ask a
 * confirmation question with a callback, or subscribe a completion handler on
 * clientServices.Server, raise a busy flag and start an async call. Completion handlers move
 * themselves onto the UI dispatcher, clear the busy flag, unsubscribe, then branch on Error,
 * Cancelled and the result. Guards read CurrentUser permissions and the current selection.
 */
using System;
using System.Linq;
using System.Windows;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;


namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	public partial class ConfigViewModel : ViewModelBase, IConfigViewModel
	{
		#region event handlers

		/// <summary>
		/// Receives the routes created from archive data together with the user's full route list,
		/// and feeds them into the same path that handles a normal route read.
		/// </summary>
		private void serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted(object sender, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs e)
		{
			// When called from a non-UI thread, the handler re-posts itself with the same sender
			// and arguments and returns. If BeginInvoke throws, the exception is swallowed and
			// this completion is dropped.
			if (!UIDispatcher.CheckAccess()) 
			{
				try 
                { 
					UIDispatcher.BeginInvoke(
                        new Action<object, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs>(serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted),
                        new object[] {sender, e} ); 
				} 
				catch 
				{
				}
				return;
			}
	
			// The busy flag is cleared before branching, so it is reset on error, on cancel and on
			// success alike.
			RoutesEditorBusy = false;
			// Detaching here stops later completions of this server event from reaching this
			// handler.
			clientServices.Server.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted -= serverCreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedWeakEventHandler.EventHandler;
			if (e.Error != null)
			{
				// Server error
				clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_ServerCreateRoutesCompletedError);
			}
			else if (!e.Cancelled) 
			{
				// Only reached when there is no error and the call was not cancelled. The result
				// is handled exactly like a plain read of owned and shared routes.
				this.dataProviderReadOwnedAndSharedRoutesCompleted(e.Result);
			}
            else
            {
				// A cancelled call with no error lands here and is reported as info, not as an
				// error.
				clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerCreateRoutesCompletedCanceled);
			}
		}

		#endregion event handlers


#region serverkGetSubordinateUserForEdit 

		/// <summary>
		/// Completes the server fetch started by EditUser, and opens the user editor on the freshly
		/// loaded server copy.
		/// </summary>
		private void serverkGetSubordinateUserForEditCompleted(object sender, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.GetSubordinateUserCompletedEventArgs e)
		{
			// Same dispatcher hop as the route handler. A failing BeginInvoke silently drops the
			// result.
			if (!UIDispatcher.CheckAccess()) 
			{
				try 
                { 
					UIDispatcher.BeginInvoke(
                        new Action<object, Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices.GetSubordinateUserCompletedEventArgs>(serverkGetSubordinateUserForEditCompleted),
                        new object[] { sender, e });
				} 
				catch 
				{
				}
				return;
			}


			// Cleared on the UI thread before any outcome is handled, matching the set in
			// EditUser.
			LoadUsersConfigDataInProgress = false;
			clientServices.Server.GetSubordinateUserCompleted -= serverkGetSubordinateUserForEditCompletedWeakEventHandler.EventHandler;

			if (e.Error != null)
			{
				// Server error
				clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_GetUserForEditError);
			}
			else if (!e.Cancelled) 
			{
				WebUser newUser = e.Result;
				if (newUser != null)
				{
					// The returned user must still match the current selection. If the selection
					// changed while the request was pending, the editor is not opened with another
					// user's data.
					if (newUser.ID == SelectedSubordinateUserInfo.UserID) 
						// user data are sane
					{
						// The editor receives the server copy, not the entry from
						// subordinateUsers. Its close is routed to editWebUserFinishedWeakEvent.
						IEditWebUserViewModel vm = clientGuiServices.EditWebUserViewModel;
						vm.ViewCaption = Resources.Catalog.Caption_EditWebUser;
						vm.User = newUser;
						vm.OnViewClosed += this.editWebUserFinishedWeakEvent.Event;
						vm.View.Show();
					}
					else
					{
						clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ReadedUserDoesntMatchSelectedUser);
					}
				}
				else
				{
					// A null result without error reuses the error text but is shown as an info
					// popup.
					clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_GetUserForEditError);		
				}
			}
			else
			{
				clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_GetUserForEditCanceled);
			}
		}

#endregion serverkGetSubordinateUserForEdit 


#region change e-mail sender address


		/// <summary>
		/// Runs when the sender-address dialog closes. Only an OK result sends anything to the
		/// server. Any other result just tears the dialog down.
		/// </summary>
		private void changeCustomEmailSenderAddressFinished(IChangeCustomEmailSenderAddressViewModel extVM, MessageBoxResult extResult)
		{
			try
			{
				if (extResult == MessageBoxResult.OK)
				{
					// The completion handler is attached before the async call is started.
					clientServices.Server.ChangeCustomEmailSenderAddressCompleted += serverChangeCustomEmailSenderAddressCompletedWeakEventHandler.EventHandler;
					EnvironmentSettingsInProgress = true;
					WebUser currentUser = clientServices.Server.CurrentUser;
                    // The local CurrentUser object is changed before the server answers. Nothing
                    // in this method reverts it if the server call fails.
                    currentUser.EmailSenderAddress = extVM.EmailSenderAddress;
					clientServices.Server.ChangeCustomEmailSenderAddressAsync(currentUser.ID, extVM.EmailSenderAddress);
				}
			}
			finally
			{
				// The finally block detaches the close handler and disposes the dialog view model
				// on every path, including when the server call throws.
				extVM.OnViewClosed -= changeCustomEmailSenderAddressFinishedWeakEvent.Event;
				extVM.Dispose();
			}
		}

#endregion change e-mail sender address


#region add, edit new demo user


		/// <summary>
		/// Opens the user editor in add mode. A null User plus the add caption separate this path
		/// from EditUser, which passes a loaded user.
		/// </summary>
		private void AddUser(object extParam)
		{
			try
			{
				if (CanAddUser(null))
				{
					IEditWebUserViewModel vm = clientGuiServices.EditWebUserViewModel;
					vm.ViewCaption = Resources.Catalog.Caption_AddWebUser;
					vm.User = null;
					vm.OnViewClosed += this.addWebUserFinishedWeakEvent.Event;
					vm.View.Show();
				}
			}
			catch (Exception ex)
			{
				// The exception is logged and then rethrown, so the caller still sees the failure.
				this.log.Error("AddUser() EXCEPTION", ex);
				throw;
			}

		}

		/// <summary>
		/// With no current user (not logged in) the command is disabled. Otherwise it needs the
		/// CanWriteWebAccessUsers permission.
		/// </summary>
		private bool CanAddUser(object extParam)
		{
			WebUser currentUser = clientServices.Server.CurrentUser;
			if (currentUser == null)
			{
				return false;
			}

			return currentUser.Permisions.Contains(UserPermision.CanWriteWebAccessUsers);
		}

		/// <summary>
		/// Editing runs in stages. First the selected user is found in the local subordinateUsers
		/// list, then each assigned device is checked against the client's devices, and only then
		/// is a fresh copy requested from the server. serverkGetSubordinateUserForEditCompleted
		/// opens the editor.
		/// </summary>
		private void EditUser(object extParam)
		{
			try
			{
				if (CanEditUser(null))
				{
					// get user with given name (from some data done with SelectedUser is required here)
					WebUser editableUser = subordinateUsers.Where(u => u.ID == SelectedSubordinateUserInfo.UserID).FirstOrDefault();
					if (editableUser != null)
					// try find all devices assigned to this user -- must exist
					// function looks not so nice but will still do intended and shortcircuits
					{
						// deviceIdTooLook keeps default(Guid) only when every device is found.
						// Otherwise it holds the first missing ID. Example: DeviceIDs {A, B, C}
						// with only A and C known stops the loop at B, and the message shows B.
						bool existsAllAssignedDevices = true;
						Guid deviceIdTooLook = default(Guid);
						// The device array is fetched once. Each assigned ID then does a linear
						// search over it.
						WatchedDevice[] devices = clientServices.GetDevices(); //dont call this in the loop
						foreach (var deviceID in editableUser.DeviceIDs)
						{
							Guid wdId = deviceID;
							WatchedDevice editableWD = devices.Where(wd => wd.ID == wdId).FirstOrDefault();
							if (editableWD == null)
							{
								existsAllAssignedDevices = false;
								deviceIdTooLook = wdId;
								break;
							}
						}

						if (!existsAllAssignedDevices)
						{
							// device assigned to user doesnt exist
							clientGuiServices.MessageBoxPopUpInfo(string.Format(Resources.Catalog.Msg_DeviceAssignedToUserDoesntExists, deviceIdTooLook));
						}
						else
						{
							// all assigned devices exists
							clientServices.Server.GetSubordinateUserCompleted += serverkGetSubordinateUserForEditCompletedWeakEventHandler.EventHandler;
							// Set after subscribing and before the call starts. The completion
							// handler clears it.
							LoadUsersConfigDataInProgress = true;
							clientServices.Server.GetSubordinateUserAsync(SelectedSubordinateUserInfo.UserID);
						}
					}
					else
					{
						// The selected user is missing from the local list, so the server fetch is
						// not attempted.
						this.log.Error("SelectedSubordinateUserInfo doesn`t exists in internal subordinateUsers => data are inconsistent");
						clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_InconsistentUsersData);
					}
				}
            }
            catch (Exception ex)
            {
                this.log.Error("EditUser() EXCEPTION", ex);
                throw;
            }
		}

		/// <summary>
		/// Editing needs both the write permission and a selected subordinate user.
		/// </summary>
		private bool CanEditUser(object extParam)
		{
			WebUser currentUser = clientServices.Server.CurrentUser;
			if (currentUser == null)
			{
				return false;
			}

            return currentUser.Permisions.Contains(UserPermision.CanWriteWebAccessUsers) && 
                SelectedSubordinateUserInfo != null;
		}

		/// <summary>
		/// Only asks for confirmation, with No as the default answer. The actual deletion happens
		/// in DeleteWebUserQuestionFinished.
		/// </summary>
		private void DeleteUser(object extParam) 
		{
			try
			{
				if (CanDeleteUser(null))
				{
					clientGuiServices.MessageBoxPopUpQuestion(string.Format(Resources.Catalog.Msg_DeleteUserQuestion, SelectedSubordinateUserInfo.Name),
						MessageBoxResult.No, this.DeleteWebUserQuestionFinished);
				}
			}
			catch (Exception ex)
			{
				this.log.Error("DeleteUser() EXCEPTION", ex);
				throw;
			}
		}

		/// <summary>
		/// Same rule as CanEditUser, written as one short-circuiting expression. A null current
		/// user is never dereferenced.
		/// </summary>
		private bool CanDeleteUser(object extParam)
		{
			WebUser currentUser = clientServices.Server.CurrentUser;
            return currentUser != null && currentUser.Permisions.Contains(UserPermision.CanWriteWebAccessUsers) &&
                SelectedSubordinateUserInfo != null;
		}
#endregion add, edit new demo user


        #region SMS Log

		/// <summary>
		/// The user picks the target .xlsx file on the client. The stream from OpenFile is passed
		/// to the async export and is not closed in this method.
		/// </summary>
		private void ExportDevicesPerUserAndSubordinatedUsers(object extParam)
		{
			try
			{
				if (CanExportDevicesPerUserAndSubordinatedUsers(null))
				{
					ISaveFileDialog saveFileDialog = clientGuiServices.SaveFileDialog;
					saveFileDialog.DefaultExt = ".xlsx";
					saveFileDialog.Filter = Resources.Catalog.FileFilter_MSExcel2007;
					
					bool? result = saveFileDialog.ShowDialog();
					if (result == true && result.HasValue)
					{
						clientServices.Server.ExportDevicesPerUserAndSubordinatedUsersCompleted += this.serverExportDevicesPerUserAndSubordinatedUsersCompletedWeakEventHandler.EventHandler;
						clientServices.Server.ExportDevicesPerUserAndSubordinatedUsersAsync(ExportFormat.XLSX, saveFileDialog.OpenFile());
						// Unlike the other commands, the busy flag is raised only after the async
						// call has been started.
						LoadUsersConfigDataInProgress = true;
					}
				}
			}
			catch (Exception ex)
			{
				this.log.Error("ExportDevicesPerUserAndSubordinatedUsers() EXCEPTION", ex);
				throw;
			}
		}

		/// <summary>
		/// Needs only the CanWriteWebAccessUsers permission. No selection is required, because the
		/// export covers the current user and their subordinates.
		/// </summary>
		private bool CanExportDevicesPerUserAndSubordinatedUsers(object extParam)
		{
			WebUser currentUser = clientServices.Server.CurrentUser;
			if (currentUser != null)
			{
				// need only check permission now
				if (currentUser.Permisions.Contains(UserPermision.CanWriteWebAccessUsers))
				{
					return true;
				}
			}

			return false;
		}


		/// <summary>
		/// Requests the sent SMS records for the selected subordinate user. The result arrives
		/// through serverReadAllSentSMSRecordsCompletedWeakEventHandler.
		/// </summary>
		private void ShowAllSentSMSRecords(object extParam)
		{
			try
			{
				if (CanShowAllSentSMSRecords(null))
				{
					clientServices.Server.ReadAllSentSMSRecordsCompleted += this.serverReadAllSentSMSRecordsCompletedWeakEventHandler.EventHandler;
					LoadUsersConfigDataInProgress = true;
					clientServices.Server.ReadAllSentSMSRecordsAsync(SelectedSubordinateUserInfo.UserID);
				}
			}
			catch (Exception ex)
			{
				this.log.Error("ShowAllSentSMSRecords() EXCEPTION", ex);
				throw;
			}
		}

		/// <summary>
		/// Three conditions must all hold. The current user can read all sent SMS records, a
		/// subordinate user is selected, and that user holds CanSendSMS. Any failed check returns
		/// false.
		/// </summary>
		private bool CanShowAllSentSMSRecords(object extParam)
		{
			WebUser currentUser = clientServices.Server.CurrentUser;
			if (currentUser != null)
			{
				if (currentUser.Permisions.Contains(UserPermision.CanReadAllSentSMSRecords))
				{
					if (SelectedSubordinateUserInfo != null)
					{
						if (SelectedSubordinateUserInfo.Permisions.Contains(UserPermision.CanSendSMS))
						{
							return true;
						}
						return false;
					}
					return false;
				}
				return false;
			}
			return false;
		}

		#endregion SMS Log

		#region passwords processing

		/// <summary>
		/// Changes the logged-in user's own password, so no selection is involved. The result comes
		/// back through editPasswordForChangeFinishedWeakEvent.
		/// </summary>
		private void ChangePasword(object extParam)
		{
			try
			{
				if (CanChangePassword(null))
				{
					IChangePasswordViewModel vm = clientGuiServices.ChangePasswordViewModel;
					vm.ViewCaption = Resources.Catalog.Caption_ChangePassword;
					vm.OnViewClosed += this.editPasswordForChangeFinishedWeakEvent.Event;
					vm.View.Show();
				}
			}
			catch (Exception ex)
			{
				this.log.Error("ChangePasword() EXCEPTION", ex);
				throw;
			}
		}

		private bool CanChangePassword(object extParam)
		{
			// The only requirement is being logged in. No permission is checked.
			return (clientServices.Server.UserLoggedIn);
		}

		/// <summary>
		/// Sets the password of the selected subordinate user. The dialog is given only that user's
		/// name.
		/// </summary>
		private void SetPassword(object extParam)
		{
			try
			{
				if (CanSetPassword(null))
				{
					ISetWebUserPasswordViewModel vm = clientGuiServices.SetWebUserPasswordViewModel;
					vm.ViewCaption = Resources.Catalog.Caption_SetWebUserPassword;
					vm.UserName = SelectedSubordinateUserInfo.Name;    
					vm.OnViewClosed += this.editPasswordForSetFinishedWeakEvent.Event;
					vm.View.Show();
				}
			}
			catch (Exception ex)
			{
				this.log.Error("SetPassword() EXCEPTION", ex);
				throw;
			}
		}

		/// <summary>
		/// Requires the same write permission and selection as editing or deleting a user.
		/// </summary>
		private bool CanSetPassword(object extParam)
		{
			WebUser currentUser = clientServices.Server.CurrentUser;
			if (currentUser == null)
			{
				return false;
			}

            return currentUser.Permisions.Contains(UserPermision.CanWriteWebAccessUsers) && SelectedSubordinateUserInfo != null;
		}

		#endregion passwords processing


		#region drivers maintenance

		/// <summary>
		/// All driver commands are gated by the CanListenToSpeakerMonitoring permission, not by a
		/// driver-specific one.
		/// </summary>
		private void AddDriver(object extParam)
		{
			try
			{
				if (CanAddDriver(null))
				{
					IEditDriverViewModel vm = clientGuiServices.EditDriverViewModel;
					vm.ViewCaption = Resources.Catalog.Caption_AddDriver;
					// A null Driver with the add caption opens the editor for a new driver.
					vm.Driver = null;
					vm.OnViewClosed += this.addDriverFinishedWeakEvent.Event;
					vm.View.Show();
				}
			}
			catch (Exception ex)
			{
				this.log.Error("AddDriver() EXCEPTION", ex);
				throw;
			}
		}

		private bool CanAddDriver(object extParam)
		{
			WebUser currentUser = clientServices.Server.CurrentUser;
			if (currentUser == null)
			{
				return false;
			}

			return currentUser.Permisions.Contains(UserPermision.CanListenToSpeakerMonitoring);
		}

		/// <summary>
		/// Unlike user editing, the driver editor gets the entry from the local subordinateDrivers
		/// list directly, with no server refetch.
		/// </summary>
		private void EditDriver(object extParam)
		{
			try
			{
				if (CanEditDriver(null))
				{
					// The selection is matched on DriverDbID against each driver's ID. No match
					// means the local data and the selection disagree.
					RidesBookDriver editableDriver = subordinateDrivers.Where(d => d.ID == SelectedSubordinateDriverInfo.DriverDbID).FirstOrDefault();
					if (editableDriver != null)
					{
						IEditDriverViewModel vm = clientGuiServices.EditDriverViewModel;
						vm.ViewCaption = Resources.Catalog.Caption_EditDriver;
						vm.Driver = editableDriver;
						vm.OnViewClosed += this.editDriverFinishedWeakEvent.Event;
						vm.View.Show();
					}
					else
					{
						this.log.Error("SelectedSubordinateDriverInfo doesn`t exists in internal subordinateDrivers => data are inconsistent");
						clientGuiServices.MessageBoxPopUpError(Resources.Catalog.Msg_InconsistentDriversData);
					}
				}
			}
			catch (Exception ex)
			{
				this.log.Error("EditDriver() EXCEPTION", ex);
				throw;
			}
		}

		private bool CanEditDriver(object extParam)
		{
			WebUser currentUser = clientServices.Server.CurrentUser;
			if (currentUser == null)
			{
				return false;
			}

			return currentUser.Permisions.Contains(UserPermision.CanListenToSpeakerMonitoring) &&
                SelectedSubordinateDriverInfo != null;
		}

        /// <summary>
        /// Only asks for confirmation, with No as the default answer. Deletion happens in
        /// DeleteDriverQuestionFinished.
        /// </summary>
        private void DeleteDriver(object extParam)
        {
            try
            {
                if (CanDeleteDriver(null))
                {
                    clientGuiServices.MessageBoxPopUpQuestion(string.Format(Resources.Catalog.Msg_DeleteDriverQuestion, SelectedSubordinateDriverInfo.DriverName),
                        MessageBoxResult.No, this.DeleteDriverQuestionFinished);
                }
            }
            catch (Exception ex)
            {
                this.log.Error("DeleteDriver() EXCEPTION", ex);
                throw;
            }
        }

        private bool CanDeleteDriver(object extParam)
        {
            WebUser currentUser = clientServices.Server.CurrentUser;
            if (currentUser == null)
            {
                return false;
            }

            return currentUser.Permisions.Contains(UserPermision.CanListenToSpeakerMonitoring) &&
                SelectedSubordinateDriverInfo != null;
        }

		#endregion drivers maintenance
        #region ReportedAppointment maintenance

        /// <summary>
        /// Opens an empty appointment editor. The guard also blocks this while an appointment
        /// request is in flight.
        /// </summary>
        private void AddReportedAppointment(object extParam)
        {
            try
            {
                if (CanAddReportedAppointment(null))
                {
                    IEditReportedAppointmentViewModel vm = clientGuiServices.EditReportedAppointmentViewModel;
                    vm.ViewCaption = Resources.Catalog.Caption_AddNewReportedAppointment;
                    vm.Appointment = null;
                    vm.OnViewClosed += this.addReportedAppointmentFinishedWeakEvent.Event;
                    vm.View.Show();
                }
            }
            catch (Exception ex)
            {
                this.log.Error("AddReportedAppointment() EXCEPTION", ex);
                throw;
            }
        }

        private bool CanAddReportedAppointment(object extParam)
        {
            WebUser currentUser = clientServices.Server.CurrentUser;
            if (currentUser == null)
            {
                return false;
            }

            // ReportedAppointmensInProgress disables adding while a fetch is pending.
            return currentUser.Permisions.Contains(UserPermision.CanWriteAppointmensForDrivers) && !ReportedAppointmensInProgress;
        }

        /// <summary>
        /// Copying first loads the full appointment from the server. The copy-specific completion
        /// handler then continues the flow.
        /// </summary>
        private void AddCopyReportedAppointment(object extParam)
        {
            try
            {
                if (CanAddCopyReportedAppointment(null))
                {
                    // Copy and edit subscribe different handlers to the same
                    // GetReportedAppointmentCompleted event. Both set
                    // ReportedAppointmensInProgress, and every appointment guard refuses while it
                    // is set. So through these commands only one of the two fetches can be pending
                    // at a time.
                    clientServices.Server.GetReportedAppointmentCompleted += serverGetReportedAppointment_ForCopy_CompletedWeakEventHandler.EventHandler;
                    ReportedAppointmensInProgress = true;
                    clientServices.Server.GetReportedAppointmentAsync(SelectedAppointment.AppointmentID);
                }
            }
            catch (Exception ex)
            {
                this.log.Error("AddCopyReportedAppointment() EXCEPTION", ex);
                throw;
            }
        }

        private bool CanAddCopyReportedAppointment(object extParam)
        {
            WebUser currentUser = clientServices.Server.CurrentUser;
            if (currentUser == null)
            {
                return false;
            }

            return currentUser.Permisions.Contains(UserPermision.CanWriteAppointmensForDrivers) && !ReportedAppointmensInProgress &&
                SelectedAppointment != null;
        }

        /// <summary>
        /// Editing also refetches the appointment from the server and continues in the
        /// edit-specific completion handler.
        /// </summary>
        private void EditReportedAppointment(object extParam)
        {
            try
            {
                if (CanEditReportedAppointment(null))
                {
                    clientServices.Server.GetReportedAppointmentCompleted += serverGetReportedAppointment_ForEdit_CompletedWeakEventHandler.EventHandler;
                    ReportedAppointmensInProgress = true;
                    clientServices.Server.GetReportedAppointmentAsync(SelectedAppointment.AppointmentID);
                }
            }
            catch (Exception ex)
            {
                this.log.Error("EditReportedAppointment() EXCEPTION", ex);
                throw;
            }
        }

        private bool CanEditReportedAppointment(object extParam)
        {
            WebUser currentUser = clientServices.Server.CurrentUser;
            if (currentUser == null)
            {
                return false;
            }

            return currentUser.Permisions.Contains(UserPermision.CanWriteAppointmensForDrivers) && !ReportedAppointmensInProgress &&
                SelectedAppointment != null;
        }

        /// <summary>
        /// Asks for confirmation using the appointment description, with No as the default answer.
        /// Deletion happens in DeleteReportedAppointmentQuestionFinished.
        /// </summary>
        private void DeleteReportedAppointment(object extParam)
        {
            try
            {
                if (CanDeleteReportedAppointment(null))
                {
                    clientGuiServices.MessageBoxPopUpQuestion(string.Format(Resources.Catalog.Msg_DeleteReportedAppointmentQuestion, SelectedAppointment.AppointmentDescription),
                        MessageBoxResult.No, this.DeleteReportedAppointmentQuestionFinished);
                }
            }
            catch (Exception ex)
            {
                this.log.Error("DeleteReportedAppointment() EXCEPTION", ex);
                throw;
            }
        }

        /// <summary>
        /// Copy, edit and delete all share one rule: write permission for driver appointments, no
        /// appointment request in progress, and a selected appointment.
        /// </summary>
        private bool CanDeleteReportedAppointment(object extParam)
        {
            WebUser currentUser = clientServices.Server.CurrentUser;
            if (currentUser == null)
            {
                return false;
            }

            return currentUser.Permisions.Contains(UserPermision.CanWriteAppointmensForDrivers) && !ReportedAppointmensInProgress &&
                SelectedAppointment != null;
        }

        #endregion ReportedAppointment maintenance
	}
}
