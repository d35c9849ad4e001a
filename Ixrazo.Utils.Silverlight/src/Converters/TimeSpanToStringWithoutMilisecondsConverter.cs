/*
 * Formats a TimeSpan rounded to whole seconds, with a day prefix only when at least one full day
 * remains; any other value yields an empty string.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Ixrazo.Utils.Silverlight.Converters 
{
    public class TimeSpanToStringWithoutMilisecondsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is TimeSpan)
            {
                TimeSpan t = (TimeSpan)value;
                // Rebuilds the span from rounded total seconds, so 1:02:03.6 becomes 01:02:04 and
                // 0:00:59.5 carries over to 00:01:00.
                t = new TimeSpan(TimeSpan.TicksPerSecond * (long)Math.Round(t.TotalSeconds));
                if (t.Days > 0)
                {
                    // One day, two hours, three minutes and four seconds prints as 1.02:03:04.
                    return string.Format("{0}.{1:d2}:{2:d2}:{3:d2}", t.Days, t.Hours, t.Minutes, (int)Math.Round(t.Seconds + t.Milliseconds / 1000.0));
                }
                else
                {
                    return string.Format("{0:d2}:{1:d2}:{2:d2}", t.Hours, t.Minutes, (int)Math.Round(t.Seconds + t.Milliseconds / 1000.0));
                }
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
