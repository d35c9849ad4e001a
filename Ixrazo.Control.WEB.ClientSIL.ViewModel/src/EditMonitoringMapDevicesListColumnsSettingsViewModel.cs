/*
 * Backs a dialog that edits the column settings of the devices list on the monitoring map. It
 * holds one settings object in GuiSettings and allows OK only while that object is set. Cancel is
 * always allowed. The commands and close event are forwarded from the base class through explicit
 * interface members.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    #region

    using System;
    using System.Windows;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Utils.Silverlight;
    using Ixrazo.Utils.Silverlight.Interface;
    using DanielVaughan.Logging;

    #endregion

    /// <summary>
    /// Plain dialog view model without the validating base, so CanCloseOk below is its only gate on
    /// OK.
    /// </summary>
    public class EditMonitoringMapDevicesListColumnsSettingsViewModel : DialogViewModelBase<IEditMonitoringMapDevicesListColumnsSettingsView,
                                                                            IEditMonitoringMapDevicesListColumnsSettingsViewModel>,
                                                                        IEditMonitoringMapDevicesListColumnsSettingsViewModel
    {
        #region Constructors

        public EditMonitoringMapDevicesListColumnsSettingsViewModel(
            IEditMonitoringMapDevicesListColumnsSettingsView extView, IUIDispatcher extDispatcher, 
            IUserInactivityDetector extInactivityDetector, IUserInactivityConfigurationProvider extUserInactivityConfig, IUserInactivityTimeoutProcessor extUserInactivityTOProcessor, 
            ILog extLog)
            : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // The base constructor has already run when this check throws ArgumentNullException
            // for a null log.
            if (extLog == null)
                throw new ArgumentNullException("extLog");

            log = extLog;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Holds the settings object itself, so the dialog edits the instance it was handed.
        /// </summary>
        public virtual IMonitoringViewGUISettingsInfo GuiSettings
        {
            get
            {
                return _guiSettings;
            }

            set
            {
                // Compares references: a different instance with equal contents still counts as a
                // change, while the same instance never does.
                if (!ReferenceEquals(value, _guiSettings))
                {
                    _guiSettings = value;
                    CallPropertyChanged("GuiSettings");
                }
            }
        }

        #endregion

        #region Fields

        private IMonitoringViewGUISettingsInfo _guiSettings;

        private ILog log;

        #endregion

        #region Methods

        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        /// <summary>
        /// Unlike the SMS dialog, this override does not consult base.CanCloseOk; OK depends only
        /// on GuiSettings being non-null.
        /// </summary>
        protected override bool CanCloseOk(object extParam)
        {
            if (GuiSettings == null)
                return false;

            return true;
        }

        #endregion

        #region IEditMonitoringMapDevicesListColumnsSettingsViewModel Members

        /// <summary>
        /// Returns the base command instance; its availability follows CanCloseOk and
        /// CanCloseCancel through the base class.
        /// </summary>
        RelayCommand IDialogViewModel<IEditMonitoringMapDevicesListColumnsSettingsView, IEditMonitoringMapDevicesListColumnsSettingsViewModel>.
                     CloseOkCommand
        {
            get
            {
                return base.CloseOkCommand;
            }
        }

        RelayCommand IDialogViewModel<IEditMonitoringMapDevicesListColumnsSettingsView, IEditMonitoringMapDevicesListColumnsSettingsViewModel>.
                     CloseCancelCommand
        {
            get
            {
                return base.CloseCancelCommand;
            }
        }

        /// <summary>
        /// Subscriptions made through the interface go onto the base event, so adding and removing
        /// act on the same handler list.
        /// </summary>
        event Action<IEditMonitoringMapDevicesListColumnsSettingsViewModel, MessageBoxResult> IDialogViewModel<IEditMonitoringMapDevicesListColumnsSettingsView, IEditMonitoringMapDevicesListColumnsSettingsViewModel>.
            OnViewClosed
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
