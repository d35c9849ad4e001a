/*
 * Backs a dialog that edits a guarded route's description. Assigning Route copies the description
 * into the editable RouteDescription, and the view edits only that copy. OK is allowed only when
 * base validation passes, a route is held and the text is non-empty. When the dialog closes with
 * OK, the edited text is written back to the route. Closing with Cancel leaves the route
 * untouched.
 */
using System;
using System.Windows;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using DanielVaughan.Logging;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel {
	public class EditRouteViewModel : DialogViewModelBaseWithValidation< IEditRouteView, IEditRouteViewModel >
	                                , IEditRouteViewModel
	{
		public static event Action<IEditRouteViewModel, MessageBoxResult> EditNewRouteBeforeImportFinishedEvent;
		public static event Action<IEditRouteViewModel, MessageBoxResult> EditExsitingRouteFinishedEvent;
		private ILog log;
		public EditRouteViewModel( IEditRouteView               extView
		                         , IUIDispatcher                extDispatcher
		                         , IUserInactivityDetector      extInactivityDetector
		                         , IUserInactivityConfigurationProvider extUserInactivityConfig
		                         , IUserInactivityTimeoutProcessor      extUserInactivityTOProcessor
		                         , ILog                         extLog
		                         )
		: base ( extView, extDispatcher
		       , extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor
		       )
		{
			if ( extLog == null )
			{
				throw new ArgumentNullException( "extLog" );
			}
			log = extLog;
		}
		
		private string _routeDescription;
		/// <summary>
		/// Reads turn null into an empty string, which keeps the Length check in CanCloseOk from
		/// failing. A route whose Description is null therefore reads as empty.
		/// </summary>
		public virtual string RouteDescription
		{
			get
			{
				if ( _routeDescription == null )
				{
					_routeDescription = string.Empty;
				}
				return _routeDescription;
			}
			set
			{
				if ( value != _routeDescription )
				{
					_routeDescription = value;
					CallPropertyChanged( "RouteDescription" );
				}
			}
		}

		private string _viewCaption;
		public virtual string ViewCaption
		{
			get
			{
				if ( _viewCaption == null )
				{
					_viewCaption = string.Empty;
				}
				return _viewCaption;
			}
			set
			{
				if ( value != _viewCaption )
				{
					_viewCaption = value;
					CallPropertyChanged( "ViewCaption" );
				}
			}
		}

		private GuardedRouteData _route;
		/// <summary>
		/// Assigning null keeps the previously held route and only clears the text. For example,
		/// after assigning route A and then null, Route still returns A and RouteDescription is
		/// empty, so CanCloseOk returns false on the empty text.
		/// </summary>
		public virtual GuardedRouteData Route
		{
			get
			{
				return _route;
			}
			set
			{
				if ( value != null )
				{
					_route          = value;
					RouteDescription = _route.Description;
				}
				else
				{
					RouteDescription = string.Empty;
				}
			}
		}
		
		/// <summary>
		/// Base validation is checked first, then the presence of a route, then non-empty text. Any
		/// one failing disables OK.
		/// </summary>
		protected override bool CanCloseOk    ( object extParam )
		{
			if ( ! base.CanCloseOk( extParam ) )
			{
				return false;
			}
			if ( Route == null )
			{
				return false;
			}
			if ( RouteDescription.Length == 0 )
			{
				return false;
			}
			return true;
		}
		protected override bool CanCloseCancel( object extParam )
		{
			return true;
		}
		/// <summary>
		/// The write-back happens before the base callback, so anything the base does on close sees
		/// the updated route description.
		/// </summary>
		protected override void viewClosedCallback(object sender, EventArgs e) {
			if ( dialogResult == MessageBoxResult.OK )
			{
				Route.Description = RouteDescription;
			}
			base.viewClosedCallback(sender, e);
		}

		#region IEditRouteViewModel Members

		/// <summary>
		/// These forward to the base commands, so the view's OK button uses the CanCloseOk override
		/// above.
		/// </summary>
		RelayCommand IDialogViewModel<IEditRouteView,IEditRouteViewModel>.CloseOkCommand
		{
			get
			{
				return base.CloseOkCommand;
			}
		}
		RelayCommand IDialogViewModel<IEditRouteView,IEditRouteViewModel>.CloseCancelCommand
		{
			get
			{
				return base.CloseCancelCommand;
			}
		}
		event Action<IEditRouteViewModel,System.Windows.MessageBoxResult> IDialogViewModel<IEditRouteView,IEditRouteViewModel>.OnViewClosed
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
