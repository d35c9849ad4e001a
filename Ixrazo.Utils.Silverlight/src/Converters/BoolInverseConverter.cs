/*
 * Negates a bool in both directions, so a binding can show the opposite of a flag and write the
 * opposite back.
 */
using System;
using System.Globalization;
using System.Windows.Data;


namespace Ixrazo.Utils.Silverlight.Converters
{
    // ******************************************************************
    public class BoolInverseConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a bool; null or another type makes the cast throw.
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }

        #endregion
    }
}
