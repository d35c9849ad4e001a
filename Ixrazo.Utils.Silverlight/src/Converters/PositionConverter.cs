/*
 * Formats a signed int as a degrees, minutes and seconds string using the Conversion helpers. When
 * the value is not an int, it shows the string parameter, or "??" if there is none.
 */
namespace Ixrazo.Utils.Silverlight.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using Ixrazo.Utils.SysSIL.Portable;

    public class PositionConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value is int)
            {
                // The magnitude is split so that the sign appears only once, in front; each
                // Conversion result is converted back with its paired call and subtracted, leaving
                // the remainder for the next, smaller unit.
                int milliseconds = Math.Abs((int) value);
                int degrees = Conversion.MsToSt(milliseconds);

                milliseconds -= Conversion.StToMs(degrees);
                int minutes = Conversion.MsToMin(milliseconds);

                milliseconds -= Conversion.MinToMs(minutes);
                float seconds = Conversion.MsToSec(milliseconds);
                if ((int) value < 0)
                {
                    // The fixed en-US culture keeps a decimal point whatever culture the binding
                    // passes; e.g. 12, 5 and 3.456 give "-12° 5' 3.46''".
                    return
                        string.Format(new CultureInfo("en-US"), "-{0:D1}° {1:D1}' {2:F2}''",
                                      degrees, minutes, seconds);
                }
                return string.Format(new CultureInfo("en-US"), "{0:D1}° {1:D1}' {2:F2}''",
                                     degrees, minutes, seconds);
            }

            // A string parameter serves as the fallback text for null or non-int values.
            if (parameter != null && parameter is string)
            {
                return parameter;
            }
            return "??";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
