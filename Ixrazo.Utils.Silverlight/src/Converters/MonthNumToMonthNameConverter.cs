/*
 * Turns a month number into its name in the current thread's UI culture, not the culture passed
 * in; the value must be a boxed int, and GetMonthName rejects numbers outside 1 to 13.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Threading;

namespace Ixrazo.Utils.Silverlight.Converters 
{
    public class MonthNumToMonthNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            return Thread.CurrentThread.CurrentUICulture.DateTimeFormat.GetMonthName((int)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
