using System;
using System.Collections.ObjectModel;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    #region SentSMSRecordsViewModel

    /// <summary>
    /// Represents <see cref="ISentSMSRecordsViewModel"/> based on <seealso cref="DialogViewModelBase{ViewT,ViewModelT}"/>viewmodel.
    /// </summary>
    /// <threadsafety static="false" instance="false" />
    public class SentSMSRecordsViewModel : DialogViewModelBase<ISentSMSRecordsView, ISentSMSRecordsViewModel>,
        ISentSMSRecordsViewModel
    {

        public SentSMSRecordsViewModel(ISentSMSRecordsView extView,
            IUIDispatcher extDispatcher,
            IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor)
            : base(extView,
            extDispatcher,
            extInactivityDetector,
            extUserInactivityConfig,
            extUserInactivityTOProcessor)
        {
            // The collection is created once and the property has no setter, so callers fill or
            // clear this same instance and bindings stay attached to it.
            _smsRecords = new ObservableCollection<SentSMSRecord>();
        }

        ObservableCollection<SentSMSRecord> _smsRecords;
        /// <summary>
        /// Gets sent SMS records
        /// </summary>
        public virtual ObservableCollection<SentSMSRecord> SMSRecords
        {
            get
            {
                return _smsRecords;
            }
        }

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
            // This view only shows records, so OK and Cancel are always allowed and OK carries no
            // data back.
            return true;
        }

        #region ISentSMSRecordsViewModel Members

        RelayCommand IDialogViewModel<ISentSMSRecordsView, ISentSMSRecordsViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<ISentSMSRecordsView, ISentSMSRecordsViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        event Action<ISentSMSRecordsViewModel, System.Windows.MessageBoxResult>
            IDialogViewModel<ISentSMSRecordsView, ISentSMSRecordsViewModel>.OnViewClosed
        {
            // The interface event is forwarded to the base event, so handlers added through the
            // interface are raised by the base dialog when it closes.
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }

        #endregion
    #endregion
    }
}
