/*
 * Timestamped optional values that share one lock per instance. The abstract base owns the value
 * time and a protected lock object. Each subclass adds one nullable value (an Int32, a Double or a
 * driver Guid) guarded by that same lock. Each subclass offers a DeepCopy that builds a fresh
 * instance and copies both the time and the value.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    using System;

    #region Optional values

    /// <summary>
    /// Base for values that may be absent and carry the time they were taken; a new instance starts
    /// with ValueTime null.
    /// </summary>
    public abstract class KKMOptionalValueBase
    {
        private System.Nullable<System.DateTime> _valueTime;

        /// <summary>
        /// Protected so that subclass properties lock the same object as ValueTime, keeping all
        /// accessors of one instance serialised on one lock.
        /// </summary>
        protected object syncObj = new object();

        public virtual System.Nullable<System.DateTime> ValueTime
        {
            get
            {
                lock (syncObj) { return _valueTime; }
            }
            set
            {
                lock (syncObj) { _valueTime = value; }
            }
        }
    }

    public class KKMOptionalInt32Value : KKMOptionalValueBase
    {
        private System.Nullable<System.Int32> _value;

        public virtual System.Nullable<System.Int32> Value
        {
            get
            {
                lock (syncObj) { return _value; }
            }
            set
            {
                lock (syncObj) { _value = value; }
            }
        }

        /// <summary>
        /// Builds a new instance with its own lock and copies ValueTime and then Value in two
        /// separate locked reads.
        /// </summary>
        public virtual KKMOptionalInt32Value DeepCopy()
        {
            KKMOptionalInt32Value kkmOptionalInt32Value = new KKMOptionalInt32Value();

            kkmOptionalInt32Value.ValueTime = this.ValueTime;
            kkmOptionalInt32Value.Value = this.Value;

            return kkmOptionalInt32Value;
        }
    }

    public class KKMOptionalDoubleValue : KKMOptionalValueBase
    {
        private System.Nullable<System.Double> _value;

        public virtual System.Nullable<System.Double> Value
        {
            get
            {
                lock (syncObj) { return _value; }
            }
            set
            {
                lock (syncObj) { _value = value; }
            }
        }

        public virtual KKMOptionalDoubleValue DeepCopy()
        {
            KKMOptionalDoubleValue kkmOptionalDoubleValue = new KKMOptionalDoubleValue();

            kkmOptionalDoubleValue.ValueTime = this.ValueTime;
            kkmOptionalDoubleValue.Value = this.Value;

            return kkmOptionalDoubleValue;
        }
    }

    /// <summary>
    /// Stores an optional Guid for the driver plus the time it was recorded; null means no driver
    /// ID is set.
    /// </summary>
    public class KKMDriverID : KKMOptionalValueBase
    {
        private System.Nullable<System.Guid> _driverDBID;

        public virtual System.Nullable<System.Guid> DriverDBID
        {
            get
            {
                lock (syncObj) { return _driverDBID; }
            }
            set
            {
                lock (syncObj) { _driverDBID = value; }
            }
        }

        /// <summary>
        /// Copies the timestamp and the Guid; both are value types, so the copy shares no state
        /// with the source.
        /// </summary>
        public virtual KKMDriverID DeepCopy()
        {
            KKMDriverID kkmDriverID = new KKMDriverID();

            kkmDriverID.ValueTime = this.ValueTime;
            kkmDriverID.DriverDBID = this.DriverDBID;

            return kkmDriverID;
        }
    }

    #endregion
}
