/*
 * Represents an address and port as a versioned business object, trimming the address text and
 * splitting equality into two modes. Objects that carry a non-empty ID are matched through the ID
 * (or the base comparison). Objects whose ID is empty are matched by address and port. The ==
 * operator, Equals and GetHashCode follow the same split so that hashing agrees with equality. The
 * copy constructor copies only address and port, while DeepCopy also carries over ID and
 * ObjectVersion.
 */
using System;
using Newtonsoft.Json;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class IPAddress : VersionedBusinessObjectBase
    {
        private String _address;
        private int _port;

        public IPAddress()
        {
            Address = String.Empty;
        }

        public IPAddress(String extIPAddress, int extPort)
        {
            Address = extIPAddress;
            Port = extPort;
        }

        public IPAddress(IPAddress extAddress)
        {
            Address = extAddress.Address;
            Port = extAddress.Port;
        }

        public virtual String Address
        {
            get
            {
                // Never returns null: an unset address reads as an empty string.
                if (_address == null)
                {
                    return String.Empty;
                }
                else
                {
                    return _address;
                }
            }
            set
            {
                if (value != null)
                {
                    // Stored trimmed, so " host " and "host" become the same address for equality
                    // and hashing; a null value is stored as an empty string.
                    _address = value.Trim();
                }
                else
                {
                    _address = String.Empty;
                }
            }
        }

        public virtual int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public override String ToString()
        {
            return Address + ":" + Port.ToString();
        }

        public override bool Equals(Object obj)
        {
            IPAddress castObj = obj as IPAddress;
            if (castObj == null)
            {
                return false;
            }
            return Equals(castObj);
        }

        public virtual bool Equals(IPAddress extObj)
        {
            // && binds tighter than ||, so the address and port test applies only when both IDs
            // are empty; otherwise the result rests on the base comparison alone.
            return base.Equals(extObj) ||
                   (extObj.ID == Guid.Empty && ID == Guid.Empty) && extObj.Address == Address &&
                   extObj.Port == Port;
        }

        public static bool operator ==(IPAddress x, IPAddress y)
        {
            if (ReferenceEquals(x, null))
            {
                if (ReferenceEquals(y, null))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // Different runtime types are never equal, even when a subclass holds the same values.
            if (ReferenceEquals(y, null) || !ReferenceEquals(x.GetType(), y.GetType()))
            {
                return false;
            }
            if (!Equals(x.ID, y.ID))
            {
                return false;
            }
            // A shared non-empty ID is enough on its own; only when both IDs are empty does
            // control fall through to Equals, which compares address and port.
            if (!x.ID.Equals(Guid.Empty))
            {
                return true;
            }
            return x.Equals(y);
        }

        public static bool operator !=(IPAddress x, IPAddress y)
        {
            return !(x == y);
        }

        public override int GetHashCode()
        {
            if (ID != Guid.Empty)
            {
                return base.GetHashCode();
            }
            else
            {
                // Empty-ID objects hash from address and port, matching the value comparison, so
                // two unsaved "host":80 objects get the same hash.
                return Address.GetHashCode() ^ Port.GetHashCode();
            }
        }

        public virtual IPAddress DeepCopy()
        {
            IPAddress result = new IPAddress
            {
                ID = ID,
                ObjectVersion = ObjectVersion,
                Address = Address,
                Port = Port
            };
            return result;
        }
    }
}
