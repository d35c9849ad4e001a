/*
 * Implements the behaviour of the device settings dialog. The constructor checks the current
 * user's permissions and, when route settings are allowed, marks the model busy and starts an
 * asynchronous load of owned and shared routes. The completion callback is moved onto the UI
 * thread; there it clears the busy flag, unsubscribes, rebuilds the available route list through
 * the factory and refreshes the route description. SelectRoute opens a single-select route
 * chooser, and the chooser's close handler writes the chosen route ID into GuardedRoutesConfig.
 * Closing with OK goes through CloseOk_Routes, which requires an active route check to point at a
 * loaded route.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ixrazo.Control.Interface.MILAVIK;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
    using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.Silverlight.Interface;
    using DanielVaughan.Logging;

    public partial class EditDeviceSettingsViewModel : DialogViewModelBase<IEditDeviceSettingsView, IEditDeviceSettingsViewModel>, IEditDeviceSettingsViewModel
    {
        private ILog log;
        private IGuardedRoutesDataProvider routesDataProvider;
        private IGuardedRouteDataFactory guardedRouteDataFactory;
        private ISilViewModelGuiServices clientGuiServices;
        /// <summary>
        /// Filled only by the load callback, under syncObj. Both UpdateSelectedRouteDescription and
        /// CanCloseOk_Routes look routes up here by ID, so until loading finishes any non-empty
        /// route ID is shown as "??" and blocks OK while checking is active.
        /// </summary>
        private List<GuardedRouteDataInfoItem> availableRoutesData;
        /// <summary>
        /// The delegate is kept in a field next to its WeakReferenceEvent wrapper, and the
        /// wrapper's Event is what gets subscribed and unsubscribed; the field keeps the delegate
        /// reachable for as long as this view model is.
        /// </summary>
        private Action<GuardedRouteData[]> dataProviderReadOwnedAndSharedRoutesCompletedReference;
        private WeakReferenceEvent<GuardedRouteData[]> dataProviderReadOwnedAndSharedRoutesCompletedWeakEventHandler; 
        private Action<ISelectRouteViewModel, System.Windows.MessageBoxResult> selectRouteViewClosed_SelectRouteForRouteChecking_Reference;
        private WeakReferenceEvent<ISelectRouteViewModel, System.Windows.MessageBoxResult> selectRouteViewClosed_SelectRouteForRouteChecking_WeakEvent; 

        /// <summary>
        /// Only a user holding the GuardedRouteSettings permission triggers the route load; without
        /// a current user, both route settings and the Garvovan option stay disabled.
        /// </summary>
        public EditDeviceSettingsViewModel(
            IEditDeviceSettingsView extView,
            IUIDispatcher extDispatcher,
            IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            IClientViewModelServices extClientServices,
            IGuardedRoutesDataProvider extRoutesDataProvider,
            IGuardedRouteDataFactory extGuardedRouteDataFactory,
            ISilViewModelGuiServices extClientGuiServices,
            ILog extLog)
            : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // The guard clauses run before any field is assigned; extView and the dispatcher are
            // checked by the base constructor, not here.
            if (extClientServices == null)
            {
                throw new ArgumentNullException("extClientServices");
            }

            if (extRoutesDataProvider == null)
            {
                throw new ArgumentNullException("extRoutesDataProvider");
            }

            if (extGuardedRouteDataFactory == null)
            {
                throw new ArgumentNullException("extGuardedRouteDataFactory");
            }

            if (extClientGuiServices == null)
            {
                throw new ArgumentNullException("extClientGuiServices");
            }

            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }

            this.routesDataProvider = extRoutesDataProvider;
            this.guardedRouteDataFactory = extGuardedRouteDataFactory;
            this.clientGuiServices = extClientGuiServices;
            this.log = extLog;
            this.availableRoutesData = new List<GuardedRouteDataInfoItem>();
            this.dataProviderReadOwnedAndSharedRoutesCompletedReference = this.dataProviderReadOwnedAndSharedRoutesCompleted;
            this.dataProviderReadOwnedAndSharedRoutesCompletedWeakEventHandler = new WeakReferenceEvent<GuardedRouteData[]>(this.dataProviderReadOwnedAndSharedRoutesCompletedReference);
            this.selectRouteViewClosed_SelectRouteForRouteChecking_Reference = this.selectRouteViewClosed_SelectRouteForRouteChecking;
            this.selectRouteViewClosed_SelectRouteForRouteChecking_WeakEvent = new WeakReferenceEvent<ISelectRouteViewModel, System.Windows.MessageBoxResult>(this.selectRouteViewClosed_SelectRouteForRouteChecking_Reference);

            // extClientServices is used only here to read the current user and is not stored.
            WebUser currentUser = extClientServices.Server.CurrentUser;
            if (currentUser != null)
            {
                this.RoutesSettingsEnabled = currentUser.Permisions.Contains(UserPermision.GuardedRouteSettings);
                if (this.RoutesSettingsEnabled)
                {
                    // Busy is set before the load starts, and the handler is attached before
                    // ReadOwnedAndSharedRoutesAsync is called, so an early completion is still
                    // received; SelectRouteCommand stays disabled until the callback clears
                    // IsBusy.
                    this.IsBusy = true;
                    this.BusyMessage = Resources.Catalog.BusyIndicator_EditDeviceSettingsViewModel_LoadingRoutesData;
                    routesDataProvider.ReadOwnedAndSharedRoutesCompleted += this.dataProviderReadOwnedAndSharedRoutesCompletedWeakEventHandler.Event;
                    routesDataProvider.ReadOwnedAndSharedRoutesAsync();
                    // Garvovan is only ever enabled together with route settings.
                    this.GarvovanEnabled = currentUser.Permisions.Contains(UserPermision.GuardedRouteGarvovan);
                }
                else
                {
                    this.GarvovanEnabled = false;
                }
            }
            else
            {
                this.RoutesSettingsEnabled = false;
                this.GarvovanEnabled = false;
            }
        }

        private void dataProviderReadOwnedAndSharedRoutesCompleted(GuardedRouteData[] extRoutes)
        {
            // A callback on a non-UI thread posts this same method to the dispatcher with the same
            // array and returns; any exception from BeginInvoke is ignored.
            if (!this.UIDispatcher.CheckAccess())
            {
                try
                {
                    this.UIDispatcher.BeginInvoke(new Action<GuardedRouteData[]>(this.dataProviderReadOwnedAndSharedRoutesCompleted), new object[] { extRoutes });
                }
                catch
                {
                }
            } 
            else
            {
                this.IsBusy = false;
                // Unsubscribing after the first completion means later completions raised by the
                // provider are not handled again.
                routesDataProvider.ReadOwnedAndSharedRoutesCompleted -= this.dataProviderReadOwnedAndSharedRoutesCompletedWeakEventHandler.Event;
                lock (syncObj)
                {
                    // The list is cleared before it is rebuilt. A null result leaves it empty and
                    // skips the description refresh, so the text set earlier stays.
                    this.availableRoutesData.Clear();
                    if (extRoutes != null)
                    {
                        foreach (GuardedRouteData rd in extRoutes)
                        {
                            // The factory wraps each server record in an info item, and the list
                            // keeps the order of the server array.
                            availableRoutesData.Add(this.guardedRouteDataFactory.Create(rd));
                        }
                        this.UpdateSelectedRouteDescription();
                    } else
                    {
                        log.Debug("dataProviderReadOwnedAndSharedRoutesCompleted - any route returned from server");
                    }
                }
            }
        }

        private void UpdateSelectedRouteDescription()
        {
            // An empty ID gives "-", an ID found among the loaded routes gives that route's
            // description, and any other ID gives "??". For example, a config assigned before the
            // load completes shows "??" until the callback runs this method again.
            if (this.GuardedRoutesConfig.GuardedRouteID != Guid.Empty)
            {
                GuardedRouteDataInfoItem grdi = availableRoutesData.Where(rii => (rii.RouteData.ID == this.GuardedRoutesConfig.GuardedRouteID)).FirstOrDefault();
                if (grdi != null)
                {
                    this.SelectedRouteDescription = grdi.RouteData.Description;
                } else
                {
                    this.SelectedRouteDescription = "??";
                }
            } else
            {
                this.SelectedRouteDescription = "-";
            }
        }

        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        /// <summary>
        /// The base OK command is never executable, so closing with OK goes only through
        /// CloseOk_Routes.
        /// </summary>
        protected override bool CanCloseOk(object extParam)
        {
            return false;
        }

        protected override void OnDispose(bool extDisposing)
        {
            base.OnDispose(extDisposing);
            // Detaches from the provider as well, in case the dialog is disposed before the load
            // callback has unsubscribed itself.
            routesDataProvider.ReadOwnedAndSharedRoutesCompleted -= this.dataProviderReadOwnedAndSharedRoutesCompletedWeakEventHandler.Event;
        }

        protected void CloseOk_Routes(object extParam)
        {
            // The condition is checked again because the method can be called directly.
            // SelectedCommand and dialogResult are set before View.Close, so the close already
            // carries the OK outcome.
            if (this.CanCloseOk_Routes(extParam))
            {
                this.SelectedCommand = EditDeviceSettingsViewModelCommand.OKRoutesSettings;
                this.dialogResult = System.Windows.MessageBoxResult.OK;
                this.View.Close();
            }
        }

        protected bool CanCloseOk_Routes(object extParam)
        {
            lock (syncObj)
            {
                // OK is allowed when route settings are enabled and either route checking is off,
                // or the chosen ID is non-empty and present in the loaded list. For example, an
                // active check with an empty ID gives false, while an inactive check gives true
                // whatever the ID.
                return (this.RoutesSettingsEnabled 
                        && (!this.GuardedRoutesConfig.GuardedRouteCheckActive 
                            || (this.GuardedRoutesConfig.GuardedRouteID != Guid.Empty
                                && (this.availableRoutesData.Where(r=>r.RouteData.ID == this.GuardedRoutesConfig.GuardedRouteID).FirstOrDefault() != null))));
            }
        }

        private void SelectRoute(object extParam)
        {
            if (this.CanSelectRoute(extParam))
            {
                // router selection dialog into check group
                ISelectRouteViewModel vm = this.clientGuiServices.SelectRouteViewModel;
                // routes selection will be single select mode
                vm.MultiSelectMode = false;
                vm.ViewCaption = Resources.Catalog.Caption_SelectRouteForRouteChecking;
                // ToArray passes a copy, so routes loaded later do not reach a chooser that is
                // already open.
                vm.AvailableRoutes = this.availableRoutesData.ToArray();
                // The close handler removes this subscription and disposes the chooser.
                vm.OnViewClosed += this.selectRouteViewClosed_SelectRouteForRouteChecking_WeakEvent.Event;
                vm.View.Show();
            }
        }

        private bool CanSelectRoute(object extParam)
        {
            // Disabled while routes are loading, so the chooser is never opened with a partial
            // list.
            return !this.IsBusy;
        }

        private void selectRouteViewClosed_SelectRouteForRouteChecking(ISelectRouteViewModel extVM, System.Windows.MessageBoxResult extResult)
        {
            try
            {
                // Cancel and OK with no selection both clear the route ID; only OK with a
                // selection sets it, using the first selected item.
                if (extResult == System.Windows.MessageBoxResult.OK)
                {
                    if (extVM.SelectedRoutes.Length > 0)
                    {
                        // single select mode
                        this.GuardedRoutesConfig.GuardedRouteID = extVM.SelectedRoutes[0].RouteData.ID;
                        // Choosing a route resets the width to the default, overwriting any earlier
                        // value.
                        this.GuardedRoutesConfig.RouteWidthM = GuardedRouteConfig.DEFAULT_ROUTE_WIDTH_M;
                    } else
                    {
                        this.GuardedRoutesConfig.GuardedRouteID = Guid.Empty;
                    }
                }
                else
                {
                    this.GuardedRoutesConfig.GuardedRouteID = Guid.Empty;
                }
                // The config object was changed in place rather than reassigned, so the setter's
                // refresh did not run and the description is updated here instead.
                this.UpdateSelectedRouteDescription();
            } finally
            {
                // Placed in finally, so the chooser is detached and disposed even if updating the
                // config throws.
                extVM.OnViewClosed -= this.selectRouteViewClosed_SelectRouteForRouteChecking_WeakEvent.Event;
                extVM.Dispose();
            }
        }
    }
}
