/*
 * Presents a dialog in which the user picks payment cards from a supplied set. A caller assigns
 * AvailableCards, which wraps every card in a PaymentCardInfo built with the UI dispatcher and the
 * brush factory, and publishes the wrappers as PaymentCards. The view binds to those wrappers and
 * toggles their IsSelected flags, either one by one or all at once through SelectAllCommand.
 * SelectedCards then reads the flags back and returns the underlying cards. The card lists and the
 * command are read and written under the syncObj lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

using DanielVaughan.Logging;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    #region SelectPaymentCardsViewModel

    /// <summary>
    /// Represents <see cref="ISelectPaymentCardsViewModel"/> based on <seealso cref="DialogViewModelBase{ViewT,ViewModelT}"/> viewmodel.
    /// </summary>
    /// <threadsafety static="false" instance="false" />
    public class SelectPaymentCardsViewModel :
        DialogViewModelBase<ISelectPaymentCardsView, ISelectPaymentCardsViewModel>, ISelectPaymentCardsViewModel
    {
        /// <summary>
        /// Receives the error written by SelectAll before the exception is passed on.
        /// </summary>
        private ILog log;

        /// <summary>
        /// Handed to every PaymentCardInfo created in the AvailableCards setter.
        /// </summary>
        private IPaymentCardStateBrushFactory paymentCardBrushFactory;

        /// <summary>
        /// Raw cards as last assigned; the AvailableCards setter keeps this in step with
        /// _paymentCards.
        /// </summary>
        private PaymentCard[] _availableCards;

        private string _viewCaption;
        /// <summary>
        /// Gets or sets views caption
        /// </summary>
        /// <remarks>Changes PropertyChanged event</remarks>
        public virtual string ViewCaption
        {
            get
            {
                // Null is turned into an empty string so bindings never see null; this replacement
                // raises no PropertyChanged.
                if (_viewCaption == null) { _viewCaption = string.Empty; }

                return _viewCaption;
            }
            set
            {
                // Notifies only on a real change; assigning the same string again is silent.
                if (value != _viewCaption)
                {
                    _viewCaption = value;
                    CallPropertyChanged("ViewCaption");
                }
            }

        }

        /// <summary>
        /// Used to check if <see cref="CloseOkCommand"/> can be executed
        /// </summary>
        /// <param name="extParam"></param>
        /// <returns>True if event can be executed false otherwise</returns>
        protected override bool CanCloseOk(object extParam)
        {
            // OK stays enabled even when no card is selected, so SelectedCards can be empty after
            // an OK close.
            return true;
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

        private RelayCommand _selectAllCommand;
        public RelayCommand SelectAllCommand
        {
            get
            {
                lock (syncObj)
                {
                    // Created once on first read and cached, so every binding gets the same
                    // command; CanSelectAll drives its enabled state.
                    if (_selectAllCommand == null)
                        _selectAllCommand =
                            new RelayCommand(new Action<object>(SelectAll), new Predicate<object>(CanSelectAll));
                    return _selectAllCommand;
                }
            }
        }

        private void SelectAll(object extParam)
        {
            try
            {
                // Rechecked so that a call made while the list is empty does nothing.
                if (CanSelectAll(null))
                {
                    foreach (var item in PaymentCards)
                        item.IsSelected = true;
                }
            }
            catch (Exception ex)
            {
                // The error is logged first and then passed on to the caller.
                log.Error("SelectAll() EXCEPTION", ex);
                throw ex;
            }
        }

        private bool CanSelectAll(object extParam)
        {
            // Disabled when there are no cards; PaymentCards never returns null, so only the
            // length test can fail here.
            if (PaymentCards == null || PaymentCards.Length <= 0)
                return false;

            return true;
        }


        public SelectPaymentCardsViewModel(ISelectPaymentCardsView extView,
            IUIDispatcher extDispatcher,
            IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            ILog extLog,
            IPaymentCardStateBrushFactory extPaymentCardBrushFactory)
            : base(extView,
            extDispatcher,
            extInactivityDetector,
            extUserInactivityConfig,
            extUserInactivityTOProcessor)
        {
            // Only the log and the brush factory are checked here; the other dependencies go
            // straight to the base constructor.
            if (extLog == null) { throw new ArgumentNullException("extLog"); }
            if (extPaymentCardBrushFactory == null) { throw new ArgumentNullException("extPaymentCardBrushFactory"); }

            log = extLog;
            paymentCardBrushFactory = extPaymentCardBrushFactory;
        }

        public PaymentCard[] AvailableCards
        {
            get
            {
                lock (syncObj)
                {
                    // Never returns null: an unset list reads as an empty array.
                    if (_availableCards == null) { _availableCards = new PaymentCard[0]; }

                    return _availableCards;
                }
            }
            set
            {
                lock (syncObj)
                {
                    // Null is stored as an empty array, which leads to an empty PaymentCards list.
                    if (value != null)
                    {
                        _availableCards = value;
                    }
                    else
                    {
                        _availableCards = new PaymentCard[0];
                    }

                    // Each assignment builds new wrappers, so IsSelected flags set on the previous
                    // PaymentCards are not carried over; for example, assigning two cards gives
                    // two fresh PaymentCardInfo items in the same order.
                    var availableCards = new List<PaymentCardInfo>(_availableCards.Length);

                    foreach (var pc in _availableCards)
                        availableCards.Add(new PaymentCardInfo(base.UIDispatcher, paymentCardBrushFactory,
                                                               pc));

                    // Raises PropertyChanged for PaymentCards; AvailableCards raises no
                    // notification of its own.
                    PaymentCards = availableCards.ToArray();
                }
            }
        }

        private PaymentCardInfo[] _paymentCards;
        public virtual PaymentCardInfo[] PaymentCards
        {
            get
            {
                lock (syncObj)
                {
                    if (_paymentCards == null) { _paymentCards = new PaymentCardInfo[0]; }

                    return _paymentCards;
                }
            }
            // Private, so the wrapper list can only be replaced through AvailableCards.
            private set
            {
                lock (syncObj)
                {
                    if (value == null)
                        _paymentCards = new PaymentCardInfo[0];
                    else
                        _paymentCards = value;

                    CallPropertyChanged("PaymentCards");
                }
            }
        }

        public PaymentCard[] SelectedCards
        {
            get
            {
                // Computed on every read and kept in list order: with three wrappers where the
                // first and third are selected, the result holds those two cards.
                return
                    PaymentCards.Where(pc => pc.IsSelected).Select(pc => pc.Card).ToArray();
            }
        }

        #region SelectPaymentCardsViewModel Members

        /// <summary>
        /// The explicit interface members forward to the base commands and event, so callers that
        /// hold the interface reach the same objects the base class uses.
        /// </summary>
        RelayCommand IDialogViewModel<ISelectPaymentCardsView, ISelectPaymentCardsViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<ISelectPaymentCardsView, ISelectPaymentCardsViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        /// <summary>
        /// Handlers added through the interface are attached to the base OnViewClosed event and are
        /// removed from it the same way.
        /// </summary>
        event Action<ISelectPaymentCardsViewModel,MessageBoxResult> 
            IDialogViewModel<ISelectPaymentCardsView, ISelectPaymentCardsViewModel>.OnViewClosed
        {
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }

        #endregion
    }

    #endregion
}
