/*
 * Holds a driver record that belongs to a parent user: a name, a card identifier and raw card
 * bytes, company name, address, company identifiers and a free-text comment. Each string property
 * treats null as empty in both directions and truncates longer input to a fixed limit. Some limits
 * are literal and others come from StringPropertiesLengthLimits. The card identifier and card
 * bytes are serialized with the custom Json.NET converters named on them. Every property reads and
 * writes under the syncObj lock that the base class provides.
 */
using Newtonsoft.Json;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class RidesBookDriver: MarkDeletedBusinessObjectBase
    {
        /// <summary>
        /// Leaves ParentUserID as Guid.Empty and every string null; the getters still report those
        /// strings as empty.
        /// </summary>
        public RidesBookDriver()
        {

        }

        /// <summary>
        /// Sets only the owner; all other data must be assigned afterwards.
        /// </summary>
        public RidesBookDriver(System.Guid extParentUserID)
        {
            this.ParentUserID = extParentUserID;
        }

        private System.Guid _parentUserID;
        public virtual System.Guid ParentUserID
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._parentUserID;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._parentUserID = value;
                }
            }
        }

        /// <summary>
        /// Stays null until first read or written.
        /// </summary>
        private string _driverName;
        public virtual string DriverName
        {
            get
            {
                lock (this.syncObj)
                {
                    // The getter writes an empty string into the field on first read. Because of
                    // that side effect, a read needs the same lock as a write.
                    if (this._driverName == null)
                    {
                        this._driverName = string.Empty;
                    }
                    return this._driverName;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    // A 70-character name keeps its first 50 characters; a null value is stored as
                    // an empty string, not as null.
                    if (value != null)
                    {
                        if (value.Length > 50)
                            this._driverName = value.Substring(0, 50);
                        else
                            this._driverName = value;
                    }
                    else
                    {
                        this._driverName = string.Empty;
                    }
                }
            }
        }

        private long _driverCardID;
        /// <summary>
        /// Json.NET passes this value through the named converter for both reading and writing,
        /// instead of writing a plain JSON number.
        /// </summary>
        [Newtonsoft.Json.JsonConverter( typeof(Int64ToHexStringJsonConverter) )]
        public virtual long DriverCardID
        {
            get
            {
                lock (this.syncObj)
                {
                    return this._driverCardID;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    this._driverCardID = value;
                }
            }
        }

        /// <summary>
        /// Unlike the string properties, this one can be null and is never normalized.
        /// </summary>
        private byte[] _driverCardData;
        [JsonConverter(typeof(ByteArrayJsonConverter))]
        public virtual byte[] DriverCardData
        {
            // Returns the stored array itself, not a copy. A caller that changes its elements
            // changes the record's data without taking the lock.
            get
            {
                lock (this.syncObj)
                {
                    return this._driverCardData;
                }
            }
            // Keeps the caller's array reference without copying it, so later changes by the
            // caller to that array show up here.
            set
            {
                lock (this.syncObj)
                {
                    this._driverCardData = value;
                }
            }
        }

        private string _company;
        public virtual string Company
        {
            get
            {
                lock (this.syncObj)
                {
                    if (this._company == null)
                    {
                        this._company = string.Empty;
                    }
                    return this._company;
                }
            }
            set
            {
                // Uses the same literal 50-character cut as DriverName, and the same mapping from
                // null to empty.
                lock (this.syncObj)
                {
                    if (value != null)
                    {
                        if (value.Length > 50)
                            this._company = value.Substring(0, 50);
                        else
                            this._company = value;
                    }
                    else
                    {
                        this._company = string.Empty;
                    }
                }
            }
        }

        private string _address;
        public virtual string Address
        {
            get
            {
                lock (this.syncObj)
                {
                    if (this._address == null)
                    {
                        this._address = string.Empty;
                    }
                    return this._address;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    if (value != null)
                    {
                        // The limit comes from a shared constant, so changing that constant
                        // changes how much of the address is kept.
                        if (value.Length > StringPropertiesLengthLimits.AddressColumnLength)
                            this._address = value.Substring(0, StringPropertiesLengthLimits.AddressColumnLength);
                        else
                            this._address = value;
                    }
                    else
                    {
                        this._address = string.Empty;
                    }
                }
            }
        }

        private string _companyIDNo;
        public virtual string CompanyIDNo
        {
            get
            {
                lock (this.syncObj)
                {
                    if (this._companyIDNo == null)
                    {
                        this._companyIDNo = string.Empty;
                    }
                    return this._companyIDNo;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    if (value != null)
                    {
                        // Truncated to its own shared constant, independent of the limit used for
                        // Address.
                        if (value.Length > StringPropertiesLengthLimits.CompanyIDNoColumnLength)
                            this._companyIDNo = value.Substring(0, StringPropertiesLengthLimits.CompanyIDNoColumnLength);
                        else
                            this._companyIDNo = value;
                    }
                    else
                    {
                        this._companyIDNo = string.Empty;
                    }
                }
            }
        }

        private string _companyTaxIDNo;
        public virtual string CompanyTaxIDNo
        {
            get
            {
                lock (this.syncObj)
                {
                    if (this._companyTaxIDNo == null)
                    {
                        this._companyTaxIDNo = string.Empty;
                    }
                    return this._companyTaxIDNo;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    if (value != null)
                    {
                        // Cut at 20 characters; for example, a 25-character value keeps its first
                        // 20.
                        if (value.Length > 20)
                            this._companyTaxIDNo = value.Substring(0, 20);
                        else
                            this._companyTaxIDNo = value;
                    }
                    else
                    {
                        this._companyTaxIDNo = string.Empty;
                    }
                }
            }
        }

        private string _comment;
        public virtual string Comment
        {
            get
            {
                lock (this.syncObj)
                {
                    if (this._comment == null)
                    {
                        this._comment = string.Empty;
                    }
                    return this._comment;
                }
            }
            set
            {
                lock (this.syncObj)
                {
                    if (value != null)
                    {
                        // Limited by a comment-specific shared constant; input longer than that is
                        // silently shortened, not refused.
                        if (value.Length > StringPropertiesLengthLimits.RidesBookDriverCommentColumnLength)
                            this._comment = value.Substring(0, StringPropertiesLengthLimits.RidesBookDriverCommentColumnLength);
                        else
                            this._comment = value;
                    }
                    else
                    {
                        this._comment = string.Empty;
                    }
                }
            }
        }
    }
}
