/*
 * Binds a group of radio buttons to one enum property, each button passing the name of its member
 * as the converter parameter.
 */
namespace Ixrazo.Utils.Silverlight.Converters
{
    using System;
    using System.Windows;
    using System.Windows.Data;

    public class RadioButtonEnumConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var str = parameter as string;
            if (str == null)
                return DependencyProperty.UnsetValue;

            // A value that is not a defined member of its enum yields UnsetValue instead of true
            // or false.
            if (Enum.IsDefined(value.GetType(), value) == false)
                return DependencyProperty.UnsetValue;

            // Names are matched ignoring case, so with value Color.Red the parameter "red" gives
            // true and "Blue" gives false.
            var parameterValue = Enum.Parse(value.GetType(), str, true);
            return parameterValue.Equals(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var str = parameter as string;
            if (str == null)
                return DependencyProperty.UnsetValue;

            // Returns the named member only when the button is checked.
            if (true.Equals(value) == false)
                return DependencyProperty.UnsetValue;

            // The name is parsed into the binding's target type, not into the type of the current
            // value.
            return Enum.Parse(targetType, str, true);
        }
    }
}
