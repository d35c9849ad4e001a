/*
 * Holds the state of the device settings dialog: the device ID, the guarded-route configuration
 * being edited, the busy indicator values, the selected route's display text and the permission
 * flags. Most setters compare against the current value and raise PropertyChanged only on a
 * change. Assigning GuardedRoutesConfig applies the Garvovan permission and refreshes
 * SelectedRouteDescription from the route list loaded by the other part of the class. The two
 * route commands are created lazily under syncObj and are wired to CloseOk_Routes and SelectRoute.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
using System;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using DanielVaughan.Logging;

    public partial class EditDeviceSettingsViewModel
    {
        private Guid _deviceID;

        /// <summary>
        /// Never seen as null through the property: the getter creates a default config on the
        /// first read, and the setter replaces null with a new default config.
        /// </summary>
        private GuardedRouteConfig _guardedRoutesConfig;
        private EditDeviceSettingsViewModelCommand _selectedCommand;

        private bool _isBusy;
        private string _busyMessage;

        private string _selectedRouteDescription;

        private bool _routesSettingsEnabled;
        private RelayCommand _closeOk_Routes_Command;

        private RelayCommand _selectRouteCommand;

        private bool _garvovanEnabled;

        public virtual Guid DeviceID
        {
            get
            {
                return this._deviceID;
            }

            set
            {
                if (value != this._deviceID)
                {
                    this._deviceID = value;
                    this.CallPropertyChanged("DeviceID");
                }
            }
        }

        public virtual GuardedRouteConfig GuardedRoutesConfig
        {
            get
            {
                if (this._guardedRoutesConfig == null)
                {
                    _guardedRoutesConfig = new GuardedRouteConfig();
                }

                return this._guardedRoutesConfig;
            }

            set
            {
                // Reference comparison, so assigning the same instance skips the Garvovan reset
                // and the description refresh.
                if (value != this._guardedRoutesConfig)
                {
                    // Because null is replaced, later code such as UpdateSelectedRouteDescription
                    // and CanCloseOk_Routes can dereference GuardedRoutesConfig without checks.
                    if (value != null)
                    {
                        this._guardedRoutesConfig = value;
                    }
                    else
                    {
                        this._guardedRoutesConfig = new GuardedRouteConfig();
                    }

                    // Forces Garvovan off on the incoming object itself when the user lacks the
                    // permission, which mutates the caller's instance.
                    if (!this.GarvovanEnabled)
                    {
                        this._guardedRoutesConfig.Garvovan = false;
                    }

                    // This runs before the notification, so bindings that refresh on
                    // GuardedRoutesConfig already see the matching description; a config with an
                    // empty GuardedRouteID shows "-".
                    this.UpdateSelectedRouteDescription();
                    this.CallPropertyChanged("GuardedRoutesConfig");
                }
            }
        }

        public virtual EditDeviceSettingsViewModelCommand SelectedCommand
        {
            get
            {
                return this._selectedCommand;
            }

            // There is no equality check, so assigning the same command again still raises
            // PropertyChanged.
            private set
            {
                this._selectedCommand = value;
                this.CallPropertyChanged("SelectedCommand");
            }
        }

        public virtual bool IsBusy
        {
            get
            {
                // Busy state, the busy message and the route description are read and written
                // under syncObj, because route loading finishes through a provider callback;
                // CallPropertyChanged runs while the lock is held.
                lock (this.syncObj)
                {
                    return this._isBusy;
                }
            }

            private set
            {
                lock (this.syncObj)
                {
                    if (value != this._isBusy)
                    {
                        this._isBusy = value;
                        this.CallPropertyChanged("IsBusy");
                    }
                }
            }
        }

        public virtual string BusyMessage
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._busyMessage;
                }
            }

            private set
            {
                lock (this.syncObj)
                {
                    if (value != this._busyMessage)
                    {
                        this._busyMessage = value;
                        this.CallPropertyChanged("BusyMessage");
                    }
                }
            }
        }

        public virtual string SelectedRouteDescription
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._selectedRouteDescription;
                }
            }

            set
            {
                lock (this.syncObj)
                {
                    if (value != this._selectedRouteDescription)
                    {
                        this._selectedRouteDescription = value;
                        this.CallPropertyChanged("SelectedRouteDescription");
                    }
                }
            }
        }

        /// <summary>
        /// Set in the constructor from the GuardedRouteSettings permission; while it is false,
        /// CanCloseOk_Routes returns false.
        /// </summary>
        public virtual bool RoutesSettingsEnabled
        {
            get
            {
                return this._routesSettingsEnabled;
            }

            private set
            {
                if (value != this._routesSettingsEnabled)
                {
                    this._routesSettingsEnabled = value;
                    this.CallPropertyChanged("RoutesSettingsEnabled");
                }
            }
        }

        public RelayCommand CloseOk_Routes_Command
        {
            get
            {
                lock (this.syncObj)
                {
                    // The command is created at most once under syncObj, so two concurrent first
                    // reads cannot build two instances, and every binding gets the same command.
                    if (this._closeOk_Routes_Command == null)
                    {
                        this._closeOk_Routes_Command = new RelayCommand(this.CloseOk_Routes, this.CanCloseOk_Routes);
                    }

                    return this._closeOk_Routes_Command;
                }
            }
        }

        public RelayCommand SelectRouteCommand
        {
            get
            {
                lock (this.syncObj)
                {
                    if (this._selectRouteCommand == null)
                    {
                        // CanSelectRoute reads IsBusy, so this command stays disabled until the
                        // route load callback clears the busy flag.
                        this._selectRouteCommand = new RelayCommand(this.SelectRoute, this.CanSelectRoute);
                    }

                    return this._selectRouteCommand;
                }
            }
        }

        /// <summary>
        /// Read by the GuardedRoutesConfig setter; while it is false, every config assigned through
        /// the setter has Garvovan cleared.
        /// </summary>
        public virtual bool GarvovanEnabled
        {
            get
            {
                return this._garvovanEnabled;
            }

            private set
            {
                if (value != this._garvovanEnabled)
                {
                    this._garvovanEnabled = value;
                    this.CallPropertyChanged("GarvovanEnabled");
                }
            }
        }

        #region Реализация интерфейса IDialogViewModel<IEditDeviceSettingsView, IEditDeviceSettingsViewModel>
        /// <summary>
        /// Explicit interface members that hand back the base dialog's commands and close event
        /// under the settings dialog interface.
        /// </summary>
        RelayCommand IDialogViewModel<IEditDeviceSettingsView, IEditDeviceSettingsViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<IEditDeviceSettingsView, IEditDeviceSettingsViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        event Action<IEditDeviceSettingsViewModel, System.Windows.MessageBoxResult> IDialogViewModel<IEditDeviceSettingsView, IEditDeviceSettingsViewModel>.OnViewClosed
        {
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }
        #endregion

    }
}
