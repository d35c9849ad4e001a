/*
 * A dialog view model for editing one payment card. Assigning Card copies its fields into bindable
 * properties, or resets them to defaults when Card is null. The view edits those properties, and
 * closing with OK builds a new PaymentCard from them and stores it back into Card. Every property
 * read and write locks on syncObj, and setters raise a change notification only when the value
 * actually differs.
 */
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using DanielVaughan.Logging;
using System;
using System.Windows;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class EditPaymentCardViewModel : DialogViewModelBaseWithValidation<IEditPaymentCardView, IEditPaymentCardViewModel>,
        IEditPaymentCardViewModel
    {
        /// <summary>
        /// Used only to read the current user's ID when the result card is built on OK.
        /// </summary>
        IClientViewModelServices viewModelServices;
        ILog log;

        public EditPaymentCardViewModel(IEditPaymentCardView extView, IUIDispatcher extDispatcher,
            IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            IClientViewModelServices extViewModelServices, ILog extLog)
            : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // Both dependencies are checked before use, so a missing service fails at construction
            // rather than at dialog close.
            if (extViewModelServices == null)
            {
                throw new ArgumentNullException("extViewModelServices");
            }
            if (extLog == null)
            {
                throw new ArgumentNullException("extLog");
            }

            viewModelServices = extViewModelServices;
            log = extLog;

            //Set defaults
            CardType = PaymentCardType.MasterCard;
        }

        string _cardNumber;
        public virtual string CardNumber
        {
            // Null is turned into an empty string on read, so CanCloseOk can call Length without a
            // null check even after a caller sets null.
            get { lock (syncObj) { if (_cardNumber == null) _cardNumber = String.Empty; return _cardNumber; } }
            set
            {
                lock (syncObj)
                {
                    // Plain string comparison, so writing the same text again raises no
                    // notification, but changing null to empty does.
                    if (value != _cardNumber)
                    {
                        _cardNumber = value;
                        CallPropertyChanged("CardNumber");
                    }
                }
            }
        }

        string _identifier;
        public virtual string Identifier
        {
            get { lock (syncObj) { if (_identifier == null) _identifier = String.Empty; return _identifier; } }
            set
            {
                lock (syncObj)
                {
                    if (value != _identifier)
                    {
                        _identifier = value;
                        CallPropertyChanged("Identifier");
                    }
                }
            }
        }

        PaymentCardType _cardType;
        public virtual PaymentCardType CardType
        {
            get { lock (syncObj) return _cardType; }
            set
            {
                lock (syncObj)
                {
                    if (value != _cardType)
                    {
                        _cardType = value;
                        CallPropertyChanged("CardType");
                    }
                }
            }
        }


        string _description;
        public virtual string Description
        {
            get { lock (syncObj) { if (_description == null) _description = String.Empty; return _description; } }
            set
            {
                lock (syncObj)
                {
                    if (value != _description)
                    {
                        _description = value;
                        CallPropertyChanged("Description");
                    }
                }
            }
        }

        string _viewCaption;
        public virtual string ViewCaption
        {
            get { lock (syncObj) { if (_viewCaption == null) _viewCaption = String.Empty; return _viewCaption; } }
            set
            {
                lock (syncObj)
                {
                    if (value != _viewCaption)
                    {
                        _viewCaption = value;
                        CallPropertyChanged("ViewCaption");
                    }
                }
            }
        }

        PaymentCard _card;
        public PaymentCard Card
        {
            get { lock (syncObj) return _card; }
            set
            {
                lock (syncObj)
                {
                    // Copying goes through the public setters, so each field that changes raises
                    // its own notification. The nested locks on syncObj do not deadlock because
                    // Monitor locks are reentrant.
                    _card = value;

                    if (_card != null)
                    {
                        CardNumber = _card.CardNumber;
                        Identifier = _card.Identifier;
                        Description = _card.Description;
                        CardType = _card.CardType;
                    }
                    else
                    {
                        // These values match the constructor's defaults, so clearing Card returns
                        // the form to its fresh state.
                        CardNumber = String.Empty;
                        Identifier = String.Empty;
                        Description = String.Empty;
                        CardType = PaymentCardType.MasterCard;
                    }
                }
            }
        }

        protected override bool CanCloseOk(object extParam)
        {
            if (!base.CanCloseOk(extParam))
            {
                return false;
            }

            // Only emptiness is checked. For example, "" has length 0 and is rejected, while " "
            // has length 1 and passes.
            if (CardNumber.Length <= 0)
            {
                return false;
            }

            return true;
        }

        protected override bool CanCloseCancel(object extParam)
        {
            // Cancel is always allowed, whatever the validation state.
            return true;
        }

        protected override void viewClosedCallback(object sender, EventArgs e)
        {
            // Only OK rebuilds the card. On cancel, Card keeps whatever was last assigned.
            if (dialogResult == MessageBoxResult.OK)
            {
                // _card is read inside the initializer before the new object replaces it. An
                // edited card carries over its ID and DeviceIDs, while a new card gets Guid.Empty
                // and null. Assigning Card also copies the values back into the bound properties.
                this.Card = new PaymentCard()
                {
                    // An edited card keeps its identity and vehicles (UpdatePaymentCard finds it by ID).
                    ID = (_card != null) ? _card.ID : Guid.Empty,
                    DeviceIDs = (_card != null) ? _card.DeviceIDs : null,
                    UserID = viewModelServices.Server.CurrentUser.ID,
                    CardNumber = this.CardNumber,
                    Identifier = this.Identifier,
                    Description = this.Description,
                    CardType = this.CardType,
                };
            }

            // Card is rebuilt before the base close handling runs, so that handling already sees
            // the edited card.
            base.viewClosedCallback(sender, e);
        }
    }
}
