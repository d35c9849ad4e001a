/*
 * Maps true to Visible and everything else, including null and non-Boolean values, to Collapsed;
 * ConvertBack yields true only for Visibility.Visible and false for anything else.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Ixrazo.Utils.Silverlight.Converters
{
    public class BooleanToVisibilityConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            Boolean visibilRequested = false;

            if (value is Boolean)
                visibilRequested = (Boolean)value;
            else if(value is Boolean?)
            {
                Boolean? nullableBool = (Boolean?) value;
                visibilRequested = nullableBool != null ? nullableBool.Value : false;
            }
                

            return visibilRequested ? Visibility.Visible : Visibility.Collapsed;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            return ((value is Visibility) && ((Visibility)value) == Visibility.Visible);
        }
    }
}
