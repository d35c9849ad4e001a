/*
 * Backs a dialog that edits rides book common settings. The caller supplies a validation error
 * list and a GUI settings object, and the view model reports whether the server's current user
 * holds the base-station traces permission. OK is refused while any validation error is listed,
 * and Cancel is always allowed. The dialog's close commands and closed event are exposed through
 * the dialog interface by forwarding to the base class members.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using DanielVaughan.Logging;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel {
	public class EditRidesBookCommonSettingsViewModel : DialogViewModelBase< IEditRidesBookCommonSettingsView, IEditRidesBookCommonSettingsViewModel >
	                                                  , IEditRidesBookCommonSettingsViewModel
	{
		public static event Action<IEditRidesBookCommonSettingsViewModel, System.Windows.MessageBoxResult> EditRidesBookCommonSettingsFinishedEvent;
		private ILog log;
		private IClientViewModelServices clientServices;
		#region viewmodel settings
		private ObservableCollection< ValidationError > _errorsStep;
		#endregion
		#region GUI settings
		private IRidesBookViewGUISettingsInfo _guiSettings;
		#endregion
		public EditRidesBookCommonSettingsViewModel( IEditRidesBookCommonSettingsView  extView
		                                  ,          IUIDispatcher                 extDispatcher
		                                  ,          IUserInactivityDetector       extInactivityDetector
		                                  ,          IUserInactivityConfigurationProvider extUserInactivityConfig
		                                  ,          IUserInactivityTimeoutProcessor      extUserInactivityTOProcessor
		                                  ,          ILog                          extLog
		                                  ,          IClientViewModelServices      extClientServices
		                                  )
		: base ( extView, extDispatcher
		       , extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor
		       )
		{
			// The base constructor has already run with the view, dispatcher and inactivity
			// services by this point, so a null log or services argument fails only after base
			// setup.
			if ( extLog == null )
			{
				throw new ArgumentNullException( "extLog" );
			}
			if ( extClientServices == null )
			{
				throw new ArgumentNullException( "extClientServices" );
			}
			log            = extLog;
			clientServices = extClientServices;
		}
		#region IEditRidesBookCommonSettingsViewModel Members

		/// <summary>
		/// The collection is created lazily, so reads never return null. Assigning null makes the
		/// next read create a fresh empty collection. Unlike GuiSettings, the setter raises no
		/// property change notification.
		/// </summary>
		public ObservableCollection< ValidationError > ValidationErrors
		{
			get
			{
				if ( _errorsStep == null )
				{
					_errorsStep = new ObservableCollection< ValidationError >();
				}
				return _errorsStep;
			}
			set
			{
				_errorsStep = value;
			}
		}
		/// <summary>
		/// Change notification fires only when a different instance is assigned. Reassigning the
		/// same object stays silent.
		/// </summary>
		public IRidesBookViewGUISettingsInfo GuiSettings
		{
			get
			{
				return _guiSettings;
			}
			set
			{
				if ( value != _guiSettings )
				{
					_guiSettings = value;
					CallPropertyChanged( "GuiSettings" );
				}
			}
		}
		/// <summary>
		/// The value is recomputed from the server's current user on each read and raises no change
		/// notification. It is false when no user is logged in or the permission is absent.
		/// </summary>
		public virtual bool TracesByBaseStationEnabled
		{
			get
			{
				WebUser currentUser = clientServices.Server.CurrentUser;
				if ( ( currentUser != null )
				&&   ( currentUser.Permisions.Contains( UserPermision.TracesByBaseStation ) )
				)
				{
					return true;
				}
				return false;
			}
		}

		protected override bool CanCloseCancel( object extParam )
		{
			return true;
		}
		/// <summary>
		/// This override does not consult base.CanCloseOk. Reading ValidationErrors here creates an
		/// empty collection if none was set, and an empty collection allows OK.
		/// </summary>
		protected override bool CanCloseOk    ( object extParam )
		{
			if ( ValidationErrors.Count > 0 )
			{
				return false;// do not allow to close the window
			}
			return true;
		}

		#endregion
		#region IDialogViewModel<IEditRidesBookCommonSettingsView,IEditRidesBookCommonSettingsViewModel> Members

		/// <summary>
		/// Explicit interface implementations hand out the base class commands, so the view binds
		/// to the same instances whose can-execute checks call the overrides above.
		/// </summary>
		RelayCommand IDialogViewModel<IEditRidesBookCommonSettingsView,IEditRidesBookCommonSettingsViewModel>.CloseOkCommand
		{
			get
			{
				return base.CloseOkCommand;
			}
		}
		RelayCommand IDialogViewModel<IEditRidesBookCommonSettingsView,IEditRidesBookCommonSettingsViewModel>.CloseCancelCommand
		{
			get
			{
				return base.CloseCancelCommand;
			}
		}
		/// <summary>
		/// Subscriptions made through the interface go straight to the base event, so there is a
		/// single set of handlers.
		/// </summary>
		event Action<IEditRidesBookCommonSettingsViewModel,System.Windows.MessageBoxResult> IDialogViewModel<IEditRidesBookCommonSettingsView,IEditRidesBookCommonSettingsViewModel>.OnViewClosed
		{
			add
			{
				base.OnViewClosed += value;
			}
			remove
			{
				base.OnViewClosed -= value;
			}
		}
		#endregion
	}
}
