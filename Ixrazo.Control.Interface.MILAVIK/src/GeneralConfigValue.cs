/*
 * Stores one named configuration value as a pair of strings, and each string is checked against
 * its column length limit when it is set.
 */
using System;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class GeneralConfigValue : VersionedBusinessObjectBase
    {
        public GeneralConfigValue() : base() { }

        private string _valueName;
        public virtual string ValueName
        {
            get
            {
                return _valueName;
            }
            set
            {
                // Null passes the check. A string exactly at the limit is accepted, one character
                // longer throws, and after a throw the previous value stays in place.
                if ((value != null) && (value.Length > StringPropertiesLengthLimits.GeneralConfigValue_ValueName_ColumnLength))
                    throw new ArgumentOutOfRangeException("ValueName", string.Format("Max length is: {0}", StringPropertiesLengthLimits.GeneralConfigValue_ValueName_ColumnLength));
                _valueName = value;
            }
        }

        private string _actualValue;
        public virtual string ActualValue
        {
            get
            {
                return _actualValue;
            }
            set
            {
                // The same rule as ValueName applies, with its own limit.
                if ((value != null) && (value.Length > StringPropertiesLengthLimits.GeneralConfigValue_ActualValue_ColumnLength))
                    throw new ArgumentOutOfRangeException("ActualValue", string.Format("Max length is: {0}", StringPropertiesLengthLimits.GeneralConfigValue_ActualValue_ColumnLength));
                _actualValue = value;
            }
        }
    }
}
