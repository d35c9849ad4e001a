/*
 * Backs a dialog that edits one sender address string and raises a change notification whenever
 * that string changes. Closing is handled by DialogViewModelBase, and this class allows both OK
 * and Cancel in every case. The explicit interface members hand out the inherited close commands
 * and closed event, so code that holds only the interface gets the same objects as code that holds
 * the class.
 */
using System;
using Ixrazo.Utils.Silverlight;

using DanielVaughan.Logging;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
        public class ChangeCustomEmailSenderAddressViewModel : DialogViewModelBase<IChangeCustomEmailSenderAddressView, IChangeCustomEmailSenderAddressViewModel>, IChangeCustomEmailSenderAddressViewModel
        {
            public ChangeCustomEmailSenderAddressViewModel(IChangeCustomEmailSenderAddressView extView,
                                                           IUIDispatcher extDispatcher,
                                                           IUserInactivityDetector extInactivityDetector,
                                                           IUserInactivityConfigurationProvider extUserInactivityConfig,
                                                           IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
                                                           ILog extLog)
                : base(extView,
                       extDispatcher,
                       extInactivityDetector,
                       extUserInactivityConfig,
                       extUserInactivityTOProcessor)
            {
                // The logger is the only dependency checked here; the other five are passed
                // unchanged to the base constructor.
                if (extLog == null) throw new ArgumentNullException("extLog");

                this.log = extLog;
            }

            private DanielVaughan.Logging.ILog log;
            private string _emailSenderAddress;


            public virtual string EmailSenderAddress
            {
                get { return _emailSenderAddress; }
                set
                {
                    // Strings are compared by value, so assigning the current address again raises
                    // no notification. Null is stored as given, with no conversion to empty.
                    if (value != _emailSenderAddress)
                    {
                        _emailSenderAddress = value;
                        CallPropertyChanged("EmailSenderAddress");
                    }
                }
            }

            /// <summary>
            /// Cancel is always allowed, whatever the address holds.
            /// </summary>
            protected override bool CanCloseCancel(object extParam)
            {
                return true;
            }


            /// <summary>
            /// OK is also always allowed: an empty or null address does not block closing.
            /// </summary>
            protected override bool CanCloseOk(object extParam)
            {
                return true;
            }


            /// <summary>
            /// Explicit implementation that returns the inherited command, so the interface and the
            /// class expose one instance.
            /// </summary>
            RelayCommand IDialogViewModel<IChangeCustomEmailSenderAddressView, IChangeCustomEmailSenderAddressViewModel>.CloseOkCommand
            {
                get { return this.CloseOkCommand; }
            }


            RelayCommand IDialogViewModel<IChangeCustomEmailSenderAddressView, IChangeCustomEmailSenderAddressViewModel>.CloseCancelCommand
            {
                get { return this.CloseCancelCommand; }
            }


            /// <summary>
            /// Handlers added through the interface go to the inherited event, so they fire
            /// whenever that event is raised.
            /// </summary>
            event Action<IChangeCustomEmailSenderAddressViewModel, System.Windows.MessageBoxResult> IDialogViewModel<IChangeCustomEmailSenderAddressView, IChangeCustomEmailSenderAddressViewModel>.OnViewClosed
            {
                add { OnViewClosed += value; }
                remove { OnViewClosed -= value; }
            }
        }
}
