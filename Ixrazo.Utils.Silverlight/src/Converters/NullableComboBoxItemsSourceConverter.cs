/*
 * Puts the converter parameter at the front of a bound items collection when it is not already in
 * it. The collection itself is changed and then returned as the same instance.
 */
namespace Ixrazo.Utils.Silverlight.Converters
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Windows.Data;

    public class NullableComboBoxItemsSourceConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,
                              CultureInfo culture)
        {
            // Declared dynamic so Insert is bound at run time; the collection must have an
            // Insert(int, item) method that accepts the parameter.
            dynamic items = value;
            if (items != null && parameter != null)
            {
                // Non-generic collections pass through untouched.
                if (items.GetType().IsGenericType)
                {
                    // Membership is checked with reference equality on object, not with Equals.
                    foreach (var item in (IEnumerable) items)
                    {
                        if (item == parameter)
                        {
                            return value;
                        }
                    }

                    items.Insert(0, parameter);
                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
