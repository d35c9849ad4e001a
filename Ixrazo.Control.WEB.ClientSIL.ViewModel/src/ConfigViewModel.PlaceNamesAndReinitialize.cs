/*
 * This part of ConfigViewModel opens the guarded-route-from-archive view, hands out lazily created
 * relay commands for export and for editing custom place names, holds download progress state, and
 * keeps the list selection and map selection of place name circles in step. Reinitialize clears
 * the per-user lists and starts an asynchronous load for each feature the current user has
 * permission for, then resets the tab and refreshes every binding. CustomPlaceNameDefinitionTools
 * creates new unsaved circles. CustomPlaceNameDefinitionViewModelContainer is a MapCircle that
 * compares its edits against a stored CustomPlaceNameDefinition through IsDirty, committing them
 * with ApplyChanges and discarding them with RevertChanges.
 */
using System;
using System.Windows.Threading;
using System.ServiceModel;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using DanielVaughan.Logging;
using System.Windows;
using System.ComponentModel;
using System.Windows.Data;
using System.Collections.ObjectModel;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using System.Linq;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using global::Ixrazo.Control.Interface.MILAVIK;
using System.Windows.Browser;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ConfigViewModel : ViewModelBase, IConfigViewModel
    {
        #region Create Guarded Route

        /// <summary>
        /// Gets the view model from clientGuiServices and sets the caption, device and time range
        /// before calling Show, so the view opens with these values already in place. The close
        /// handler is attached through the weak-event wrapper's delegate.
        /// </summary>
        public void CreateGuardedRouteFromArchiveData(Guid extDeviceID, DateTime extBeginTime, DateTime extEndTime)
        {
            IGuardedRouteFromArchiveDataViewModel createGuardedRouteViewModel = clientGuiServices.GuardedRouteFromArchiveDataViewModel;
            createGuardedRouteViewModel.ViewCaption = Resources.Catalog.Caption_CreateGuardedRouteFromArchiveData;
            createGuardedRouteViewModel.DeviceID = extDeviceID;
            createGuardedRouteViewModel.BeginTime = extBeginTime;
            createGuardedRouteViewModel.EndTime = extEndTime;
            createGuardedRouteViewModel.OnViewClosed += guardedRouteFromArchiveDataViewViewClosedWeakEvent.Event;
            createGuardedRouteViewModel.View.Show();
        }

        #endregion

        #region ExportDevicesPerUserAndSubordinatedUsers

        /// <summary>
        /// The command is created on first access inside the syncObj lock, so every caller gets the
        /// same instance. Its CanExecute delegate decides when the command is available.
        /// </summary>
        public RelayCommand ExportDevicesPerUserAndSubordinatedUsersCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_exportDevicesPerUserAndSubordinatedUsers == null)
                        _exportDevicesPerUserAndSubordinatedUsers = new RelayCommand(ExportDevicesPerUserAndSubordinatedUsers, CanExportDevicesPerUserAndSubordinatedUsers);
                    return _exportDevicesPerUserAndSubordinatedUsers;
                }
            }
        }

        #endregion

        #region LongTermData Download

        /// <summary>
        /// Reads and writes happen under syncObj. PropertyChanged is raised only when the value
        /// actually changes, so assigning the same value again sends no notification. Only this
        /// class can set the value.
        /// </summary>
        public bool DownloadingDataInProgress
        {
            get
            {
                lock (syncObj)
                {
                    return _downloadingDataInProgress;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    if (value != _downloadingDataInProgress)
                    {
                        _downloadingDataInProgress = value;
                        CallPropertyChanged(nameof(DownloadingDataInProgress));
                    }
                }
            }
        }

        /// <summary>
        /// The setter accepts any int and does not clamp it to a percentage range. It notifies only
        /// on change, for example 40 to 41 but not 41 to 41.
        /// </summary>
        public int DownloadingDataProgressPercentage
        {
            get
            {
                lock (syncObj)
                {
                    return _downloadingDataProgressPercentage;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    if (value != _downloadingDataProgressPercentage)
                    {
                        _downloadingDataProgressPercentage = value;
                        CallPropertyChanged(nameof(DownloadingDataProgressPercentage));
                    }
                }
            }
        }

        /// <summary>
        /// String != compares by value, so assigning an equal message, or null when the field is
        /// already null, raises no notification.
        /// </summary>
        public virtual string DownloadProgressMessage
        {
            get
            {
                lock (syncObj)
                {
                    return _downloadProgressMessage;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    if (value != _downloadProgressMessage)
                    {
                        _downloadProgressMessage = value;
                        CallPropertyChanged(nameof(DownloadProgressMessage));
                    }
                }
            }
        }

        #endregion

        #region Custom place name editor support properties

        /// <summary>
        /// The SelectedCustomPlaceNameCircle setter assigns this to centre the map on the newly
        /// selected circle. Unlike the download properties, it does not take the syncObj lock.
        /// </summary>
        public virtual Microsoft.Maps.MapControl.Location SpatialMapCenter
        {
            get
            {
                return _spatialMapCenter;
            }
            set
            {
                if (value != _spatialMapCenter)
                {
                    _spatialMapCenter = value;
                    CallPropertyChanged(nameof(SpatialMapCenter));
                }
            }
        }

        /// <summary>
        /// Mirrors CustomPlaceNamesEditorEnabled on every read and raises no change notification of
        /// its own. CallAllPropertiesChanged in Reinitialize is what refreshes bindings to it.
        /// </summary>
        public virtual bool SpatialEditorEnabled
        {
            get
            {
                return CustomPlaceNamesEditorEnabled;
            }
        }

        public virtual bool SpatialEditorBusy
        {
            get
            {
                return _spatialEditorBusy;
            }
            protected set
            {
                if (value != _spatialEditorBusy)
                {
                    _spatialEditorBusy = value;
                    CallPropertyChanged(nameof(SpatialEditorBusy));
                }
            }
        }

        /// <summary>
        /// Recomputed from the current server user on every read. It is false when no user is
        /// logged in (null) or when the user lacks the SpatialPositionsDefinition permission.
        /// </summary>
        public virtual bool CustomPlaceNamesEditorEnabled
        {
            get
            {
                WebUser currentServerUser = clientServices.Server.CurrentUser;
                return currentServerUser != null && currentServerUser.Permisions.Contains(UserPermision.SpatialPositionsDefinition);
            }
        }

        #region Add New CustomPlaceNameDefinition

        /// <summary>
        /// Same lazy, locked creation as the other commands, so one instance is shared by all
        /// callers.
        /// </summary>
        public RelayCommand AddNewCustomPlaceNameDefinitionCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_addNewCustomPlaceNameDefinitionCommand == null)
                        _addNewCustomPlaceNameDefinitionCommand = new RelayCommand(AddNewCustomPlaceNameDefinition, CanAddNewCustomPlaceNameDefinition);
                    return _addNewCustomPlaceNameDefinitionCommand;
                }
            }
        }

        #endregion

        #region Delete CustomPlaceNameDefinition

        /// <summary>
        /// Created once under syncObj. CanDeleteCustomPlaceNameDefinition controls whether it is
        /// enabled.
        /// </summary>
        public RelayCommand DeleteCustomPlaceNameDefinitionCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_deleteCustomPlaceNameDefinitionCommand == null)
                        _deleteCustomPlaceNameDefinitionCommand = new RelayCommand(DeleteCustomPlaceNameDefinition, CanDeleteCustomPlaceNameDefinition);
                    return _deleteCustomPlaceNameDefinitionCommand;
                }
            }
        }

        #endregion

        #region Save CustomPlaceNameDefinition Changes

        /// <summary>
        /// Created once under syncObj. CanSaveChangesCustomPlaceNameDefinition controls whether it
        /// is enabled.
        /// </summary>
        public RelayCommand SaveChangesCustomPlaceNameDefinitionCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_saveChangesCustomPlaceNameDefinitionCommand == null)
                        _saveChangesCustomPlaceNameDefinitionCommand = new RelayCommand(SaveChangesCustomPlaceNameDefinition, CanSaveChangesCustomPlaceNameDefinition);
                    return _saveChangesCustomPlaceNameDefinitionCommand;
                }
            }
        }

        #endregion

        #region Cancel CustomPlaceNameDefinition Changes

        /// <summary>
        /// Created once under syncObj. CanCancelChangesCustomPlaceNameDefinition controls whether
        /// it is enabled.
        /// </summary>
        public RelayCommand CancelChangesCustomPlaceNameDefinitionCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_cancelChangesCustomPlaceNameDefinitionCommand == null)
                        _cancelChangesCustomPlaceNameDefinitionCommand = new RelayCommand(CancelChangesCustomPlaceNameDefinition, CanCancelChangesCustomPlaceNameDefinition);
                    return _cancelChangesCustomPlaceNameDefinitionCommand;
                }
            }
        }

        /// <summary>
        /// This is the selection made on the map. A non-null value is passed on to
        /// SelectedCustomPlaceNameCircle. The field is set before that call, so when that setter
        /// writes back here the values are equal and the loop stops. Trace: the map picks A, the
        /// field becomes A, the list selection becomes A and the map centres on A. A null from the
        /// map does not clear the list selection.
        /// </summary>
        public virtual CustomPlaceNameDefinitionViewModelContainer SpatialMapSelectedCustomPlaceNameCircle
        {
            get
            {
                return _spatialMapSelectedCustomPlaceNameCircle;
            }
            set
            {
                if (value != _spatialMapSelectedCustomPlaceNameCircle)
                {
                    _spatialMapSelectedCustomPlaceNameCircle = value;
                    if (value != null && value != _selectedCustomPlaceNameCircle)
                        SelectedCustomPlaceNameCircle = value;
                    CallPropertyChanged(nameof(SpatialMapSelectedCustomPlaceNameCircle));
                }
            }
        }

        /// <summary>
        /// This is the list-side selection. When it moves away from a dirty circle, the user is
        /// asked whether to save it, but the selection changes at once without waiting for the
        /// answer. Setting null only clears the field and leaves the map selection and centre
        /// untouched.
        /// </summary>
        public virtual CustomPlaceNameDefinitionViewModelContainer SelectedCustomPlaceNameCircle
        {
            get
            {
                return _selectedCustomPlaceNameCircle;
            }
            set
            {
                if (value != _selectedCustomPlaceNameCircle)
                {
                    if (value != null)
                    {
                        if (_selectedCustomPlaceNameCircle != null && _selectedCustomPlaceNameCircle.IsDirty)
                        {
                            // The question is answered asynchronously, after
                            // _selectedCustomPlaceNameCircle already points at the new circle.
                            // Keeping the old instance here lets
                            // SaveChangedCustomPlaceNameDefinitionQuestionFinished act on the
                            // circle the question was about.
                            _saveChangedCustomPlaceNameDefinitionQuestionInstance = _selectedCustomPlaceNameCircle;
                            clientGuiServices.MessageBoxPopUpQuestion(string.Format(Resources.Catalog.Msg_CustomPlaceNameDefinitionChangedSaveChangesQuestion, _selectedCustomPlaceNameCircle.CircleDescription), MessageBoxResult.Yes, SaveChangedCustomPlaceNameDefinitionQuestionFinished);
                        }
                        _selectedCustomPlaceNameCircle = value;
                        // Keeps the map selection in step. The map setter sees the value as
                        // unchanged relative to the list selection and does not forward it again.
                        SpatialMapSelectedCustomPlaceNameCircle = value;
                        // The circle stores its centre as LatitudeMS/LongitudeMS.
                        // conversion.MsToStDecimal turns each one into the value the map Location
                        // expects.
                        SpatialMapCenter = new Microsoft.Maps.MapControl.Location(conversion.MsToStDecimal(value.Center.LatitudeMS), conversion.MsToStDecimal(value.Center.LongitudeMS));
                    }
                    else
                        _selectedCustomPlaceNameCircle = value;
                    CallPropertyChanged(nameof(SelectedCustomPlaceNameCircle));
                }
            }
        }

        /// <summary>
        /// Created on first access under syncObj, so it is never null for callers. The paged view
        /// below wraps this same instance.
        /// </summary>
        public virtual ObservableCollection<MapCircle> SpatialMapCustomPlaceNameCircles
        {
            get
            {
                lock (syncObj)
                {
                    if (_spatialMapCustomPlaceNameCircles == null)
                        _spatialMapCustomPlaceNameCircles = new ObservableCollection<MapCircle>();
                    return _spatialMapCustomPlaceNameCircles;
                }
            }
        }

        /// <summary>
        /// Wraps the observable collection, so circles that are added or removed show up in the
        /// view, sorted ascending by CircleDescription. The sort is added only once, when the view
        /// is first created.
        /// </summary>
        public PagedCollectionView SpatialMapCustomPlaceNameCirclesView
        {
            get
            {
                if (_spatialMapCustomPlaceNameCirclesView == null)
                {
                    _spatialMapCustomPlaceNameCirclesView = new PagedCollectionView(SpatialMapCustomPlaceNameCircles);
                    _spatialMapCustomPlaceNameCirclesView.SortDescriptions.Add(new SortDescription(nameof(MapCircle.CircleDescription), ListSortDirection.Ascending));
                }
                return _spatialMapCustomPlaceNameCirclesView;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Runs the same way for every user. The six lists are cleared before any permission check,
        /// so a user without a permission ends up with that list empty. With a null user nothing is
        /// loaded, and only the clearing and the tab reset happen.
        /// </summary>
        public void Reinitialize()
        {
            WebUser currentServerUser = clientServices.Server.CurrentUser;
            SubordinateUsersInfo.Clear();
            SubordinateDriversInfo.Clear();
            ReportedAppointments.Clear();
            AutoExportsSettingsList.Clear();
            AutoExportedFilesForDownload.Clear();
            RoutesList.Clear();
            if (currentServerUser != null)
            {
                if(currentServerUser.Permisions.Contains(UserPermision.ReportAppointments))
                {
                    log.DebugFormat("user: {0}, {1} does have reported appointments enabled => data load started", currentServerUser.ID, currentServerUser.Name);
                    // Detaching before attaching keeps exactly one subscription even when
                    // Reinitialize runs many times. Removing a handler that is not attached does
                    // nothing.
                    clientServices.Server.GetAllReportedAppointmentsForCurrentUserCompleted -= serverGetUserReportedAppointmentsCompletedWeakEventHandler.EventHandler;
                    clientServices.Server.GetAllReportedAppointmentsForCurrentUserCompleted += serverGetUserReportedAppointmentsCompletedWeakEventHandler.EventHandler;
                    // The busy flag is raised before the asynchronous call, so the UI shows the
                    // load as in progress from the moment it starts.
                    ReportedAppointmensInProgress = true;
                    clientServices.Server.GetAllReportedAppointmentsForCurrentUserAsync();
                }
                else
                {
                    log.DebugFormat("user: {0}, {1} doesn`t have reported appointments enabled => no data load started", currentServerUser.ID, currentServerUser.Name);
                }
                // Automatic export starts two independent server calls, settings and exported
                // files, each with its own handler and busy flag.
                if(currentServerUser.Permisions.Contains(UserPermision.AutomaticExport))
                {
                    log.DebugFormat("user: {0}, {1} does have automatic export enabled => data load started", currentServerUser.ID, currentServerUser.Name);
                    clientServices.Server.ReadAllAutomaticExportItemsCompleted -= serverReadAllAutomaticExportItemsCompletedWeakEventHandler.EventHandler;
                    clientServices.Server.ReadAllAutomaticExportItemsCompleted += serverReadAllAutomaticExportItemsCompletedWeakEventHandler.EventHandler;
                    AutoExportSettingInProgress = true;
                    clientServices.Server.ReadAllAutomaticExportItemsAsync();
                    clientServices.Server.GetAutomaticallyExportedFilesInfoCompleted -= serverGetAutomaticallyExportedFilesInfoCompletedWeakEventHandler.EventHandler;
                    clientServices.Server.GetAutomaticallyExportedFilesInfoCompleted += serverGetAutomaticallyExportedFilesInfoCompletedWeakEventHandler.EventHandler;
                    AutoExportDownloadsBusy = true;
                    clientServices.Server.GetAutomaticallyExportedFilesInfoAsync();
                }
                else
                {
                    log.DebugFormat("user: {0}, {1} doesn`t have automatic export enabled => no data load started", currentServerUser.ID, currentServerUser.Name);
                }
                // Routes come from routesDataProvider rather than the server proxy, but the same
                // detach/attach, busy flag and asynchronous start pattern is used.
                if (currentServerUser.Permisions.Contains(UserPermision.GuardedRoutes))
                {
                    log.DebugFormat("user: {0}, {1} does have routes enabled => data load started", currentServerUser.ID, currentServerUser.Name);
                    routesDataProvider.ReadOwnedAndSharedRoutesCompleted -= dataProviderReadOwnedAndSharedRoutesCompletedWeakEventHandler.Event;
                    routesDataProvider.ReadOwnedAndSharedRoutesCompleted += dataProviderReadOwnedAndSharedRoutesCompletedWeakEventHandler.Event;
                    RoutesEditorBusy = true;
                    routesDataProvider.ReadOwnedAndSharedRoutesAsync();
                }
                else
                {
                    log.DebugFormat("user: {0}, {1} doesn`t have routes enabled => no data load started", currentServerUser.ID, currentServerUser.Name);
                }
            }
            // Assigning null first means the next assignment is a change from null, even when
            // CommonTab was already selected.
            SelectedTabItem = null;
            SelectedTabItem = View.CommonTab;
            // Computed properties such as CustomPlaceNamesEditorEnabled depend on the new user and
            // have no notification of their own, so all bindings are refreshed here.
            CallAllPropertiesChanged();
        }
    }

    /// <summary>
    /// Factory for new place name circles. It holds the dispatcher that every created container is
    /// given.
    /// </summary>
    public class CustomPlaceNameDefinitionTools : ICustomPlaceNameDefinitionTools
    {
        private IUIDispatcher uiDispatcher;

        public CustomPlaceNameDefinitionTools(IUIDispatcher extUIDispatcher)
        {
            // Rejecting null here means CreateNew never passes a null dispatcher into the
            // container.
            if (extUIDispatcher == null)
                throw new ArgumentNullException(nameof(extUIDispatcher));
            uiDispatcher = extUIDispatcher;
        }

        public CustomPlaceNameDefinitionViewModelContainer CreateNew()
        {
            // A new circle has ID Guid.Empty, a 5000 m radius and the default description, and has
            // no PlaceNameDefinition yet. IsDirty therefore stays true until ApplyChanges is
            // called, and RevertChanges on it resets to these same defaults.
            return new CustomPlaceNameDefinitionViewModelContainer(uiDispatcher, Guid.Empty) { RadiusM = 5000, CircleDescription = Resources.Catalog.NewCustomPlaceNameDefinitionDescription};
        }
    }

    /// <summary>
    /// _placeNameDefinition holds the last applied or loaded state. While it is null, the circle
    /// counts as never saved.
    /// </summary>
    public class CustomPlaceNameDefinitionViewModelContainer : MapCircle
    {
        private CustomPlaceNameDefinition _placeNameDefinition;

        public CustomPlaceNameDefinitionViewModelContainer(IUIDispatcher extUIDispatcher, Guid extID) : base(extUIDispatcher, extID)
        {
            // A freshly built container counts as unsaved until ApplyChanges runs or a
            // PlaceNameDefinition is assigned. Assigning a definition reverts to it and clears the
            // flag.
            IsDirty = true;
        }

        /// <summary>
        /// Copies the current ID, centre, description and radius into the stored definition and
        /// then clears IsDirty. The user ID is set only when the definition is first created, so
        /// later calls keep the original owner whatever extCurrentUserID is passed. Nothing is sent
        /// to a server here.
        /// </summary>
        public virtual void ApplyChanges(Guid extCurrentUserID)
        {
            if (_placeNameDefinition == null)
            {
                _placeNameDefinition = new CustomPlaceNameDefinition();
                _placeNameDefinition.UserID = extCurrentUserID;
            }
            _placeNameDefinition.ID = ID;
            _placeNameDefinition.LatitudeMs = Center.LatitudeMS;
            _placeNameDefinition.LongitudeMs = Center.LongitudeMS;
            _placeNameDefinition.PlaceName = CircleDescription;
            _placeNameDefinition.RadiusM = RadiusM;
            IsDirty = false;
        }

        /// <summary>
        /// Setting the properties below goes through the overrides, which set IsDirty to true.
        /// Clearing IsDirty must therefore come last. The definition stores only latitude and
        /// longitude, so the height is filled with DEFAULT_WGS84_HEIGHT_M.
        /// </summary>
        public virtual void RevertChanges()
        {
            if (_placeNameDefinition != null)
            {
                ID = _placeNameDefinition.ID;
                Center = new MapImmutableLocation(_placeNameDefinition.LatitudeMs, _placeNameDefinition.LongitudeMs, MapDeviceBLconst.DEFAULT_WGS84_HEIGHT_M);
                RadiusM = _placeNameDefinition.RadiusM;
                CircleDescription = _placeNameDefinition.PlaceName;
            }
            else
            {
                // With no stored definition, the ID, radius and description return to the
                // CreateNew defaults, while Center is left as it is.
                ID = Guid.Empty;
                RadiusM = 5000;
                CircleDescription = Resources.Catalog.NewCustomPlaceNameDefinitionDescription;
            }
            IsDirty = false;
        }

        /// <summary>
        /// The setter replaces the stored definition and immediately calls RevertChanges, so the
        /// circle takes on its values and IsDirty becomes false. Assigning null resets the circle
        /// to the new-circle defaults.
        /// </summary>
        public virtual CustomPlaceNameDefinition PlaceNameDefinition
        {
            get
            {
                return _placeNameDefinition;
            }
            set
            {
                _placeNameDefinition = value;
                RevertChanges();
            }
        }

        private bool _isDirty;
        public virtual bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            // Only this class changes the flag. The property overrides set it, and ApplyChanges
            // and RevertChanges clear it.
            private set
            {
                if (value != _isDirty)
                {
                    _isDirty = value;
                    CallPropertyChanged(nameof(IsDirty));
                }
            }
        }

        public override string CircleDescription
        {
            get
            {
                return base.CircleDescription;
            }
            set
            {
                // Marks the circle dirty only on a real change. Assigning an equal description
                // leaves IsDirty as it is.
                if (value != base.CircleDescription)
                {
                    IsDirty = true;
                    base.CircleDescription = value;
                }
            }
        }

        public override MapImmutableLocation Center
        {
            get
            {
                return base.Center;
            }
            set
            {
                // Same rule as the description: a new centre sets IsDirty, and the base setter
                // then stores the value.
                if (value != base.Center)
                {
                    IsDirty = true;
                    base.Center = value;
                }
            }
        }

        public override int RadiusM
        {
            get
            {
                return base.RadiusM;
            }
            set
            {
                // A different radius, for example 5000 to 6000, sets IsDirty before the base value
                // is updated. Assigning 5000 again changes nothing.
                if (value != base.RadiusM)
                {
                    IsDirty = true;
                    base.RadiusM = value;
                }
            }
        }
    }
}
