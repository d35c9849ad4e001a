/*
 * Turns a bound value into display text, using the converter parameter as a composite format
 * string when one is given, and parses text back into the target type through that type's static
 * Parse(string) method.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Data;

namespace Ixrazo.Utils.Silverlight.Converters
{
    public class FormattedStringConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                String strFormat;
                if (parameter != null)
                {
                    strFormat = parameter.ToString();
                }
                else
                {
                    strFormat = string.Empty;
                }

                // The parameter is a full composite format, not a bare specifier: with "{0:N2}"
                // and 3.5 the result is 3.50 in a culture using a dot; the culture argument is not
                // passed on, so the current culture decides.
                if (!string.IsNullOrEmpty(strFormat))
                {
                    return string.Format(strFormat, value);
                }
                else
                {
                    return value.ToString();
                }
            }
            else
            {
                // A null value shows as an empty string rather than null.
                return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Retrieve the parse method that has 1 parameter, a string.
                MethodInfo method = targetType.GetMethod("Parse", new Type[] { typeof(string) });
                return method.Invoke(null, new object[] { value });

            }
            catch
            {
                // Any failure, whether targetType has no Parse(string) or parsing throws, surfaces
                // as this same ArgumentException with the catalog message.
                throw new ArgumentException(Resources.Catalog.Exception_InvalidDataFormatForConvert);
            }
        }
        #endregion
    }
}
