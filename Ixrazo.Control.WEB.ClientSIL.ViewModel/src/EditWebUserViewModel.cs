/*
 * Backs the dialog that creates or edits a web user: it keeps editable copies of the user's name,
 * password, devices, permissions, time limits and flags, and writes them back into a WebUser when
 * the view closes with OK. The constructor takes the device list once from the client services and
 * fills the "available" lists from it. What is available is limited by the permissions of the
 * currently signed-in user. Assigning User switches from new-user mode to edit mode and rebuilds
 * every list from that WebUser. Add and remove commands move devices and permissions between the
 * available lists and the user's lists. When the view's Closed event fires, the result is applied
 * and then reported to OnViewClosed subscribers. Most properties lock on one shared object; the
 * lock is re-entrant, so setters that call other locked getters on the same thread do not block.
 */
using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

using System.Windows;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.Interface.SILBL;
using DanielVaughan.Logging;
using Ixrazo.Utils.Silverlight.Interface;
using System.Windows.Data;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	public class EditWebUserViewModel : ViewModelBase, IEditWebUserViewModel
	{
		public static event Action<IEditWebUserViewModel, MessageBoxResult> EditWebUserFinishedEvent;
		public static event Action<IEditWebUserViewModel, MessageBoxResult> AddWebUserFinishedEvent;
		/// <summary>
		/// Lock object shared by nearly every property; it is created first in the constructor
		/// because the getters used later in construction lock on it.
		/// </summary>
		private object syncObj;
		DanielVaughan.Logging.ILog log;
		IClientViewModelServices clientServices;
		ISilViewModelGuiServices clientGuiServices;
		IDeviceStateBrushFactory deviceStateBrushFactory;
		/// <summary>
		/// Holds a strong reference to the ViewClosedCallback delegate for as long as this view
		/// model lives, since the view's Closed event is only given the weak wrapper built around
		/// it.
		/// </summary>
		EventHandler<EventArgs> viewClosedCallbackReference;
		/// <summary>
		/// Wrapper whose EventHandler is what is attached to and detached from View.Closed;
		/// OnDispose must remove this same instance.
		/// </summary>
		private WeakReferenceEventHandler<EventArgs> onViewClosedWeakEventHandler;

		#region Constants
		/// <summary>
		/// Master list of every permission this dialog can grant. Selection, add, remove and the
		/// User setter all drop anything outside it, so a permission missing here can never be
		/// shown, assigned or kept on save.
		/// </summary>
		public readonly UserPermision[] DefaultAvailablePermisions = new UserPermision[]{UserPermision.SelectDevice, UserPermision.ViewCurentDevicePosition, UserPermision.DsplaySatelite, UserPermision.DeviceLastPositionDataExport,
			UserPermision.DeviceRouteDataExport, UserPermision.AlarmMessages, UserPermision.DetailDataTracking, UserPermision.DeviceTrackingSMS, UserPermision.DeviceRemoteControlSMS, UserPermision.RemoveDeviceFromDB,
															UserPermision.DeviceCounters, UserPermision.AddEditDelete, UserPermision.DeviceRoutes, UserPermision.DeviceCurrentConfiguration,
															UserPermision.DeviceInformation, UserPermision.DeviceEvents, UserPermision.DeviceAlarms, UserPermision.DeviceTechnicalInformation, UserPermision.DeviceLog
															, UserPermision.DeviceServerCommands, UserPermision.DeviceScheduledServerCommands, UserPermision.DeviceServerCommandsLog, UserPermision.DeviceTsm, UserPermision.DeviceSensorsSettings, UserPermision.EditCurrentDevicePosition, UserPermision.DeviceSettlementSettings
															, UserPermision.ImagesList, UserPermision.VideoList, UserPermision.AllGeneralGraphs,
															 UserPermision.DeviceAlarmsSummaryReport, UserPermision.DeviceDateRangeReport,
															UserPermision.DeviceEventsSummaryReport, UserPermision.DeviceTechnicalInformationReport, 
															UserPermision.DeviceMovementReport, UserPermision.AdministratePersistence, UserPermision.AdministrateRAM,
															UserPermision.SelectPhotoSnapshot, UserPermision.TakePhotoSnapshot, UserPermision.Chat, UserPermision.DetailDataTrackingSecond, 
															UserPermision.TripsReport, UserPermision.DevicePersonalMessages,
															UserPermision.MarkUserAsDemo, UserPermision.ShareRoutesToSelf, UserPermision.ShareRoutesForAll,
															UserPermision.ChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit};

		// Задание 11483 Редактирование разрешений пользователей
			public readonly UserPermision[] PresetCompletePermissions = new UserPermision[]{UserPermision.SelectDevice, UserPermision.ViewCurentDevicePosition, UserPermision.DsplaySatelite, UserPermision.DeviceLastPositionDataExport,
			UserPermision.DeviceRouteDataExport,  UserPermision.DetailDataTracking,
															UserPermision.DeviceCounters,  UserPermision.DeviceRoutes, UserPermision.DeviceCurrentConfiguration, UserPermision.DeviceEvents, UserPermision.DeviceAlarms, UserPermision.DeviceTechnicalInformation
															, UserPermision.DeviceServerCommandsLog, UserPermision.DeviceSettlementSettings // добавлено по задаче 11619
															, UserPermision.ImagesList, UserPermision.VideoList, UserPermision.AllGeneralGraphs,
															 UserPermision.DeviceAlarmsSummaryReport, UserPermision.DeviceDateRangeReport,
															UserPermision.DeviceEventsSummaryReport, UserPermision.DeviceTechnicalInformationReport, 
															UserPermision.DeviceMovementReport,
															UserPermision.SelectPhotoSnapshot,  UserPermision.DetailDataTrackingSecond, 
															UserPermision.TripsReport};

			/// <summary>
			/// The two preset lists are applied through PrepareUserPresetPermissions, which keeps
			/// only the entries the current user holds; this monitoring preset has nine entries,
			/// and the full-access preset is a larger list built from the same permission family.
			/// </summary>
			public readonly UserPermision[] PresetMonitorPermissions = new UserPermision[]{UserPermision.SelectDevice, UserPermision.ViewCurentDevicePosition, UserPermision.DsplaySatelite, UserPermision.DeviceLastPositionDataExport,
			UserPermision.DeviceRouteDataExport,  UserPermision.DetailDataTracking,
															UserPermision.DeviceSettlementSettings, //добавлено по задаче 11619
															UserPermision.SelectPhotoSnapshot,  UserPermision.DetailDataTrackingSecond};
		#endregion // Constants

		#region Fields
		string _viewCaption;

		/// <summary>
		/// The user being edited; null means a new user is being created, which is what
		/// EditNewUserMode reports.
		/// </summary>
		WebUser _user;



		/// <summary>
		/// Devices assigned to the edited user; together with _availableDevicesInfo it splits the
		/// watched devices so that each device ID normally appears in only one of the two lists.
		/// </summary>
		ObservableCollection<SelectedDeviceInfoItem> _user_EnabledDevices;

		/// <summary>
		/// PagedCollectionView on User_EnabledDevices
		/// </summary>
		PagedCollectionView _user_EnabledDevicesView;

		string _userAssignedDevicesSearchAndFilterText;
		/// <summary>
		/// Команда для удаления фильтра поиска в устройствах назначенных пользователю
		/// </summary>
		RelayCommand _clearUserAssignedDevicesSearchAndFilterTextCommand;

		string _user_Name;

		/// <summary>
		/// Permissions shown as assigned; ViewClosedCallback copies exactly this collection into
		/// the saved WebUser.
		/// </summary>
		ObservableCollection<UserPermision> _user_Permisions;

		bool _user_TimeValidityLimitation;

		private DateTime _user_TimeValidityLimitationBegin;

		private DateTime _user_TimeValidityLimitationEnd;

		string _password;

		bool _isBadPayer;

		bool _user_IsDemo;

		/// <summary>
		/// поделиться маршрутами
		/// </summary>
		bool _user_ShareRoutes;

		string _passwordConfirmation;

		bool _isBusy;

		ObservableCollection<SelectedDeviceInfoItem> _availableDevicesInfo;

		/// <summary>
		/// PagedCollectionView on DeviceInfo
		/// </summary>
		PagedCollectionView _availableDevicesInfoView;

		string _availableDevicesInfoSearchAndFilterText;
		/// <summary>
		/// Команда для удаления фильтра поиска в доступных устройствах
		/// </summary>
		RelayCommand _clearAvailableDevicesInfoSearchAndFilterTextCommand;

		/// <summary>
		/// Permissions the current user may still grant and that are not yet assigned; AddPermision
		/// and RemovePermision move entries between this list and _user_Permisions.
		/// </summary>
		ObservableCollection<UserPermision> _availablePermisions;

		UserPermision? _selectedAvailablePermision;

		UserPermision? _selectedUserAssignedPermision;

		ObservableCollection<SelectedDeviceInfoItem> _selectedAvailableDevices;

		ObservableCollection<SelectedDeviceInfoItem> _selectedUserAssignedDevices;

		RelayCommand _closeOkCommand;

		RelayCommand _closeCancelCommand;

		RelayCommand _addPermisionCommand;

		RelayCommand _removePermisionCommand;

		RelayCommand _addDevicesCommand;

		RelayCommand _removesDeviceCommand;

		/// <summary>
		/// Multicast delegate behind the OnViewClosed event, updated with compare-and-swap rather
		/// than the lock.
		/// </summary>
		Action<IEditWebUserViewModel, MessageBoxResult> viewClosedHandlers;

		/// <summary>
		/// Device snapshot taken from clientServices.GetDevices() in the constructor; every device
		/// list in the dialog is built from it.
		/// </summary>
		WatchedDevice[] _watchedDevices;

		bool _canMarkUserAsBadPayer;

		bool _canMarkUserAsDemo;

		/// <summary>
		///  поделиться маршрутами
		/// </summary>
		bool _canShareRoutes;
		/// <summary>
		/// Capability flags derived from the current user's permissions in the constructor.
		/// </summary>
		bool _canChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit;

		int _user_ExternalSystemIntegrationBatchSendSMSmonthlyLimit;

		/// <summary>
		/// Result reported on close; it starts as Cancel, so a close that does not go through
		/// CloseOk is treated as a cancel and nothing is written back.
		/// </summary>
		MessageBoxResult dialogResult;

		/// <summary>
		/// Ensures the Closed handler is detached only once, even if OnDispose runs again.
		/// </summary>
		bool alreadyDisposed;

		// Задание 11483 Редактирование разрешений пользователей
		RelayCommand _userPresetCompleteCommand;
		RelayCommand _userPresetProductMonitorCommand;
	
		#endregion

		#region User devices
		/// <summary>
		/// The getter locks but the setter does not; the setter is only called from the
		/// constructor.
		/// </summary>
		WatchedDevice[] watchedDevices
		{
			get
			{
				lock (syncObj)
				{
					return _watchedDevices;
				}
			}
			set
			{
				_watchedDevices = value;
			}
		}

		/// <summary>
		/// Rebuilds both device lists from watchedDevices and the edited user's DeviceIDs. Enabled
		/// devices come first, then every remaining watched device goes to the available list, so a
		/// device never shows in both. Each list item is a new SelectedDeviceInfoItem whose
		/// background brush depends on the device's use state.
		/// </summary>
		private void UpdateUserDevicesForGUI()
		{
			if (watchedDevices != null)
			{
				log.DebugFormat("UpdateUserDevicesForGUI() {0} devices in watchedDevices", watchedDevices.Length);

				User_EnabledDevices.Clear();

				if (User != null)
				{
					// An ID in User.DeviceIDs with no matching watched device is skipped and so
					// disappears from the dialog; for example, IDs {A, B} with only A watched give
					// one enabled device.
					foreach (Guid wdId in User.DeviceIDs)
					{
						WatchedDevice tempWd = watchedDevices.Where(wd => wd.ID == wdId).FirstOrDefault();
						if (tempWd != null)
						{
							// Guards against duplicate IDs in DeviceIDs, so each device is added
							// at most once.
							if (User_EnabledDevices.Where(ued => ued.DeviceID == tempWd.ID).FirstOrDefault() == null)
							{
								SelectedDeviceInfoItem tempSdii;
								tempSdii = new SelectedDeviceInfoItem(UIDispatcher, tempWd, null);
								tempSdii.GridBackground = deviceStateBrushFactory.GridBackgrounBrushByDeviceUseState(tempWd.Config.UseState);
								User_EnabledDevices.Add(tempSdii);
							}
						}
					}
				}

				AvailableDevicesInfo.Clear();

				// With no edited user the enabled list stays empty, so every watched device
				// becomes available; this is the state left by the constructor.
				foreach (WatchedDevice wd in watchedDevices)
				{
					// The second check removes duplicates within watchedDevices itself.
					if ((User_EnabledDevices.Where(ed => ed.DeviceID == wd.ID).FirstOrDefault() == null) && (AvailableDevicesInfo.Where(ad => ad.DeviceID == wd.ID).FirstOrDefault() == null))
					{
						SelectedDeviceInfoItem temp = new SelectedDeviceInfoItem(UIDispatcher, wd, null);
						temp.GridBackground = deviceStateBrushFactory.GridBackgrounBrushByDeviceUseState(wd.Config.UseState);
						AvailableDevicesInfo.Add(temp);
					}
				}
			}
			else
			{
				// Without a device snapshot both lists are emptied, so the dialog shows no devices
				// at all.
				log.Error("UpdateUserDevicesForGUI() watchedDevices aren`t valid => any device for display");
				AvailableDevicesInfo.Clear();
				User_EnabledDevices.Clear();
			}
		}
		#endregion // User devices

		#region Close

		/// <summary>
		/// Runs when the view's Closed event fires. For OK it writes the dialog state into a
		/// WebUser and then notifies OnViewClosed subscribers with the result; for any other result
		/// it only notifies.
		/// </summary>
		private void ViewClosedCallback(object sender, EventArgs e)
		{
			// если закрываем окно по OK, то сохраняем новые данные
			if (dialogResult == MessageBoxResult.OK)
			{
				WebUser tempUser = User;
				// In edit mode tempUser is the same object as User, so the fields below change it
				// in place; only a new user gets its name from User_Name here.
				if (tempUser == null)
				{
					tempUser = new WebUser();
					tempUser.Name = User_Name;
				}
				// Device IDs and permissions are replaced rather than merged, so the saved user
				// ends up with exactly what the two lists hold at close time.
				tempUser.DeviceIDs.Clear();
				foreach (SelectedDeviceInfoItem sdii in User_EnabledDevices)
				{
					tempUser.DeviceIDs.Add(sdii.DeviceID);
				}

				tempUser.Permisions.Clear();
				foreach (UserPermision up in User_Permisions)
				{
					tempUser.Permisions.Add(up);
				}
				tempUser.TimeValidityLimitation = User_TimeValidityLimitation;
				tempUser.TimeValidityLimitationBegin = User_TimeValidityLimitationBegin;
				tempUser.TimeValidityLimitationEnd = User_TimeValidityLimitationEnd;
				tempUser.IsBadPayer = User_IsBadPayer;
				tempUser.IsDemo = User_IsDemo;
 				tempUser.ShareRoutes = User_ShareRoutes;
				// тотальный костыль, которого не избрать
				tempUser.ExternalSystemIntegrationBatchSendSMSmonthlyLimit = User_ExternalSystemIntegrationBatchSendSMSmonthlyLimit;
				tempUser.ExternalSystemIntegrationOneSmsPrice = User_ExternalSystemIntegrationOneSmsPrice;
				// Assigning through the setter re-runs the full reload, so the lists and
				// EditNewUserMode reflect the saved object before subscribers are called.
				User = tempUser;
			}
			// A local copy of the delegate is not taken, but the add and remove accessors replace
			// it atomically rather than changing it in place.
			if (viewClosedHandlers != null)
			{
				viewClosedHandlers(this, dialogResult);
			}
		}

		/// <summary>
		/// Command=CloseOkCommand
		/// Close with MessageBoxResult.OK
		/// </summary>
		private void CloseOk(object extParam)
		{
			if (CanCloseOk(extParam))
			{
				// dialogResult must be set before View.Close(), because the Closed handler reads
				// it synchronously or later to decide whether to save.
				dialogResult = MessageBoxResult.OK;
				View.Close();
			}
		}

		/// <summary>
		/// Also used as the CanExecute of CloseOkCommand, so the OK button follows these rules.
		/// </summary>
		private bool CanCloseOk(object extParam)
		{
			// The password check only applies when creating a user. For example, password "a" with
			// confirmation "b" returns false, while an edited user with both fields empty can
			// still be saved.
			if (EditNewUserMode)
			{
				if (User_Password.Length == 0)
				{
					return false;
				}
				if (User_Password != User_PasswordConfirmation)
				{
					return false;
				}
			}
			// A name is required in both modes; the User_Name getter turns null into empty, so
			// Length is never read on null.
			if (User_Name.Length == 0)
			{
				return false;
			}
			//Задание 9524 - кнопка во время отправки команды серая
			if (IsBusy)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Command=CloseCancelCommand
		/// Close with MessageBoxResult.Cancel
		/// </summary>
		private void CloseCancel(object extParam)
		{
			if (CanCloseCancel(extParam))
			{
				dialogResult = MessageBoxResult.Cancel;
				View.Close();
			}
		}

		private bool CanCloseCancel(object extParam)
		{
			return true;
		}
		#endregion // Close

		#region Permissions
		/// <summary>
		/// Moves the selected available permission into the user's list and selects the first
		/// remaining available entry, or null when none are left.
		/// </summary>
		private void AddPermision(object extParam)
		{
			if (CanAddPermision(extParam))
			{
				UserPermision tempUp = SelectedAvailablePermision.Value;
				AvailablePermisions.Remove(tempUp);
				// Reselecting index 0 keeps the Add command usable for repeated clicks without the
				// user picking again.
				if (AvailablePermisions.Count > 0)
				{
					SelectedAvailablePermision = AvailablePermisions[0];
				}
				else
				{
					SelectedAvailablePermision = null;
				}

				// A value outside the defaults is removed from the available list but never
				// assigned; the SelectedAvailablePermision setter already refuses such values.
				if (DefaultAvailablePermisions.Contains(tempUp)
					&& !User_Permisions.Contains(tempUp))
				{
					User_Permisions.Add(tempUp);
				}
			}
		}

		private bool CanAddPermision(object extParam)
		{
			return (SelectedAvailablePermision.HasValue ? true : false);
		}

		/// <summary>
		/// Mirror of AddPermision: takes the selected assigned permission out of the user's list
		/// and returns it to the available list.
		/// </summary>
		private void RemovePermision(object extParam)
		{
			if (CanRemovePermision(extParam))
			{
				UserPermision tempUp = SelectedUserAssignedPermision.Value;
				// The selection only moves when something was actually removed; a stale selection
				// leaves it unchanged.
				if (User_Permisions.Remove(tempUp))
				{
					if (User_Permisions.Count > 0)
					{
						SelectedUserAssignedPermision = User_Permisions[0];
					}
					else
					{
						SelectedUserAssignedPermision = null;
					}
				}
				// Returned to the available list even if the current user does not hold it, so
				// removing such a permission can widen the choices shown.
				if (DefaultAvailablePermisions.Contains(tempUp)
					&& !AvailablePermisions.Contains(tempUp))
				{
					AvailablePermisions.Add(tempUp);
				}
			}
		}

		private bool CanRemovePermision(object extParam)
		{
			return (SelectedUserAssignedPermision.HasValue ? true : false);
		}

		/// <summary>
		/// Fills user permissions from preset, limited by permissions of current user
		/// </summary>
		void PrepareUserPresetPermissions(UserPermision[] extPresetPermissions)
		{
			// Replaces rather than adds to the existing assignment; if there is no current user
			// the list stays empty and AvailablePermisions is left as it was.
			User_Permisions.Clear();
			WebUser currentUser = clientServices.Server.CurrentUser;
			if (currentUser != null)
			{
				// Keeps preset order and drops anything the current user lacks; for example, a
				// current user without DeviceSettlementSettings gets eight of the nine monitoring
				// entries.
				UserPermision[] availablePermisions = extPresetPermissions.Where(p => currentUser.Permisions.Contains(p)).ToArray();
				foreach (UserPermision up in availablePermisions)
				{
					User_Permisions.Add(up);
				}
				// The available list becomes the defaults the current user holds, minus what the
				// preset just assigned, so the two lists stay disjoint.
				UserPermision[] tempAvailable = DefaultAvailablePermisions.Intersect(currentUser.Permisions).Except(User_Permisions).ToArray();
				AvailablePermisions.Clear();
				foreach (UserPermision up in tempAvailable)
				{
					AvailablePermisions.Add(up);
				}
			}
		}
		#endregion // Permissions

		/// <summary>
		/// Detaches the weak Closed handler from the view once, after the base class has done its
		/// own disposal.
		/// </summary>
		protected override void OnDispose(bool extDisposing)
		{
			base.OnDispose(extDisposing);
			if (!alreadyDisposed)
			{
				alreadyDisposed = true;
				View.Closed -= onViewClosedWeakEventHandler.EventHandler;
			}
		}

		/// <summary>
		/// Нажата кнопка Пресет Полный доступ
		/// </summary>
		private void userPresetComplete(object extParam)
		{
			// Guarded by the same admin check as the command's CanExecute, so a direct call by a
			// non-admin does nothing.
			if (canUserPresetComplete(extParam))
			{
				PrepareUserPresetPermissions(PresetCompletePermissions);
			}
		}

		/// <summary>
		/// Условия доступности кнопки Пресет Полный доступ
		///	Только для админов
		/// </summary>
		private bool canUserPresetComplete(object extParam)
		{
			// True only for an admin current user; see UserPresetCommandsEnabled.
			return UserPresetCommandsEnabled;
		}

		/// <summary>
		/// Нажата кнопка Пресет Продуктовый мониторинг
		/// </summary>
		private void userPresetProductMonitor(object extParam)
		{
			if (canUserPresetProductMonitor(extParam))
			{
				PrepareUserPresetPermissions(PresetMonitorPermissions);
			}
		}

		/// <summary>
		/// Условия доступности кнопки Пресет Продуктовый мониторинг
		/// Только для админов
		/// </summary>
		private bool canUserPresetProductMonitor(object extParam)
		{
			return UserPresetCommandsEnabled;
		}
		/// <summary>
		/// Clearing goes through the property setter, which also removes the view filter and
		/// updates the clear button's visibility.
		/// </summary>
		private void ClearUserAssignedDevicesSearchAndFilterText(object extParam)
		{
			if (CanClearUserAssignedDevicesSearchAndFilterText(extParam))
			{
				UserAssignedDevicesSearchAndFilterText = string.Empty;
			}
		}
		/// <summary>
		/// The clear command is only enabled, and its button only visible, while some filter text
		/// is present.
		/// </summary>
		private bool CanClearUserAssignedDevicesSearchAndFilterText(object extParam)
		{
			return UserAssignedDevicesSearchAndFilterText != null && UserAssignedDevicesSearchAndFilterText.Length > 0;
		}
		/// <summary>
		/// Same as the assigned-devices clear, for the available-devices list.
		/// </summary>
		private void ClearAvailableDevicesInfoSearchAndFilterText(object extParam)
		{
			if (CanClearAvailableDevicesInfoSearchAndFilterText(extParam))
			{
				AvailableDevicesInfoSearchAndFilterText = string.Empty;
			}
		}
		private bool CanClearAvailableDevicesInfoSearchAndFilterText(object extParam)
		{
			return AvailableDevicesInfoSearchAndFilterText != null && AvailableDevicesInfoSearchAndFilterText.Length > 0;
		}


		/// <summary>
		/// Validates four of the injected services, then builds the collections in the order the
		/// later steps need: devices and permissions must exist before UpdateUserDevicesForGUI and
		/// the User setter run. The dialog starts in new-user mode, since User is never set here.
		/// </summary>
		public EditWebUserViewModel(IEditWebUserView extView, IUIDispatcher extUIDispatcher,
			IUserInactivityDetector extInactivityDetector, IUserInactivityConfigurationProvider extUserInactivityConfig,
			IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
			IClientViewModelServices extClientServices, ISilViewModelGuiServices extClientGuiServices, DanielVaughan.Logging.ILog extLog, 
			Control.WEB.ClientSIL.Interface.IDeviceStateBrushFactory extDeviceStateBrushFactory)
			: base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)		
		{
			// Must come before any property access below, because every getter and setter locks on
			// it.
			syncObj =new object();
			if (extClientServices == null)
			{
				throw new ArgumentNullException("extClientServices");
			}
			if (extClientGuiServices == null)
			{
				throw new ArgumentNullException("extClientGuiServices");
			}
			if (extLog == null)
			{
				throw new ArgumentNullException("extLog");
			}
			if (extDeviceStateBrushFactory == null)
			{
				throw new ArgumentNullException("extDeviceStateBrushFactory");
			}
			clientServices = extClientServices;
			clientGuiServices = extClientGuiServices;
			log = extLog;
			deviceStateBrushFactory = extDeviceStateBrushFactory;
			// Starting from Cancel means closing the window any way other than OK saves nothing.
			dialogResult = MessageBoxResult.Cancel;

			AvailableDevicesInfo = new ObservableCollection<SelectedDeviceInfoItem>();

			// The delegate is stored in a field before being wrapped, which keeps it alive while
			// only the weak wrapper is attached to the view.
			viewClosedCallbackReference = ViewClosedCallback;
			onViewClosedWeakEventHandler = new WeakReferenceEventHandler<EventArgs>(viewClosedCallbackReference);
			View.Closed += onViewClosedWeakEventHandler.EventHandler;

			User_EnabledDevices = new ObservableCollection<SelectedDeviceInfoItem>();
			User_Permisions = new ObservableCollection<UserPermision>();

			WebUser currentUser = clientServices.Server.CurrentUser;

			AvailablePermisions = new ObservableCollection<UserPermision>();
			// Available permissions are the defaults the current user holds, in the order of
			// DefaultAvailablePermisions; with no current user the list stays empty.
			foreach (UserPermision up in DefaultAvailablePermisions)
			{
				if (currentUser != null && currentUser.Permisions.Contains(up))
				{
					AvailablePermisions.Add(up);
				}
			}

			// The only point where devices are loaded; later edits to the device lists work only
			// within this snapshot.
			watchedDevices = clientServices.GetDevices();

			// With User still null this puts every watched device in the available list and leaves
			// the enabled list empty.
			UpdateUserDevicesForGUI();
			IsBusy = false;

			// Both bounds default to the current time until a user with an active time limit is
			// loaded.
			User_TimeValidityLimitationBegin = DateTime.Now;
			User_TimeValidityLimitationEnd = DateTime.Now;

			// The capability flags are fixed here and raise no change notification; with no
			// current user they are all false.
			if (currentUser != null)
			{
				CanMarkUserAsBadPayer = currentUser.Permisions.Contains(UserPermision.CanMarkUserAsBadPayer);
				CanMarkUserAsDemo = currentUser.Permisions.Contains(UserPermision.MarkUserAsDemo);
 				CanShareRoutes = currentUser.Permisions.Contains(UserPermision.ShareRoutesToSelf) || currentUser.Permisions.Contains(UserPermision.ShareRoutesForAll);
				CanChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit = currentUser.Permisions.Contains(UserPermision.ChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit);

			}
			else
			{
				CanMarkUserAsBadPayer = false;
				CanMarkUserAsDemo = false;
 				CanShareRoutes = false;
				CanChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit = false;
			}
		}

		#region Properties
		/// <summary>
		/// Dialog title (window caption)
		/// </summary>
		public string ViewCaption
		{
			// Null is stored back as an empty string, so bindings never receive null.
			get
			{
				lock (syncObj)
				{
					if (_viewCaption == null)
					{
						_viewCaption = string.Empty;
					}
					return _viewCaption;
				}
			}
			set
			{
				lock (syncObj)
				{
					if (value != _viewCaption)
					{
						_viewCaption = value;
						CallPropertyChanged("ViewCaption");
					}
				}
			}
		}

		/// <summary>
		/// Fires if the view is closed
		/// </summary>
		public event Action<IEditWebUserViewModel, MessageBoxResult> OnViewClosed
		{
			// Lock-free subscribe: combines against a snapshot and retries until no other thread
			// has replaced viewClosedHandlers in between.
			add
			{
				Action<IEditWebUserViewModel, MessageBoxResult> oldHandler;
				Action<IEditWebUserViewModel, MessageBoxResult> newHandler = viewClosedHandlers;
				do
				{
					oldHandler = newHandler;
					Action<IEditWebUserViewModel, MessageBoxResult> tempHanlder = (Action<IEditWebUserViewModel, MessageBoxResult>)Delegate.Combine(oldHandler, value);
					newHandler = System.Threading.Interlocked.CompareExchange<Action<IEditWebUserViewModel, MessageBoxResult>>(ref viewClosedHandlers, tempHanlder, oldHandler);
				} while (newHandler != oldHandler);
			}
			// Same retry loop as add, using Delegate.Remove; removing a handler that is not
			// subscribed leaves the delegate unchanged.
			remove
			{
				Action<IEditWebUserViewModel, MessageBoxResult> oldHandler;
				Action<IEditWebUserViewModel, MessageBoxResult> newHandler = viewClosedHandlers;
				do
				{
					oldHandler = newHandler;
					Action<IEditWebUserViewModel, MessageBoxResult> tempHanlder = (Action<IEditWebUserViewModel, MessageBoxResult>)Delegate.Remove(oldHandler, value);
					newHandler = System.Threading.Interlocked.CompareExchange<Action<IEditWebUserViewModel, MessageBoxResult>>(ref viewClosedHandlers, tempHanlder, oldHandler);
				} while (newHandler != oldHandler);
			}
		}

		#region User
		/// <summary>
		/// editing user
		/// </summary>
		public WebUser User
		{
			get
			{
				lock (syncObj)
				{
				return _user;
				}
			}
			// Loads a user into the dialog, or resets it for a new user when given null,
			// rebuilding the device and permission lists from scratch. For example, with the
			// editor holding {DeviceLog, Chat} and the edited user holding {Chat,
			// CanMarkUserAsBadPayer, AdministrateRAM}, the result is assigned {Chat} and available
			// {DeviceLog}.
			set
			{
				lock (syncObj)
				{
					_user = value;
					// Device lists are rebuilt for the new value before anything else, using the
					// stored watched-device snapshot.
					UpdateUserDevicesForGUI();

					WebUser currentUser = clientServices.Server.CurrentUser;

					// Both permission lists are reset and the available list is refilled with the
					// defaults the current user holds, the same way as in the constructor.
					User_Permisions.Clear();
					AvailablePermisions.Clear();
					foreach (UserPermision up in DefaultAvailablePermisions)
					{
						if (currentUser != null && currentUser.Permisions.Contains(up))
						// дефолтные разрешения доступные нашему пользователю
						{
							AvailablePermisions.Add(up);
						}
					}

					// For null only the time bounds are reset; name, password and flags keep
					// whatever the dialog last held.
					if (_user != null)
					{
						User_Name = _user.Name;

						// заполняем разрешения, которые привязаны к пользователю
						foreach (UserPermision up in _user.Permisions)
						{
							if (!User_Permisions.Contains(up))
							{
								User_Permisions.Add(up);
							}
						}
						User_TimeValidityLimitation = _user.TimeValidityLimitation;
						// With no time limit the stored bounds are ignored and replaced with the
						// current time.
						if (User_TimeValidityLimitation)
						{
							User_TimeValidityLimitationBegin = _user.TimeValidityLimitationBegin;
							User_TimeValidityLimitationEnd = _user.TimeValidityLimitationEnd;
						}
						else
						{
							User_TimeValidityLimitationBegin = DateTime.Now;
							User_TimeValidityLimitationEnd = DateTime.Now;
						}
						// убриаем недефолтные разрешения для данного пользователя
						UserPermision[] tempExceptNotDefaultPermisions = User_Permisions.Except(DefaultAvailablePermisions).ToArray();
						// Permissions outside the defaults are removed from the display, so saving
						// with OK also drops them from the user.
						foreach (UserPermision up in tempExceptNotDefaultPermisions)
						{
							User_Permisions.Remove(up);
						}

						// те разрешения, которые уже есть у пользователя, не должны быть доступны для выбора
						UserPermision[] tempExceptUserAssignedPermisions = User_Permisions.Intersect(AvailablePermisions).ToArray();
						// Anything already assigned is removed from the available list, so the two
						// lists stay disjoint.
						foreach (UserPermision up in tempExceptUserAssignedPermisions)
						{
							AvailablePermisions.Remove(up);
						}

						if (currentUser != null)
						{
						 // убираем разрешения, которых нет у пользователя , создавшего учетку
						UserPermision[] tempExceptCreatorPermisions = User_Permisions.Except(currentUser.Permisions).ToArray();
						// Removes assigned permissions the current user does not hold; this step
						// is skipped with no current user, leaving every default permission the
						// edited user has.
						foreach (UserPermision up in tempExceptCreatorPermisions)
						{
							User_Permisions.Remove(up);
						}
						}

						User_IsBadPayer = _user.IsBadPayer;
						User_IsDemo = _user.IsDemo;
						User_ShareRoutes = _user.ShareRoutes;
						// тотальный костыль, которого не избрать
						User_ExternalSystemIntegrationBatchSendSMSmonthlyLimit = _user.ExternalSystemIntegrationBatchSendSMSmonthlyLimit;
						User_ExternalSystemIntegrationOneSmsPrice = _user.ExternalSystemIntegrationOneSmsPrice;

					}
					else
					{
						User_TimeValidityLimitationBegin = DateTime.Now;
						User_TimeValidityLimitationEnd = DateTime.Now;
					}
				}
				// Raised outside the lock because EditNewUserMode is computed from User and is not
				// stored.
				CallPropertyChanged("EditNewUserMode");
			}
		}
		#endregion // User

		#region User_EnabledDevices
		/// <summary>
		/// list of curent user enabled (allowed) devices
		/// </summary>
		public ObservableCollection<SelectedDeviceInfoItem> User_EnabledDevices
		{
			// This collection instance is created once in the constructor and never replaced, so
			// User_EnabledDevicesView keeps wrapping the live list.
			get
			{
				lock (syncObj)
				{
					return _user_EnabledDevices;
				}
			}
			private set
			{
				lock (syncObj)
				{
					_user_EnabledDevices = value;
				}
			}
		}

		/// <summary>
		/// PagedCollectionView on User_EnabledDevices
		/// </summary>
		public PagedCollectionView User_EnabledDevicesView
		{
			get
			{
				// Created on first use over the live collection, so items added or removed later
				// appear in the view without rebuilding it.
				if (_user_EnabledDevicesView == null)
				{
					_user_EnabledDevicesView = new PagedCollectionView(User_EnabledDevices);
					// Sorted by RegNo; the first item of this sorted and filtered view is what
					// RemoveDevices selects afterwards.
					_user_EnabledDevicesView.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"RegNo", System.ComponentModel.ListSortDirection.Ascending));
				}
				return _user_EnabledDevicesView;
			}
		}

		/// <summary>
		/// Case-insensitive substring match of the filter text against the item's SearchKeywords;
		/// non-item objects are always hidden, and empty text shows everything.
		/// </summary>
		private bool UserAssignedDevicesSearchFilter(object extItem)
		{
			SelectedDeviceInfoItem item = extItem as SelectedDeviceInfoItem;
			if (item != null)
			{
				if (UserAssignedDevicesSearchAndFilterText != null && UserAssignedDevicesSearchAndFilterText.Length > 0)
				{
					// Both sides are lowercased, so "ab" matches keywords "xABy".
					if (item.SearchKeywords.ToLower().Contains(UserAssignedDevicesSearchAndFilterText.ToLower()))
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return true;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Фильтр в устройствах назначенных пользователю
		/// </summary>
		public virtual string UserAssignedDevicesSearchAndFilterText
		{
			get
			{
				lock (syncObj)
				{
					return _userAssignedDevicesSearchAndFilterText;
				}
			}
			// Changing the text swaps the view's filter; empty or null text leaves the view
			// unfiltered.
			set
			{
				lock (syncObj)
				{
					if (value != _userAssignedDevicesSearchAndFilterText)
					{
						_userAssignedDevicesSearchAndFilterText = value;
						// Clearing the filter and then assigning it again makes the view
						// re-evaluate its items against the new text, even though the predicate is
						// the same method each time.
						User_EnabledDevicesView.Filter = null;
						if (_userAssignedDevicesSearchAndFilterText != null && _userAssignedDevicesSearchAndFilterText.Length > 0)
						{
							User_EnabledDevicesView.Filter = UserAssignedDevicesSearchFilter;
						}
						// The clear button's visibility depends on this text, so it is notified as
						// well.
						CallPropertyChanged("UserAssignedDevicesSearchAndFilterText");
						CallPropertyChanged("ClearUserAssignedDevicesSearchAndFilterTextButtonVisible");
					}
				}
			}
		}

		/// <summary>
		/// Команда для удаления фильтра поиска в устройствах назначенных пользователю
		/// </summary>
		public RelayCommand ClearUserAssignedDevicesSearchAndFilterTextCommand
		{
			get
			{
				lock (syncObj)
				{
					if (_clearUserAssignedDevicesSearchAndFilterTextCommand == null)
					{
						_clearUserAssignedDevicesSearchAndFilterTextCommand =
							new RelayCommand(ClearUserAssignedDevicesSearchAndFilterText, CanClearUserAssignedDevicesSearchAndFilterText);
					}
					return _clearUserAssignedDevicesSearchAndFilterTextCommand;
				}
			}
		}

		/// <summary>
		/// Visibility кнопки для удаления для удаления фильтра поиска в устройствах назначенных пользователю
		/// </summary>
		public Visibility ClearUserAssignedDevicesSearchAndFilterTextButtonVisible
		{
			get
			{
				// Uses the clear command's CanExecute, so the button is collapsed exactly when
				// there is no text to clear.
				if (!(ClearUserAssignedDevicesSearchAndFilterTextCommand.CanExecute(null)))
				{
					return Visibility.Collapsed;
				}
				else
				{
					return Visibility.Visible;
				}
			}
		}
		#endregion // User_EnabledDevices

		#region User_Name
		/// <summary>
		/// user name
		/// </summary>
		public string User_Name
		{
			get
			{
				lock (syncObj)
				{
					if (_user_Name == null)
					{
						_user_Name = string.Empty;
					}
					return _user_Name;
				}
			}
			// Null is stored as an empty string; the comparison is against the raw field, so
			// setting null while the field is already empty raises no notification.
			set
			{
				if (value != _user_Name)
				{
					if (value != null)
					{
						_user_Name = value;
					}
					else
					{
						_user_Name = string.Empty;
					}
					CallPropertyChanged("User_Name");
				}
			}
		}
		#endregion // User_Name

		#region User_Permisions
		/// <summary>
		/// list of curent user permissions
		/// </summary>
		public ObservableCollection<UserPermision> User_Permisions
		{
			get
			{
				lock (syncObj)
				{
					return _user_Permisions;
				}
			}
			private set
			{
				lock (syncObj)
				{
					_user_Permisions = value;
					CallPropertyChanged("User_Permisions");
				}
			}
		}
		#endregion // User_Permisions

		#region User_TimeValidityLimitation
		/// <summary>
		/// limit user access by time or not
		/// </summary>
		public bool User_TimeValidityLimitation
		{
			get
			{
				lock (syncObj)
				{
				return _user_TimeValidityLimitation;
				}
			}
			set
			{
				lock (syncObj)
				{
				if (value != _user_TimeValidityLimitation)
				{
					_user_TimeValidityLimitation = value;
					CallPropertyChanged("User_TimeValidityLimitation");
				}
			}
		}
		}
		#endregion // User_TimeValidityLimitation

		#region User_TimeValidityLimitationBegin
		/// <summary>
		/// beginning of limited in time access
		/// </summary>
		public DateTime User_TimeValidityLimitationBegin
		{
			get
			{
				lock (syncObj)
				{
				return _user_TimeValidityLimitationBegin;
				}
			}
			set
			{
				lock (syncObj)
				{
				if (value != _user_TimeValidityLimitationBegin)
				{
					_user_TimeValidityLimitationBegin = value;
					CallPropertyChanged("User_TimeValidityLimitationBegin");
				}
			}
		}
		}
		#endregion // User_TimeValidityLimitationBegin

		#region User_TimeValidityLimitationEnd
		/// <summary>
		/// ending of limited in time access
		/// </summary>
		public DateTime User_TimeValidityLimitationEnd
		{
			get
			{
				lock (syncObj)
				{
				return _user_TimeValidityLimitationEnd;
				}
			}
			set
			{
				lock (syncObj)
				{
				if (value != _user_TimeValidityLimitationEnd)
				{
					_user_TimeValidityLimitationEnd = value;
					CallPropertyChanged("User_TimeValidityLimitationEnd");
				}
			}
		}
		}
		#endregion // User_TimeValidityLimitationEnd

		#region User_Password
		/// <summary>
		/// user password
		/// </summary>
		public string User_Password
		{
			get
			{
				lock (syncObj)
				{
				if (_password == null)
				{
						_password = string.Empty;
				}
				return _password;
				}
			}
			set
			{
				lock (syncObj)
				{
				if (value != _password)
				{
					// Null becomes an empty string, which is what CanCloseOk expects when it reads
					// Length.
					if (value == null)
					{
							_password = string.Empty;
					}
					else
						{
							_password = value;
					}
					CallPropertyChanged("User_Password");
				}
			}
		}
		}
		#endregion // User_Password

		#region User_IsBadPayer
		/// <summary>
		/// Bad payer or not
		/// </summary>
		public bool User_IsBadPayer
		{
			get
			{
				lock (syncObj)
				{
				return _isBadPayer;
				}
			}
			set
			{
				lock (syncObj)
				{
				if (value != _isBadPayer)
				{
					_isBadPayer = value;
					CallPropertyChanged("User_IsBadPayer");
				}
			}
		}
		}
		#endregion // User_IsBadPayer

		#region User_IsDemo
		/// <summary>
		/// Group - demo or not
		/// </summary>
		public virtual bool User_IsDemo
		{
			get
			{
				lock (syncObj)
				{
				return _user_IsDemo;
				}
			}
			set
			{
				lock (syncObj)
				{
				if (value != _user_IsDemo)
				{
					_user_IsDemo = value;
					CallPropertyChanged("User_IsDemo");
				}
			}
		}
		}
		#endregion // User_IsDemo

		#region User_ShareRoutes
		/// <summary>
		/// ShareRoutes or not
		/// </summary>
		public virtual bool User_ShareRoutes
		{
			get
			{
				lock (syncObj)
				{
										return _user_ShareRoutes;
				}
			}
			set
			{
				lock (syncObj)
				{
					if (value != _user_ShareRoutes)
					{
										_user_ShareRoutes = value;
										CallPropertyChanged("User_ShareRoutes");
					}
				}
			}
		}
		#endregion 

		#region User_PasswordConfirmation
		/// <summary>
		/// user password
		/// </summary>
		public string User_PasswordConfirmation
		{
			get
			{
				lock (syncObj)
				{
				if (_passwordConfirmation == null)
				{
						_passwordConfirmation = string.Empty;
				}
				return _passwordConfirmation;
				}
			}
			set
			{
				lock (syncObj)
				{
				if (value != _passwordConfirmation)
				{
					if (value == null)
					{
							_passwordConfirmation = string.Empty;
					}
					else
						{
							_passwordConfirmation = value;
					}
					CallPropertyChanged("User_PasswordConfirmation");
				}
			}
		}
		}
		#endregion // User_PasswordConfirmation

		#region IsBusy
		/// <summary>
		/// true - db update in progress
		/// </summary>
		public bool IsBusy
		{
			get
			{
				lock (syncObj)
				{
				return _isBusy;
				}
			}
			// CanCloseOk refuses to close with OK while this is true.
			private set
			{
				lock (syncObj)
				{
				if (value != _isBusy)
				{
					_isBusy = value;
					CallPropertyChanged("IsBusy");
				}
			}
		}
		}
		#endregion // IsBusy


		#region AvailableDevicesInfo
		/// <summary>
		/// В этой табличке лежат устройства, которые есть в watchedDevices и нету в list of curent user enabled devices
		/// </summary>
		public ObservableCollection<SelectedDeviceInfoItem> AvailableDevicesInfo
		{
			get
			{
				lock (syncObj)
				{
				return _availableDevicesInfo;
				}
			}
			private set
			{
				lock (syncObj)
				{
				_availableDevicesInfo = value;
				CallPropertyChanged("AvailableDevicesInfo");
				}
			}
		}

		/// <summary>
		/// PagedCollectionView on DeviceInfo
		/// </summary>
		public PagedCollectionView AvailableDevicesInfoView
		{
			get
			{
				if (_availableDevicesInfoView == null)
				{
					_availableDevicesInfoView = new PagedCollectionView(AvailableDevicesInfo);
					_availableDevicesInfoView.SortDescriptions.Add(new System.ComponentModel.SortDescription(@"RegNo", System.ComponentModel.ListSortDirection.Ascending));
				}
				return _availableDevicesInfoView;
			}
		}

		/// <summary>
		/// Same matching rule as UserAssignedDevicesSearchFilter, applied to the available-devices
		/// view.
		/// </summary>
		private bool AvailableDevicesSearchFilter(object extItem)
		{
			SelectedDeviceInfoItem item = extItem as SelectedDeviceInfoItem;
			if (item != null)
			{
				if (AvailableDevicesInfoSearchAndFilterText != null && AvailableDevicesInfoSearchAndFilterText.Length > 0)
				{
					if (item.SearchKeywords.ToLower().Contains(AvailableDevicesInfoSearchAndFilterText.ToLower()))
					{
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return true;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Фильтр в доступных устройствах
		/// </summary>
		public virtual string AvailableDevicesInfoSearchAndFilterText
		{
			get
			{
				lock (syncObj)
				{
					return _availableDevicesInfoSearchAndFilterText;
				}
			}
			set
			{
				lock (syncObj)
				{
					if (value != _availableDevicesInfoSearchAndFilterText)
					{
						_availableDevicesInfoSearchAndFilterText = value;
						// Same reset-then-assign pattern as the assigned-devices filter, applied
						// to AvailableDevicesInfoView.
						AvailableDevicesInfoView.Filter = null;
						if (_availableDevicesInfoSearchAndFilterText != null && _availableDevicesInfoSearchAndFilterText.Length > 0)
						{
							AvailableDevicesInfoView.Filter = AvailableDevicesSearchFilter;
						}
						CallPropertyChanged("AvailableDevicesInfoSearchAndFilterText");
						CallPropertyChanged("ClearAvailableDevicesInfoSearchAndFilterTextButtonVisible");
					}
				}
			}
		}

		/// <summary>
		/// Команда для удаления фильтра поиска в доступных устройствах
		/// </summary>
		public RelayCommand ClearAvailableDevicesInfoSearchAndFilterTextCommand
		{
			get
			{
				lock (syncObj)
				{
					if (_clearAvailableDevicesInfoSearchAndFilterTextCommand == null)
					{
						_clearAvailableDevicesInfoSearchAndFilterTextCommand =
							new RelayCommand(ClearAvailableDevicesInfoSearchAndFilterText, CanClearAvailableDevicesInfoSearchAndFilterText);
					}
					return _clearAvailableDevicesInfoSearchAndFilterTextCommand;
				}
			}
		}

		/// <summary>
		/// Visibility кнопки для удаления для удаления фильтра поиска в доступных устройствах
		/// </summary>
		public Visibility ClearAvailableDevicesInfoSearchAndFilterTextButtonVisible
		{
			get
			{
				if (!(ClearAvailableDevicesInfoSearchAndFilterTextCommand.CanExecute(null)))
				{
					return Visibility.Collapsed;
				}
				else
				{
					return Visibility.Visible;
				}
			}
		}
		#endregion // AvailableDevicesInfo

		#region AvailablePermisions
		/// <summary>
		/// list of available permissions
		/// </summary>
		public ObservableCollection<UserPermision> AvailablePermisions
		{
			get
			{
				lock (syncObj)
				{
				return _availablePermisions;
				}
			}
			private set
			{
				lock (syncObj)
				{
					_availablePermisions = value;
					CallPropertyChanged("AvailablePermisions");
				}
			}
		}
		#endregion // AvailablePermisions

		#region SelectedAvailablePermision
		/// <summary>
		/// available permission selected in list for add
		/// </summary>
		public UserPermision? SelectedAvailablePermision
		{
			get
			{
				lock (syncObj)
				{
				return _selectedAvailablePermision;
			}
			}
			// A value outside DefaultAvailablePermisions is ignored, but a change notification is
			// still raised, so a binding that pushed it reads back the previous selection.
			set
			{
				lock (syncObj)
				{
					if (value != _selectedAvailablePermision)
					{
						if (value.HasValue)
						{
							if (DefaultAvailablePermisions.Contains(value.Value))
							{
								_selectedAvailablePermision = value;
							}
						}
						else
						{
							_selectedAvailablePermision = null;
						}
						CallPropertyChanged("SelectedAvailablePermision");
					}
				}
			}
		}
		#endregion // SelectedAvailablePermision

		#region SelectedUserAssignedPermision
		/// <summary>
		/// user's permission selected in list for removing
		/// </summary>
		public UserPermision? SelectedUserAssignedPermision
		{
			get
			{
				lock (syncObj)
				{
				return _selectedUserAssignedPermision;
			}
		}
			// Accepts any value, including one not in User_Permisions; RemovePermision then simply
			// finds nothing to remove.
			set
			{
				lock (syncObj)
				{
					if (value != _selectedUserAssignedPermision)
					{
						_selectedUserAssignedPermision = value;
						CallPropertyChanged("SelectedUserAssignedPermision");
					}
				}
			}
		}
		#endregion // SelectedUserAssignedPermision

		#region SelectedAvailableDevices
		/// <summary>
		/// devices selected in list for add
		/// </summary>
		public ObservableCollection<SelectedDeviceInfoItem> SelectedAvailableDevices
		{
			// Created on first read and then kept for the life of the view model; the add and
			// remove handlers only clear and refill it.
			get
			{
				lock (syncObj)
				{
				if (_selectedAvailableDevices == null)
				{
					_selectedAvailableDevices = new ObservableCollection<SelectedDeviceInfoItem>();
				}
				return _selectedAvailableDevices;
			}
		}
		}
		#endregion // SelectedAvailableDevices

		#region SelectedUserAssignedDevices
		/// <summary>
		/// user's devices selected in list for removing
		/// </summary>
		public ObservableCollection<SelectedDeviceInfoItem> SelectedUserAssignedDevices
		{
			// Filled by the view with the rows selected in the assigned-devices grid;
			// RemoveDevices acts on this set.
			get
			{
				lock (syncObj)
				{
				if (_selectedUserAssignedDevices == null)
				{
					_selectedUserAssignedDevices = new ObservableCollection<SelectedDeviceInfoItem>();
				}
				return _selectedUserAssignedDevices;
			}
		}
		}
		#endregion // SelectedUserAssignedDevices
	
		#region CloseOkCommand
		/// <summary>
		/// Close view with OK
		/// </summary>
		public RelayCommand CloseOkCommand
		{
			get
			{
				lock (syncObj)
				{
				if (_closeOkCommand == null)
				{
					// All command getters create their command once under the lock, so every
					// binding gets the same instance.
					_closeOkCommand = new RelayCommand(CloseOk, CanCloseOk);
				}
				return _closeOkCommand;
			}
		}
		}
		#endregion // CloseOkCommand

		#region CloseCancelCommand
		/// <summary>
		/// Close view without saving
		/// </summary>
		public RelayCommand CloseCancelCommand
		{
			get
			{
				lock (syncObj)
				{
				if (_closeCancelCommand == null)
				{
					_closeCancelCommand = new RelayCommand(CloseCancel, CanCloseCancel);
				}
				return _closeCancelCommand;
			}
		}
		}
		#endregion // CloseCancelCommand

		#region AddPermisionCommand
		/// <summary>
		/// adding available permission into list of user's permissions
		/// </summary>
		public RelayCommand AddPermisionCommand
		{
			get
			{
				lock (syncObj)
				{
				if (_addPermisionCommand == null)
				{
					_addPermisionCommand = new RelayCommand(AddPermision, CanAddPermision);
				}
				return _addPermisionCommand;
			}
		}
		}
		#endregion // AddPermisionCommand

		#region RemovePermisionCommand
		/// <summary>
		/// removing permission from list of user's permissions
		/// </summary>
		public RelayCommand RemovePermisionCommand
		{
			get
			{
				lock (syncObj)
				{
				if (_removePermisionCommand == null)
				{
					_removePermisionCommand = new RelayCommand(RemovePermision, CanRemovePermision);
				}
				return _removePermisionCommand;
			}
		}
		}
		#endregion // RemovePermisionCommand

		#region AddDevicesCommand
		/// <summary>
		/// adding devices into list of user's devices
		/// </summary>
		public RelayCommand AddDevicesCommand
		{
			get
			{
				lock (syncObj)
				{
				if (_addDevicesCommand == null)
				{
					_addDevicesCommand = new RelayCommand(AddDevices, CanAddDevices);
				}
				return _addDevicesCommand;
				}
			}
		}

		/// <summary>
		/// Moves every selected available device to the user's list, reusing the same item objects,
		/// and then selects the first row still visible in the sorted and filtered available view.
		/// </summary>
		private void AddDevices(object extParam)
		{
			lock (syncObj)
			{
				if (CanAddDevices(extParam))
				{
					// The loop runs over a copy, so changes made to the selection collection while
					// items are moved do not affect it.
					SelectedDeviceInfoItem[] selectedDevices = SelectedAvailableDevices.ToArray();
					foreach (SelectedDeviceInfoItem sdii in selectedDevices)
					{
						// The item is removed from the available list first; it is added to the
						// user's list only if its device is still in the snapshot and not already
						// assigned.
						AvailableDevicesInfo.Remove(sdii);
						if (watchedDevices != null)
						{
							if (watchedDevices.Where(wd => wd.ID == sdii.DeviceID).FirstOrDefault() != null)
							{
								if (User_EnabledDevices.Where(ud => ud.DeviceID == sdii.DeviceID).FirstOrDefault() == null)
								{
									User_EnabledDevices.Add(sdii);
								}
							}
						}
					}
					// Once the old selection is cleared, the next row is picked from the view
					// rather than the raw collection, so it matches what the user sees.
					SelectedAvailableDevices.Clear();

					// When a filter hides every remaining item the view count is zero and nothing
					// is selected, which also disables the Add command.
					if (AvailableDevicesInfo.Count > 0 && AvailableDevicesInfoView.Count > 0)
					{
						SelectedAvailableDevices.Add((SelectedDeviceInfoItem)AvailableDevicesInfoView.GetItemAt(0));
					}
				}
			}
		}

		/// <summary>
		/// Enabled whenever the view has put at least one row into SelectedAvailableDevices.
		/// </summary>
		private bool CanAddDevices(object extParam)
		{
			return SelectedAvailableDevices.Count > 0;
		}
		#endregion // AddDevicesCommand

		#region RemoveDevicesCommand
		/// <summary>
		/// removing devices from list of user's devices
		/// </summary>
		public RelayCommand RemoveDevicesCommand
		{
			get
			{
				lock (syncObj)
				{
				if (_removesDeviceCommand == null)
				{
					_removesDeviceCommand = new RelayCommand(RemoveDevices, CanRemoveDevices);
				}
				return _removesDeviceCommand;
				}
			}
		}

		/// <summary>
		/// Mirror of AddDevices: moves the selected user devices back to the available list and
		/// selects the first visible row of the user's view.
		/// </summary>
		private void RemoveDevices(object extParam)
		{
			if (CanRemoveDevices(extParam))
			{
				lock (syncObj)
				{
					SelectedDeviceInfoItem[] selectedDevices = SelectedUserAssignedDevices.ToArray();
					foreach (SelectedDeviceInfoItem sdii in selectedDevices)
					{
						// Removal always happens; the item goes back to the available list only if
						// its device is in the snapshot and not already listed there.
						User_EnabledDevices.Remove(sdii);
						if (watchedDevices != null)
						{
							if (watchedDevices.Where(wd => wd.ID == sdii.DeviceID).FirstOrDefault() != null)
							{
								if (AvailableDevicesInfo.Where(ud => ud.DeviceID == sdii.DeviceID).FirstOrDefault() == null)
								{
									AvailableDevicesInfo.Add(sdii);
								}
							}
						}
					}
					SelectedUserAssignedDevices.Clear();

					// Same selection rule as AddDevices: the first row of the sorted and filtered
					// view is picked, or nothing if the view shows no rows.
					if (User_EnabledDevices.Count > 0 && User_EnabledDevicesView.Count > 0)
					{
						SelectedUserAssignedDevices.Add((SelectedDeviceInfoItem)User_EnabledDevicesView.GetItemAt(0));
					}
				}
			}
		}

		private bool CanRemoveDevices(object extParam)
		{
			return SelectedUserAssignedDevices.Count > 0;
		}
		#endregion // RemoveDevicesCommand

		#region Other region members

		/// <summary>
		/// true - adding new user; false - user are editing
		/// </summary>
		public bool EditNewUserMode
		{
			// Computed from User on every read; the User setter raises its change notification by
			// hand.
			get
			{
				if (User != null)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}

		#region CanMarkUserAsBadPayer
		/// <summary>
		/// check permission CanMarkUserAsBadPayer
		/// </summary>
		public bool CanMarkUserAsBadPayer
		{
			get
			{
				lock (syncObj)
				{
				return _canMarkUserAsBadPayer;
				}
			}
			// Only assigned in the constructor, so the value stays fixed for the life of the
			// dialog.
			private set
			{
				lock (syncObj)
				{
				_canMarkUserAsBadPayer = value;
				}
			}
		}
		#endregion // CanMarkUserAsBadPayer

		#region CanMarkUserAsDemo
		/// <summary>
		/// check permission CanMarkUserAsDemo
		/// </summary>
		public virtual bool CanMarkUserAsDemo
		{
			get
			{
				lock (syncObj)
				{
				return _canMarkUserAsDemo;
				}
			}
			private set
			{
				lock (syncObj)
				{
				_canMarkUserAsDemo = value;
				}
			}
		}
		#endregion // CanMarkUserAsDemo

		#region CanShareRoutes
		/// <summary>
		/// check permission CanShareRoutes
		/// </summary>
		public virtual bool CanShareRoutes
		{
			get
			{
				lock (syncObj)
				{
										return _canShareRoutes;
				}
			}
			private set
			{
				lock (syncObj)
				{
										_canShareRoutes = value;
				}
			}
		}
		#endregion


		#region CanChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit
		/// <summary>
		/// check permission CanChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit
		/// </summary>
		public virtual bool CanChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit
		{
			get
			{
				lock (syncObj)
				{
				return _canChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit;
				}
			}
			private set
			{
				lock (syncObj)
				{
				_canChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit = value;
				}
			}
		}
		#endregion // CanChangeExternalSystemIntegrationBatchSendSMSmonthlyLimit

		#region User_ExternalSystemIntegrationBatchSendSMSmonthlyLimit
		/// <summary>
		/// count of sms in mothly packet
		/// </summary>
		public virtual int User_ExternalSystemIntegrationBatchSendSMSmonthlyLimit
		{
			// Loaded from the edited user by the User setter and written back to it on OK,
			// together with the one-SMS price.
			get
			{
				lock (syncObj)
				{
				return _user_ExternalSystemIntegrationBatchSendSMSmonthlyLimit;
				}
			}
			set
			{
				lock (syncObj)
				{
				if (value != _user_ExternalSystemIntegrationBatchSendSMSmonthlyLimit)
				{
					_user_ExternalSystemIntegrationBatchSendSMSmonthlyLimit = value;
					CallPropertyChanged("User_ExternalSystemIntegrationBatchSendSMSmonthlyLimit");
				}
			}
		}
		}
		#endregion // User_ExternalSystemIntegrationBatchSendSMSmonthlyLimit


		#region User_ExternalSystemIntegrationOneSmsPrice

		/// <summary>
		/// Backing field for the one-SMS price, which is copied to and from the WebUser alongside
		/// the monthly limit.
		/// </summary>
		double _user_externalSystemIntegrationOneSmsPrice;
		/// <summary>
		/// price of one sms
		/// </summary>
		public virtual double User_ExternalSystemIntegrationOneSmsPrice
		{
			get
			{
				lock (syncObj)
				{
				return _user_externalSystemIntegrationOneSmsPrice;
				}
			}
			set
			{
				lock (syncObj)
				{
				if (value != _user_externalSystemIntegrationOneSmsPrice)
				{
					_user_externalSystemIntegrationOneSmsPrice = value;
					CallPropertyChanged("User_ExternalSystemIntegrationOneSmsPrice");
				}
			}
		}
		}
		#endregion // User_ExternalSystemIntegrationOneSmsPrice

		#region UserPresetCompleteCommand, UserPresetProductMonitorCommand
		// Задание 11483 Редактирование разрешений пользователей
		/// <summary>
		/// Доступны ли кпоки для задания пресетов прав пользователей
		/// </summary>
		public virtual bool UserPresetCommandsEnabled
		{
			// Read fresh from the server services on each call, so it follows the current user at
			// the moment the command is checked.
			get
			{
				WebUser wu = clientServices.Server.CurrentUser;
				return wu != null && wu.IsAdmin;
			}
		}

		/// <summary>
		/// Нажата кнопка Пресет Полный доступ
		/// </summary>
		public virtual RelayCommand UserPresetCompleteCommand
		{
			// Runs PrepareUserPresetPermissions with the full-access preset.
			get
			{
				lock (syncObj)
				{
					if (_userPresetCompleteCommand == null)
					{
						_userPresetCompleteCommand = new RelayCommand(userPresetComplete, canUserPresetComplete);
					}
					return _userPresetCompleteCommand;
				}
			}
		}
		/// <summary>
		/// Нажата кнопка Пресет Продуктовый мониторинг
		/// </summary>
		public virtual RelayCommand UserPresetProductMonitorCommand
		{
			// Runs PrepareUserPresetPermissions with the monitoring preset.
			get
			{
				lock (syncObj)
				{
					if (_userPresetProductMonitorCommand == null)
					{
						_userPresetProductMonitorCommand = new RelayCommand(userPresetProductMonitor, canUserPresetProductMonitor);
					}
					return _userPresetProductMonitorCommand;
				}
			}
		}
		#endregion // UserPresetCompleteCommand, UserPresetProductMonitorCommand

		/// <summary>
		/// Casts the base class view to the dialog interface; the constructor and the close methods
		/// rely on it for Close and the Closed event.
		/// </summary>
		public IEditWebUserView View
		{
			get
			{
				return (IEditWebUserView)base.View;
			}
		}
		#endregion // Other region members
		#endregion
	}

}
