/*
 * Backs a dialog for choosing guarded routes in one of two modes. In single mode the view binds
 * SelectedRoute. In multi mode it toggles IsSelected on the items of AvailableRoutes, either one
 * by one or all at once through SelectAllRoutes. SelectedRoutes reports the outcome according to
 * MultiSelectMode, and CanCloseOk applies the same rule, so OK is allowed only when that outcome
 * would be non-empty. Property setters raise PropertyChanged only when the value actually changes.
 */
using System;
using System.Linq;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

using Ixrazo.Control.WEB.ClientSIL.Interface;
using DanielVaughan.Logging;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    #region SelectRouteViewModel

    /// <summary>
    /// Represents <see cref="ISelectRouteViewModel"/> based on <seealso cref="DialogViewModelBase{ViewT,ViewModelT}"/> viewmodel.
    /// </summary>
    /// <threadsafety static="false" instance="false" />
    public class SelectRouteViewModel : DialogViewModelBase<ISelectRouteView, ISelectRouteViewModel>,
        ISelectRouteViewModel
    {
        public static event Action<ISelectRouteViewModel, System.Windows.MessageBoxResult> SelectRouteViewClosedEvent;
        ILog log;

        private string _viewCaption;
        /// <summary>
        /// Gets or sets views caption
        /// </summary>
        /// <remarks>Changes PropertyChanged event</remarks>
        public virtual string ViewCaption
        {
            get
            {
                // Unlike the route list, the caption is not normalised and reads as null until it
                // is set.
                return _viewCaption;
            }
            set
            {
                if (value != _viewCaption)
                {
                    _viewCaption = value;
                    CallPropertyChanged("ViewCaption");
                }
            }
        }

        private GuardedRouteDataInfoItem[] _availableRoutes;
        /// <summary>
        /// Gets or sets available routes
        /// </summary>
        /// <remarks>Changes PropertyChanged event</remarks>
        public virtual GuardedRouteDataInfoItem[] AvailableRoutes
        {
            get
            {
                // An unset or null list reads as an empty array; the setter stores null as it is
                // and leaves the replacement to this getter.
                if (_availableRoutes == null) { _availableRoutes = new GuardedRouteDataInfoItem[0]; }

                return _availableRoutes;
            }
            set
            {
                // Compares references, so it notifies only when a different array is assigned.
                if (value != _availableRoutes)
                {
                    _availableRoutes = value;
                    CallPropertyChanged("AvailableRoutes");
                }
            }
        }

        /// <summary>
        /// Gets selected routes
        /// </summary>
        public GuardedRouteDataInfoItem[] SelectedRoutes
        {
            get
            {
                // Multi mode uses only the IsSelected flags and ignores SelectedRoute, and single
                // mode does the reverse; for example, two of five routes flagged in multi mode
                // give those two, in list order.
                if (MultiSelectMode)
                    return AvailableRoutes.Where(r => r.IsSelected).ToArray();

                if (SelectedRoute != null)
                    return new GuardedRouteDataInfoItem[] { SelectedRoute };

                // Single mode with nothing selected gives an empty array rather than null.
                return new GuardedRouteDataInfoItem[0];
            }
        }

        private bool _multiSelectMode;
        /// <summary>
        /// Gets or sets if view model is allowing users to select multiple routes
        /// </summary>
        public virtual bool MultiSelectMode
        {
            get
            {
                return _multiSelectMode;
            }
            set
            {
                // Switching the mode clears neither SelectedRoute nor the flags; SelectedRoutes
                // simply reads the other source.
                if (value != _multiSelectMode)
                {
                    _multiSelectMode = value;
                    CallPropertyChanged("MultiSelectMode");
                }
            }
        }

        private GuardedRouteDataInfoItem _selectedRoute;
        /// <summary>
        /// Gets selected route
        /// </summary>
        public virtual GuardedRouteDataInfoItem SelectedRoute
        {
            get
            {
                return _selectedRoute;
            }
            set
            {
                if (value != _selectedRoute)
                {
                    _selectedRoute = value;
                    CallPropertyChanged("SelectedRoute");
                }
            }
        }

        private bool _selectAllRoutes;
        public virtual bool SelectAllRoutes
        {
            get { return _selectAllRoutes; }
            set
            {
                // Applied only on a change: setting true twice touches the routes once, and routes
                // assigned later keep their own flags until the value is toggled again.
                if (value != _selectAllRoutes)
                {
                    _selectAllRoutes = value;

                    // Overwrites the flag of every current route, including flags the user set by
                    // hand.
                    foreach (var r in AvailableRoutes)
                        r.IsSelected = _selectAllRoutes;

                    CallPropertyChanged("SelectAllRoutes");
                }
            }
        }

        #region Constructor

        public SelectRouteViewModel(ISelectRouteView extView,
            IUIDispatcher extUIDispatcher,
            IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            ILog extLog)
            : base(extView,
            extUIDispatcher,
            extInactivityDetector,
            extUserInactivityConfig,
            extUserInactivityTOProcessor)
        {
            // Only the log is checked here; the other dependencies go straight to the base
            // constructor.
            if (extLog == null) { throw new ArgumentNullException("extLog"); }

            log = extLog;
        }

        #endregion

        /// <summary>
        /// Used to check if <see cref="CloseCancelCommand"/> can be executed
        /// </summary>
        /// <param name="extParam"></param>
        /// <returns>True if event can be executed false otherwise</returns>
        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        /// <summary>
        /// Used to check if <see cref="CloseOkCommand"/> can be executed
        /// </summary>
        /// <param name="extParam"></param>
        /// <returns>True if event can be executed false otherwise</returns>
        protected override bool CanCloseOk(object extParam)
        {
            // Mirrors SelectedRoutes: OK is enabled only when that property would return at least
            // one route.
            if (MultiSelectMode)
            {
                // A single flagged route is enough to enable OK.
                if(AvailableRoutes.Where(r=>r.IsSelected).FirstOrDefault() != null)
                    return true;

                return false;
            }

            if (SelectedRoute != null)
                return true;
          
            // In single mode with no SelectedRoute, OK stays disabled.
            return false;
        }

        #region ISelectRouteViewModel Members

        /// <summary>
        /// Forwards to the base commands and event, so callers that hold the interface reach the
        /// same objects as the base class.
        /// </summary>
        RelayCommand IDialogViewModel<ISelectRouteView, ISelectRouteViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<ISelectRouteView, ISelectRouteViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        /// <summary>
        /// Handlers added through the interface are attached to the base OnViewClosed event and are
        /// removed from it the same way.
        /// </summary>
        event Action<ISelectRouteViewModel, System.Windows.MessageBoxResult>
            IDialogViewModel<ISelectRouteView, ISelectRouteViewModel>.OnViewClosed
        {
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }

        #endregion
    }

    #endregion
}
