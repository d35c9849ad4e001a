using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Ixrazo.Utils.Silverlight.Converters
{
    public class BooleanToVisibilityInverseConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Inverse of the usual mapping: true collapses the element. Values that are not bool, null
        /// included, count as false and leave it visible.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool visible = false;

            // The value might not be a valid bool or System.Nullable<bool>, so we have to check
            if (value is bool)
            {
                visible = (bool)value;
            }
            else if (value is bool?)
            {
                // We can cast it to a System.Nullable<bool> and get the value
                var nullable = (bool?)value;

                // If it has a value, extract it.  Otherwise, assume true
                visible = nullable.HasValue ? nullable.Value : true;
            }

            // A true value collapses the element; false or
            // no value at all leaves it visible
            return visible ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Collapsed maps back to true; any value that is not a Visibility also maps to true.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Visibility)
                return (Visibility)value == Visibility.Collapsed;
            return true;
        }

        #endregion
    }
}
