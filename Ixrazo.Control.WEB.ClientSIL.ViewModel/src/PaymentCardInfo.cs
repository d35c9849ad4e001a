/*
 * Wraps a PaymentCard as a bindable view-model row with a localized type label, a selection flag
 * and a computed grid foreground brush. The constructor checks its arguments, stores the card and
 * maps the card's type to a label from the Catalog resources, rejecting unknown types. Setters
 * raise change notifications only when the new value differs. Replacing the card also notifies
 * GridForeColorBrush, which is recomputed on every read from the card's state through the injected
 * brush factory. Card and CardTypeString are set only during construction, while IsSelected can be
 * set freely.
 */
using System;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using ControlInterfaceSIL = Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class PaymentCardInfo : NotifyPropertyChangedBase
    {
        private PaymentCard _card;
        private string _cardTypeString;
        private bool _isSelected;
        /// <summary>
        /// Always non-null after construction and used only by GridForeColorBrush to pick a brush.
        /// </summary>
        IPaymentCardStateBrushFactory paymentCardBrushFactory;

        public PaymentCardInfo(IUIDispatcher extDispatcher,
            IPaymentCardStateBrushFactory extPaymentCardBrushFactory,
            PaymentCard extPaymentCard) : base(extDispatcher)
        {
            if (extPaymentCardBrushFactory == null)
            {
                throw new ArgumentNullException("extPaymentCardBrushFactory");
            }
            if (extPaymentCard == null)
            {
                throw new ArgumentNullException("extPaymentCard");
            }

            paymentCardBrushFactory = extPaymentCardBrushFactory;

            // Assigned before the switch: _card starts null and the argument is non-null, so this
            // raises notifications for both Card and GridForeColorBrush.
            Card = extPaymentCard;
            switch (extPaymentCard.CardType)
            {
                case ControlInterfaceSIL.PaymentCardType.Benzina:
                    CardTypeString = Catalog.PaymentCardType_Benzina;
                    break;

                case ControlInterfaceSIL.PaymentCardType.CCS:
                    CardTypeString = Catalog.PaymentCardType_CCS;
                    break;

                case ControlInterfaceSIL.PaymentCardType.Jipek:
                    CardTypeString = Catalog.PaymentCardType_Jipek;
                    break;

                case ControlInterfaceSIL.PaymentCardType.MOL:
                    CardTypeString = Catalog.PaymentCardType_MOL;
                    break;

                case ControlInterfaceSIL.PaymentCardType.OMV:
                    CardTypeString = Catalog.PaymentCardType_OMV;
                    break;

                case ControlInterfaceSIL.PaymentCardType.Shell:
                    CardTypeString = Catalog.PaymentCardType_Shell;
                    break;

                // Any card type without a case here stops construction, so no instance exists
                // without a label.
                default:
                    throw new ArgumentOutOfRangeException(
                        string.Format("Unsupported payment card type: {0}", extPaymentCard.CardType));
            }
        }

        #region Properties

        public virtual PaymentCard Card
        {
            get { return _card; }

            private set
            {
                if (value != _card)
                {
                    _card = value;
                    CallPropertyChanged("Card");
                    // GridForeColorBrush has no backing field and is derived from Card, so
                    // bindings must be told to re-read it whenever the card is replaced.
                    CallPropertyChanged("GridForeColorBrush");
                }
            }
        }

        public virtual string CardTypeString
        {
            get { return _cardTypeString; }

            private set
            {
                if (value != _cardTypeString)
                {
                    _cardTypeString = value;
                    CallPropertyChanged("CardTypeString");
                }
            }
        }

        public virtual bool IsSelected
        {
            get { return _isSelected; }

            set
            {
                if (value != _isSelected)
                {
                    _isSelected = value;
                    CallPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Typed as object, so the factory decides what kind of brush is returned.
        /// </summary>
        public virtual object GridForeColorBrush
        {
            get
            {
                // The deleted check comes first, so a deleted card gets the deleted brush even if
                // devices are still assigned to it.
                if (Card.IsDeleted)
                {
                    return paymentCardBrushFactory.GridForeground_DeletedCard();
                }
                else
                {
                    // One or more device IDs gives the common brush, and an empty list gives the
                    // unassigned brush.
                    if (Card.DeviceIDs.Count > 0)
                    {
                        return paymentCardBrushFactory.GridForeground_CommonCard();
                    }
                    else
                    {
                        return paymentCardBrushFactory.GridForeground_UnassignedCard();
                    }
                }
            }
        }

        #endregion Properties
    }
}
