/*
 * Holds one ride reason's description text as a record object whose single property is read and
 * written under the syncObj lock. The setter cuts input to the description column length and
 * stores an empty string for null, and the getter also replaces a null field with an empty string,
 * so ReasonDescription and ToString never return null.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// ActiveRecord class for table 'RidesBookRideReason'.
    /// </summary>
    public class RidesBookRideReason
        : VersionedBusinessObjectBase
    {
        #region Private directs Properties

        // Table 'RidesBookRideReason'
        private string _reasonDescription; // Column 'Description'

        #endregion


        #region Public Properties

        public virtual string ReasonDescription
        {
            get
            {
            {
                lock (syncObj)
                {
                            // The field is null until something is assigned, so the first read
                            // stores an empty string in its place and later reads return that same
                            // string.
                            if (_reasonDescription == null)
                            {
                                _reasonDescription = string.Empty;
                            }
                return _reasonDescription;
                }
            }
            }
            set
            {
            {
                lock (syncObj)
                {
                    if (value != null)
                    {
                        // Overlong input is truncated, not rejected: with a limit of 5,
                        // "Breakdown" is stored as "Break".
                        if (value.Length > StringPropertiesLengthLimits.RidesBookRideReasonDescriptionColumnLength)
                        {
                            _reasonDescription = value.Substring(0, StringPropertiesLengthLimits.RidesBookRideReasonDescriptionColumnLength);
                        }
                        else
                        {
                            _reasonDescription = value;
                        }
                    }
                    else
                    {
                        _reasonDescription = string.Empty;
                    }
                }
            }
            }
        }



        #endregion

        #region Constructor

        public override string ToString()
        {
            return ReasonDescription;
        }
        #endregion
    }
}
