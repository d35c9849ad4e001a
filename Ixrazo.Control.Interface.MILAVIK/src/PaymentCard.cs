/*
 * Holds a payment card's owner, type, number, identifier, description and linked device IDs, and
 * every property read and write takes the syncObj lock inherited from the base class. The string
 * properties never return null: setters turn null into an empty string and cut longer input to a
 * fixed maximum, and getters replace a still-null field with an empty string. The device-ID
 * collection is created on first read and is stored as given when it is writable, so callers who
 * add to it change the card's own list.
 */
using System;
using System.Collections.Generic;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class PaymentCard : MarkDeletedBusinessObjectBase
    {
        /// <summary>
        /// These maximum lengths are enforced by truncation in the setters below, so longer input
        /// is cut rather than rejected.
        /// </summary>
        private const int CARD_NUMBER_MAXLEN = 30;
        private const int IDENTIFIER_MAXLEN = 30;
        private const int DESCRIPTION_MAXLEN = 50;
        
        private Guid _userID;
        private PaymentCardType _cardType;
        private string _cardNumber;
        private string _identifier;
        private string _description;
        private ICollection<Guid> _deviceIDs;

        /// <summary>
        /// A card built without an explicit type has CardType set to UNKNOWN.
        /// </summary>
        public PaymentCard() : base()
	    {
            this.CardType = PaymentCardType.UNKNOWN;
	    }

        public PaymentCard(PaymentCardType extCardType)
            : base()
        {
            this.CardType = extCardType;
        }

        public virtual Guid UserID
        {
            get
            {
                Guid ret;

                // Reads and writes share the inherited syncObj, so a concurrent reader never sees
                // a Guid write half-done; a 16-byte Guid is not written atomically on its own.
                lock (syncObj)
                {
                    ret = _userID;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    _userID = value;
                }
            }
        }

        public virtual PaymentCardType CardType
        {
            get
            {
                PaymentCardType ret;

                lock (syncObj)
                {
                    ret = _cardType;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    _cardType = value;
                }
            }
        }

        public virtual string CardNumber
        {
            get
            {
                String ret;

                lock (syncObj)
                {
                    // The field starts out null, and the first read replaces it under the lock, so
                    // the getter returns an empty string and never null.
                    if (_cardNumber == null)
                    {
                        _cardNumber = String.Empty;
                    }
                    ret = _cardNumber;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // For example, a 34-character number keeps only its first 30 characters,
                        // while a value of exactly 30 characters is stored unchanged.
                        if (value.Length > CARD_NUMBER_MAXLEN)
                        {
                            this._cardNumber = value.Substring(0, CARD_NUMBER_MAXLEN);
                        }
                        else
                        {
                            this._cardNumber = value;
                        }
                    }
                    else
                    {
                        _cardNumber = String.Empty;
                    }
                }
            }
        }

        public virtual string Identifier
        {
            get
            {
                String ret;

                lock (syncObj)
                {
                    if (_identifier == null)
                    {
                        _identifier = String.Empty;
                    }
                    ret = _identifier;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        if (value.Length > IDENTIFIER_MAXLEN)
                        {
                            this._identifier = value.Substring(0, IDENTIFIER_MAXLEN);
                        }
                        else
                        {
                            this._identifier = value;
                        }
                    }
                    else
                    {
                        _identifier = String.Empty;
                    }
                }
            }
        }

        public virtual string Description
        {
            get
            {
                string ret;

                lock (syncObj)
                {
                    if (_description == null)
                    {
                        _description = String.Empty;
                    }
                    ret = _description;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // Descriptions allow 50 characters, so a 60-character value loses its last
                        // 10.
                        if (value.Length > DESCRIPTION_MAXLEN)
                        {
                            _description = value.Substring(0, DESCRIPTION_MAXLEN);
                        }
                        else
                        {
                            _description = value;
                        }
                    }
                    else
                    {
                        _description = String.Empty;
                    }
                }
            }
        }

        public virtual ICollection<Guid> DeviceIDs
        {
            get
            {
                ICollection<Guid> ret;

                lock (syncObj)
                {
                    // The list is created on first read so the getter always returns a usable
                    // collection. The caller gets the stored object itself, and the lock covers
                    // only fetching it, not later changes made through it.
                    if (_deviceIDs == null)
                    {
                        _deviceIDs = new List<Guid>();
                    }
                    ret = _deviceIDs;
                }
                return ret;
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // A read-only collection, such as an array passed as an ICollection, is
                        // copied into a new List so the card holds one that can be added to. A
                        // writable collection is kept by reference and stays shared with the
                        // caller.
                        if (value.IsReadOnly)
                        {
                            _deviceIDs = new List<Guid>(value);
                        }
                        else
                        {
                            _deviceIDs = value;
                        }
                    }
                    else
                    {
                        // Null resets the links to an empty list instead of storing null.
                        _deviceIDs = new List<Guid>();
                    }
                }
            }
        }
    }
}
