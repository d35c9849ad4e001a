using Ixrazo.Utils.CommSIL;
using Ixrazo.Utils.SysSIL;
using System;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Count and price of SMS messages sent by a user in one month
    /// </summary>
    public class SentSMSRecord : VersionedBusinessObjectBase
    {
        /// <summary>
        /// Backing field to user ID
        /// </summary>
        private Guid _userID;
        /// <summary>
        /// Each accessor takes syncObj from the versioned base, so a single read or write is
        /// atomic; a change spanning several properties is not unless the caller holds the same
        /// lock.
        /// </summary>
        public virtual Guid UserID
        {
            get
            {
                lock (syncObj) { return _userID; }
            }
            set
            {
                lock (syncObj) { _userID = value; }
            }
        }

        /// <summary>
        /// Backing field to year (UTC)
        /// </summary>
        private Int32 _yearUTC;
        public virtual Int32 YearUTC
        {
            get
            {
                lock (syncObj) { return _yearUTC; }
            }
            set
            {
                lock (syncObj) { _yearUTC = value; }
            }
        }

        /// <summary>
        /// Backing field to month (UTC)
        /// </summary>
        private Int32 _monthUTC;
        public virtual Int32 MonthUTC
        {
            get
            {
                lock (syncObj) { return _monthUTC; }
            }
            set
            {
                lock (syncObj) { _monthUTC = value; }
            }
        }

        /// <summary>
        /// Backing field to count of sent SMS
        /// </summary>
        private Int32 _sentSMScount;
        public virtual Int32 SentSMScount
        {
            get
            {
                lock (syncObj) { return _sentSMScount; }
            }
            set
            {
                lock (syncObj) { _sentSMScount = value; }
            }
        }

        /// <summary>
        /// Backing field to price of one SMS
        /// </summary>
        private double _oneSmsPrice;
        public virtual double OneSmsPrice
        {
            get
            {
                lock (syncObj) { return _oneSmsPrice; }
            }
            set
            {
                lock (syncObj) { _oneSmsPrice = value; }
            }
        }

        public virtual double TotalPrice
        {
            get
            {
                // The getter takes syncObj and then reads both properties, which take it again;
                // this only works because Monitor locks are re-entrant, and it gives a price and
                // count from the same moment. Example: 0.05 per SMS times 40 sent gives 2.0.
                lock (syncObj) { return OneSmsPrice * SentSMScount; }
            }
        }

        public SentSMSRecord()
            : base()
        {
            // Year and month start at 1 rather than 0, so a record made by the parameterless
            // constructor holds a real calendar month (January of year 1).
            YearUTC = 1;
            MonthUTC = 1;
        }

        /// <summary>
        /// The count starts at zero and the price is left at zero, so TotalPrice is 0 until both
        /// are set.
        /// </summary>
        public SentSMSRecord(Guid extUserID, Int32 extYearUTC, Int32 extMonthUTC)
            : base()
        {
            UserID = extUserID;
            YearUTC = extYearUTC;
            MonthUTC = extMonthUTC;
            SentSMScount = 0; 
        }
    }
}
