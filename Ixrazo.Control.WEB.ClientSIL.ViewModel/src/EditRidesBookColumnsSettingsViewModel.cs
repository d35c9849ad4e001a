/*
 * Backs a dialog that edits rides-book column settings. It holds a GuiSettings object that the
 * caller supplies, the column headers given at construction, and three Visibility values for the
 * rides, days and months sections. OK stays disabled until GuiSettings has been assigned, and
 * Cancel is always allowed. Properties raise PropertyChanged only when the value changes, and the
 * explicit interface members forward to the base class's commands and close event.
 */
using System;
using DanielVaughan.Logging;
using System.Windows;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class EditRidesBookColumnsSettingsViewModel : DialogViewModelBase<IEditRidesBookColumnsSettingsView, IEditRidesBookColumnsSettingsViewModel>, IEditRidesBookColumnsSettingsViewModel
    {
        private ILog log;

        /// <summary>
        /// Null until a caller assigns it, which keeps CanCloseOk returning false.
        /// </summary>
        private IRidesBookViewGUISettingsInfo _guiSettings;
        private IRidesBookColumnHeaders _columnHeaders;
        /// <summary>
        /// These start as Visibility.Visible, the enum's zero value, until a caller sets them.
        /// </summary>
        private Visibility _ridesColumnsSettingsVisible;
        private Visibility _daysColumnsSettingsVisible;
        private Visibility _monthsColumnsSettingsVisible;

        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        protected override bool CanCloseOk(object extParam)
        {
            // Only the presence of a settings object is checked; its contents are not validated.
            return GuiSettings != null;
        }

        public EditRidesBookColumnsSettingsViewModel(
            IEditRidesBookColumnsSettingsView extView,
            IUIDispatcher extDispatcher,
            IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            ILog extLog,
            IRidesBookColumnHeaders extColumnHeaders
            ) :
            base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            if (extLog == null)
                throw new ArgumentNullException("extLog");

            // The headers are required and are stored through the private setter, which raises
            // PropertyChanged.
            if (extColumnHeaders == null)
                throw new ArgumentNullException("extColumnHeaders");

            log = extLog;
            ColumnHeaders = extColumnHeaders;
        }

        #region IEditRidesBookColumnsSettingsViewModel Members

        public IRidesBookViewGUISettingsInfo GuiSettings
        {
            get { return _guiSettings; }
            set
            {
                if (value != _guiSettings)
                {
                    _guiSettings = value;
                    CallPropertyChanged("GuiSettings");
                }
            }
        }

        /// <summary>
        /// The setter is private, so the headers can be set only in the constructor.
        /// </summary>
        public virtual IRidesBookColumnHeaders ColumnHeaders
        {
            get { return _columnHeaders; }
            private set
            {
                if (value != _columnHeaders)
                {
                    _columnHeaders = value;
                    CallPropertyChanged("ColumnHeaders");
                }
            }
        }

        /// <summary>
        /// These setters are public, so the code that opens the dialog chooses which settings
        /// sections are shown.
        /// </summary>
        public Visibility RidesColumnsSettingsVisible
        {
            get { return _ridesColumnsSettingsVisible; }
            set
            {
                if (value != _ridesColumnsSettingsVisible)
                {
                    _ridesColumnsSettingsVisible = value;
                    CallPropertyChanged("RidesColumnsSettingsVisible");
                }
            }
        }

        public Visibility DaysColumnsSettingsVisible
        {
            get { return _daysColumnsSettingsVisible; }
            set
            {
                if (value != _daysColumnsSettingsVisible)
                {
                    _daysColumnsSettingsVisible = value;
                    CallPropertyChanged("DaysColumnsSettingsVisible");
                }
            }
        }

        public Visibility MonthsColumnsSettingsVisible
        {
            get { return _monthsColumnsSettingsVisible; }
            set
            {
                if (value != _monthsColumnsSettingsVisible)
                {
                    _monthsColumnsSettingsVisible = value;
                    CallPropertyChanged("MonthsColumnsSettingsVisible");
                }
            }
        }

        #endregion

        #region IDialogViewModel Members

        /// <summary>
        /// These explicit interface members hand out the base class's commands and close event to
        /// callers that hold only the interface.
        /// </summary>
        RelayCommand IDialogViewModel<IEditRidesBookColumnsSettingsView, IEditRidesBookColumnsSettingsViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<IEditRidesBookColumnsSettingsView, IEditRidesBookColumnsSettingsViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        event Action<IEditRidesBookColumnsSettingsViewModel, MessageBoxResult> IDialogViewModel<IEditRidesBookColumnsSettingsView, IEditRidesBookColumnsSettingsViewModel>.OnViewClosed
        {
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }

        #endregion
    }
}
