/*
 * Holds one on/off flag for each column in three separate column sets, named Rides, Days and
 * Months, with 42, 39 and 36 flags respectively, each exposed as a get/set bool property. Every
 * flag lives in its own private bool field. Each accessor reads or writes only that field while
 * holding one lock object shared by the whole instance, so a value set on one thread is seen by a
 * later read on another. No flag depends on another, there is no constructor and no method touches
 * more than one field, so the properties may be called in any order and each flag stays false
 * until its setter runs.
 */
using Ixrazo.Control.Interface.MILAVIK.Interface;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Every public member here is a virtual property, so a subclass can override the accessors of
    /// a single column. An override that doesn't call the base accessor never touches the backing
    /// field or the lock. Reads that go through the base property can then differ from what the
    /// override returns.
    /// </summary>
    public class RidesBookColumnsVisibilitySettings : IRidesBookColumnsVisibilitySettings
    {

        /// <summary>
        /// Rides flags, indices 0 to 41, 42 fields in all. These are fields with no initializer and
        /// there is no constructor, so a new instance reports every Rides column as false until a
        /// setter changes it. The number in each field name matches the number in the property that
        /// uses it, for example RidesBook_Rides_Column7Visible reads and writes
        /// _ridesBook_Rides_Column7Visible.
        /// </summary>
        private bool _ridesBook_Rides_Column0Visible;
        private bool _ridesBook_Rides_Column1Visible;
        private bool _ridesBook_Rides_Column2Visible;
        private bool _ridesBook_Rides_Column3Visible;
        private bool _ridesBook_Rides_Column4Visible;
        private bool _ridesBook_Rides_Column5Visible;
        private bool _ridesBook_Rides_Column6Visible;
        private bool _ridesBook_Rides_Column7Visible;
        private bool _ridesBook_Rides_Column8Visible;
        private bool _ridesBook_Rides_Column9Visible;
        private bool _ridesBook_Rides_Column10Visible;
        private bool _ridesBook_Rides_Column11Visible;
        private bool _ridesBook_Rides_Column12Visible;
        private bool _ridesBook_Rides_Column13Visible;
        private bool _ridesBook_Rides_Column14Visible;
        private bool _ridesBook_Rides_Column15Visible;
        private bool _ridesBook_Rides_Column16Visible;
        private bool _ridesBook_Rides_Column17Visible;
        private bool _ridesBook_Rides_Column18Visible;
        private bool _ridesBook_Rides_Column19Visible;
        private bool _ridesBook_Rides_Column20Visible;
        private bool _ridesBook_Rides_Column21Visible;
        private bool _ridesBook_Rides_Column22Visible;
        private bool _ridesBook_Rides_Column23Visible;
        private bool _ridesBook_Rides_Column24Visible;
        private bool _ridesBook_Rides_Column25Visible;
        private bool _ridesBook_Rides_Column26Visible;
        private bool _ridesBook_Rides_Column27Visible;
        private bool _ridesBook_Rides_Column28Visible;
        private bool _ridesBook_Rides_Column29Visible;
        private bool _ridesBook_Rides_Column30Visible;
        private bool _ridesBook_Rides_Column31Visible;
        private bool _ridesBook_Rides_Column32Visible;
        private bool _ridesBook_Rides_Column33Visible;
        private bool _ridesBook_Rides_Column34Visible;
        private bool _ridesBook_Rides_Column35Visible;
        private bool _ridesBook_Rides_Column36Visible;
        private bool _ridesBook_Rides_Column37Visible;
        private bool _ridesBook_Rides_Column38Visible;
        private bool _ridesBook_Rides_Column39Visible;
        private bool _ridesBook_Rides_Column40Visible;
        /// <summary>
        /// Highest Rides index, the 42nd flag counting from 0. A Rides column 42 would need both a
        /// new field here and a new property that locks on syncObj the way the others do.
        /// </summary>
        private bool _ridesBook_Rides_Column41Visible;

        /// <summary>
        /// Days flags, indices 0 to 38, 39 fields in all, numbered apart from the Rides set. Days
        /// column 5 and Rides column 5 are therefore two unrelated values, and both start false.
        /// </summary>
        private bool _ridesBook_Days_Column0Visible;
        private bool _ridesBook_Days_Column1Visible;
        private bool _ridesBook_Days_Column2Visible;
        private bool _ridesBook_Days_Column3Visible;
        private bool _ridesBook_Days_Column4Visible;
        private bool _ridesBook_Days_Column5Visible;
        private bool _ridesBook_Days_Column6Visible;
        private bool _ridesBook_Days_Column7Visible;
        private bool _ridesBook_Days_Column8Visible;
        private bool _ridesBook_Days_Column9Visible;
        private bool _ridesBook_Days_Column10Visible;
        private bool _ridesBook_Days_Column11Visible;
        private bool _ridesBook_Days_Column12Visible;
        private bool _ridesBook_Days_Column13Visible;
        private bool _ridesBook_Days_Column14Visible;
        private bool _ridesBook_Days_Column15Visible;
        private bool _ridesBook_Days_Column16Visible;
        private bool _ridesBook_Days_Column17Visible;
        private bool _ridesBook_Days_Column18Visible;
        private bool _ridesBook_Days_Column19Visible;
        private bool _ridesBook_Days_Column20Visible;
        private bool _ridesBook_Days_Column21Visible;
        private bool _ridesBook_Days_Column22Visible;
        private bool _ridesBook_Days_Column23Visible;
        private bool _ridesBook_Days_Column24Visible;
        private bool _ridesBook_Days_Column25Visible;
        private bool _ridesBook_Days_Column26Visible;
        private bool _ridesBook_Days_Column27Visible;
        private bool _ridesBook_Days_Column28Visible;
        private bool _ridesBook_Days_Column29Visible;
        private bool _ridesBook_Days_Column30Visible;
        private bool _ridesBook_Days_Column31Visible;
        private bool _ridesBook_Days_Column32Visible;
        private bool _ridesBook_Days_Column33Visible;
        private bool _ridesBook_Days_Column34Visible;
        private bool _ridesBook_Days_Column35Visible;
        private bool _ridesBook_Days_Column36Visible;
        private bool _ridesBook_Days_Column37Visible;
        /// <summary>
        /// Highest Days index, the 39th flag.
        /// </summary>
        private bool _ridesBook_Days_Column38Visible;

        /// <summary>
        /// Months flags, indices 0 to 35, 36 fields in all, again numbered on their own and
        /// starting false like the other two sets.
        /// </summary>
        private bool _ridesBook_Months_Column0Visible;
        private bool _ridesBook_Months_Column1Visible;
        private bool _ridesBook_Months_Column2Visible;
        private bool _ridesBook_Months_Column3Visible;
        private bool _ridesBook_Months_Column4Visible;
        private bool _ridesBook_Months_Column5Visible;
        private bool _ridesBook_Months_Column6Visible;
        private bool _ridesBook_Months_Column7Visible;
        private bool _ridesBook_Months_Column8Visible;
        private bool _ridesBook_Months_Column9Visible;
        private bool _ridesBook_Months_Column10Visible;
        private bool _ridesBook_Months_Column11Visible;
        private bool _ridesBook_Months_Column12Visible;
        private bool _ridesBook_Months_Column13Visible;
        private bool _ridesBook_Months_Column14Visible;
        private bool _ridesBook_Months_Column15Visible;
        private bool _ridesBook_Months_Column16Visible;
        private bool _ridesBook_Months_Column17Visible;
        private bool _ridesBook_Months_Column18Visible;
        private bool _ridesBook_Months_Column19Visible;
        private bool _ridesBook_Months_Column20Visible;
        private bool _ridesBook_Months_Column21Visible;
        private bool _ridesBook_Months_Column22Visible;
        private bool _ridesBook_Months_Column23Visible;
        private bool _ridesBook_Months_Column24Visible;
        private bool _ridesBook_Months_Column25Visible;
        private bool _ridesBook_Months_Column26Visible;
        private bool _ridesBook_Months_Column27Visible;
        private bool _ridesBook_Months_Column28Visible;
        private bool _ridesBook_Months_Column29Visible;
        private bool _ridesBook_Months_Column30Visible;
        private bool _ridesBook_Months_Column31Visible;
        private bool _ridesBook_Months_Column32Visible;
        private bool _ridesBook_Months_Column33Visible;
        private bool _ridesBook_Months_Column34Visible;
        /// <summary>
        /// Highest Months index, the 36th flag.
        /// </summary>
        private bool _ridesBook_Months_Column35Visible;
        
        /// <summary>
        /// The only lock in the class, shared by all 117 properties across the three sets. It is
        /// private, so a subclass cannot take it, and no outside caller can hold it across several
        /// properties to read a consistent group. Each accessor holds it only for one read or one
        /// write and takes no other lock meanwhile. Threads that use different columns may wait
        /// briefly on each other, but they cannot deadlock through this object.
        /// </summary>
        private object syncObj = new object();


        /// <summary>
        /// First Rides property. It shows the pattern every property below repeats: the getter
        /// returns its own field under the lock, and the setter assigns its own field under the
        /// same lock.
        /// </summary>
        public virtual bool RidesBook_Rides_Column0Visible
        {
            // Getter and setter each lock on their own. A toggle such as
            // s.RidesBook_Rides_Column0Visible = !s.RidesBook_Rides_Column0Visible is two separate
            // locked steps. If two threads toggle at once, both can read false and both write
            // true, so the flag ends true after two toggles instead of returning to false.
            get
            {
                // The return is inside the lock block. The lock statement releases the monitor
                // whenever the block is left, by return or by exception, so the value is copied
                // out while the lock is held and the lock is never kept after the getter returns.
                lock (syncObj)
                {
                    // A bool read is atomic on its own. Taking the lock adds ordering: a value
                    // written under this lock by one thread is visible to a later locked read on
                    // another thread.
                    return _ridesBook_Rides_Column0Visible;
                }
            }
            // This lock has no braces, so it covers only the single assignment that follows, which
            // is all the setter does. Writing the value a flag already holds still takes the lock
            // and writes again. Nothing is raised when a flag changes, so code that shows the
            // columns must read the properties again to see new values.
            set { lock (syncObj)
                      _ridesBook_Rides_Column0Visible = value; }
        }

        /// <summary>
        /// Each property stands alone. Setting Column1 leaves Column0 and every other flag as they
        /// were, and no value is rejected, since both true and false are stored as given.
        /// </summary>
        public virtual bool RidesBook_Rides_Column1Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column1Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column1Visible = value; }
        }

        /// <summary>
        /// A caller that reads a whole set one property at a time, for example Rides Column0
        /// through Column41 to lay out a table, takes and releases the lock once per property. A
        /// write from another thread between two of those reads can leave the caller with a mix of
        /// old and new flags. The class offers no call that reads or sets a set at once.
        /// </summary>
        public virtual bool RidesBook_Rides_Column2Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column2Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column2Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column3Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column3Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column3Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column4Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column4Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column4Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column5Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column5Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column5Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column6Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column6Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column6Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column7Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column7Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column7Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column8Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column8Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column8Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column9Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column9Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column9Visible = value; }
        }

        /// <summary>
        /// Two-digit indices follow the same naming without zero padding. Column10 follows Column9
        /// by index, but a plain alphabetical sort of the names puts it between Column1 and
        /// Column2.
        /// </summary>
        public virtual bool RidesBook_Rides_Column10Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column10Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column10Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column11Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column11Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column11Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column12Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column12Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column12Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column13Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column13Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column13Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column14Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column14Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column14Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column15Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column15Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column15Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column16Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column16Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column16Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column17Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column17Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column17Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column18Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column18Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column18Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column19Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column19Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column19Visible = value; }
        }

        /// <summary>
        /// Index 20 is the 21st Rides flag, because numbering starts at 0. Property number and
        /// field number are always the same, so no offset is applied anywhere.
        /// </summary>
        public virtual bool RidesBook_Rides_Column20Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column20Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column20Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column21Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column21Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column21Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column22Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column22Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column22Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column23Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column23Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column23Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column24Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column24Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column24Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column25Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column25Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column25Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column26Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column26Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column26Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column27Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column27Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column27Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column28Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column28Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column28Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column29Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column29Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column29Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column30Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column30Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column30Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column31Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column31Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column31Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column32Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column32Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column32Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column33Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column33Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column33Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column34Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column34Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column34Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column35Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column35Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column35Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column36Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column36Visible;
                }
            }
            set { lock (syncObj)
                      _ridesBook_Rides_Column36Visible = value; }
        }

        public virtual bool RidesBook_Rides_Column37Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column37Visible;
                }
            }
            // This setter is written as a braced block, but it behaves exactly like the
            // single-line setters above: one locked assignment to this column's own field.
            set
            {
                lock (syncObj)
                    _ridesBook_Rides_Column37Visible = value;
            }
        }

        public virtual bool RidesBook_Rides_Column38Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column38Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Rides_Column38Visible = value;
            }
        }

        public virtual bool RidesBook_Rides_Column39Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column39Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Rides_Column39Visible = value;
            }
        }

        public virtual bool RidesBook_Rides_Column40Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column40Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Rides_Column40Visible = value;
            }
        }

        /// <summary>
        /// Last Rides property, index 41, the 42nd of the 42 Rides flags.
        /// </summary>
        public virtual bool RidesBook_Rides_Column41Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Rides_Column41Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Rides_Column41Visible = value;
            }
        }


        /// <summary>
        /// First Days property. The Days set uses the same syncObj as Rides, so a write to a Days
        /// column waits while another thread is inside any Rides or Months accessor, and the
        /// reverse holds too.
        /// </summary>
        public virtual bool RidesBook_Days_Column0Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column0Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column0Visible = value;
            }
        }

        /// <summary>
        /// Like the Rides properties, each Days property reads and writes only the Days field with
        /// the same number. Days Column1 never affects Rides Column1 or Months Column1.
        /// </summary>
        public virtual bool RidesBook_Days_Column1Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column1Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column1Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column2Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column2Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column2Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column3Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column3Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column3Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column4Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column4Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column4Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column5Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column5Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column5Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column6Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column6Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column6Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column7Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column7Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column7Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column8Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column8Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column8Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column9Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column9Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column9Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column10Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column10Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column10Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column11Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column11Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column11Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column12Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column12Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column12Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column13Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column13Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column13Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column14Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column14Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column14Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column15Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column15Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column15Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column16Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column16Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column16Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column17Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column17Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column17Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column18Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column18Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column18Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column19Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column19Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column19Visible = value;
            }
        }

        /// <summary>
        /// Days index 20 is the 21st of the 39 Days flags. It has the same number as Rides Column20
        /// but stores a separate value.
        /// </summary>
        public virtual bool RidesBook_Days_Column20Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column20Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column20Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column21Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column21Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column21Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column22Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column22Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column22Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column23Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column23Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column23Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column24Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column24Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column24Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column25Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column25Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column25Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column26Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column26Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column26Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column27Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column27Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column27Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column28Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column28Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column28Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column29Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column29Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column29Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column30Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column30Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column30Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column31Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column31Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column31Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column32Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column32Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column32Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column33Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column33Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column33Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column34Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column34Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column34Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column35Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column35Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column35Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column36Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column36Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column36Visible = value;
            }
        }

        public virtual bool RidesBook_Days_Column37Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column37Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column37Visible = value;
            }
        }

        /// <summary>
        /// Last Days property, index 38, the 39th of the 39 Days flags.
        /// </summary>
        public virtual bool RidesBook_Days_Column38Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Days_Column38Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Days_Column38Visible = value;
            }
        }

        /// <summary>
        /// First Months property. It follows the same locked read and locked write pattern and
        /// shares the lock with the other two sets.
        /// </summary>
        public virtual bool RidesBook_Months_Column0Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column0Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column0Visible = value;
            }
        }

        /// <summary>
        /// Months Column1 is independent of Days Column1 and Rides Column1. All three start false
        /// and each changes only through its own setter.
        /// </summary>
        public virtual bool RidesBook_Months_Column1Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column1Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column1Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column2Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column2Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column2Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column3Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column3Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column3Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column4Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column4Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column4Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column5Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column5Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column5Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column6Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column6Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column6Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column7Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column7Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column7Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column8Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column8Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column8Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column9Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column9Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column9Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column10Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column10Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column10Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column11Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column11Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column11Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column12Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column12Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column12Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column13Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column13Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column13Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column14Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column14Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column14Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column15Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column15Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column15Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column16Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column16Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column16Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column17Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column17Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column17Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column18Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column18Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column18Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column19Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column19Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column19Visible = value;
            }
        }

        /// <summary>
        /// Months index 20 is the 21st of the 36 Months flags.
        /// </summary>
        public virtual bool RidesBook_Months_Column20Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column20Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column20Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column21Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column21Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column21Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column22Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column22Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column22Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column23Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column23Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column23Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column24Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column24Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column24Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column25Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column25Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column25Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column26Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column26Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column26Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column27Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column27Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column27Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column28Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column28Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column28Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column29Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column29Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column29Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column30Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column30Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column30Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column31Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column31Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column31Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column32Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column32Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column32Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column33Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column33Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column33Visible = value;
            }
        }

        public virtual bool RidesBook_Months_Column34Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column34Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column34Visible = value;
            }
        }

        /// <summary>
        /// Last Months property, index 35, the 36th of the 36 Months flags, and the last member of
        /// the class.
        /// </summary>
        public virtual bool RidesBook_Months_Column35Visible
        {
            get
            {
                lock (syncObj)
                {
                    return _ridesBook_Months_Column35Visible;
                }
            }
            set
            {
                lock (syncObj)
                    _ridesBook_Months_Column35Visible = value;
            }
        }
    }
}
