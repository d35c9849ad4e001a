// Stand-in for the server's payment-cards area of WebUIServices: the fuel payment cards of the
// user's account (owned by the user or by a user above it) and the vehicles each card is used in.
// A deleted card stays in the table marked IsDeleted and is still listed (the client shows it
// greyed and lets nothing be done with it).
using System;
using System.Collections.Generic;
using System.Linq;

using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Server.StandIn
{
    public sealed partial class Server
    {
        public const string Msg_PaymentCardNotFound = "The payment card does not exist.";
        public const string Msg_PaymentCardNumberEmpty = "The payment card has no card number.";
        public const string Msg_PaymentCardNumberExists = "A payment card of this type with this number exists already.";

        public PaymentCard[] ReadAllPaymentCards()
        {
            lock (Data.SyncRoot)
                return PaymentCardsOf(RequireUser()).ToArray();
        }

        public void AddPaymentCard(PaymentCard extNewCard)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(UserPermision.AccessControl_View_Save_Edit_Build);
                CheckPaymentCard(user, extNewCard, Guid.Empty);
                var card = new PaymentCard(extNewCard.CardType)
                {
                    ID = Guid.NewGuid(),
                    UserID = user.ID,
                    ObjectVersion = DateTime.UtcNow,
                };
                CopyPaymentCard(extNewCard, card);
                Data.PaymentCards.Add(card);
            }
        }

        public void UpdatePaymentCard(PaymentCard extCard)
        {
            lock (Data.SyncRoot)
            {
                WebUser user = RequireUser(UserPermision.AccessControl_View_Save_Edit_Build);
                PaymentCard card = RequirePaymentCard(user, extCard == null ? Guid.Empty : extCard.ID);
                CheckPaymentCard(user, extCard, card.ID);
                card.CardType = extCard.CardType;
                CopyPaymentCard(extCard, card);
                card.ObjectVersion = DateTime.UtcNow;
            }
        }

        public void DeletePaymentCard(Guid extCardID)
        {
            lock (Data.SyncRoot)
            {
                PaymentCard card = RequirePaymentCard(RequireUser(UserPermision.AccessControl_View_Save_Edit_Build), extCardID);
                card.IsDeleted = true;
                card.ObjectVersion = DateTime.UtcNow;
            }
        }

        /// <summary>The cards of the user's account: owned by the user or by a user above it.</summary>
        static IEnumerable<PaymentCard> PaymentCardsOf(WebUser user)
        {
            var owners = Data.UserAndParents(user).Select(u => u.ID).ToList();
            return Data.PaymentCards.Where(c => owners.Contains(c.UserID));
        }

        /// <summary>The account's card that is not deleted; else a GeneralFault.</summary>
        static PaymentCard RequirePaymentCard(WebUser user, Guid cardID)
        {
            PaymentCard card = PaymentCardsOf(user).FirstOrDefault(c => c.ID == cardID && !c.IsDeleted);
            if (card == null)
                throw Fault(Msg_PaymentCardNotFound);
            return card;
        }

        /// <summary>A card needs a number, unique per type within the account, and only vehicles the user sees.</summary>
        static void CheckPaymentCard(WebUser user, PaymentCard card, Guid ownID)
        {
            if (card == null || string.IsNullOrWhiteSpace(card.CardNumber))
                throw Fault(Msg_PaymentCardNumberEmpty);
            if (PaymentCardsOf(user).Any(c => !c.IsDeleted && c.ID != ownID && c.CardType == card.CardType
                && string.Equals(c.CardNumber.Trim(), card.CardNumber.Trim(), StringComparison.OrdinalIgnoreCase)))
                throw Fault(Msg_PaymentCardNumberExists);
            foreach (Guid deviceID in card.DeviceIDs)
                RequireDevice(user, deviceID);
        }

        static void CopyPaymentCard(PaymentCard from, PaymentCard to)
        {
            to.CardNumber = from.CardNumber.Trim();
            to.Identifier = from.Identifier;
            to.Description = from.Description;
            to.DeviceIDs = from.DeviceIDs.Distinct().ToList();
        }
    }
}
