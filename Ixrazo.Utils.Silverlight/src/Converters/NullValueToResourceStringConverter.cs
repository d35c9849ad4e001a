/*
 * Shows a bound value unchanged and, when it is null, shows a text from a resource manager
 * instead. The converter parameter is a sequence of key/value pairs that supplies both the manager
 * and the resource key. Whenever the lookup cannot be done, "??" is shown.
 */
namespace Ixrazo.Utils.Silverlight.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Resources;
    using System.Windows.Data;
    using Ixrazo.Utils.Silverlight.Interface;

    public class NullValueToResourceStringConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                return value;
            }
            // Only the values of the pairs are read; the keys are ignored.
            var data = parameter as IEnumerable<KeyValuePair<object, object>>;

            if (data != null)
            {
                ResourceManager resourceManager = null;
                string resourceKey = null;

                // The last provider and the last string value in the sequence win, e.g. values
                // [provider, "A", "B"] look up "B".
                foreach (var pair in data)
                {
                    if (pair.Value is IResourceManagerProvider)
                    {
                        resourceManager = ((IResourceManagerProvider) pair.Value).RM;
                    }
                    if (pair.Value is string)
                    {
                        resourceKey = pair.Value as string;
                    }
                }

                if (resourceManager != null && resourceKey != null)
                {
                    // A key that is absent from the resources gives null, which also becomes "??".
                    return resourceManager.GetString(resourceKey, culture) ??
                           "??";
                }
                return "??";
            }

            return "??";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversion is one-way only; any attempt to write back throws.
            throw new NotImplementedException();
        }

        #endregion
    }
}
