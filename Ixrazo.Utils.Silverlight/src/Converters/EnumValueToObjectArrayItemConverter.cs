using System;
using System.Windows.Data;
using System.Globalization;
using System.Resources;

namespace Ixrazo.Utils.Silverlight.Converters
{
    /// <summary>
    /// converts the enum value into related object from the array of object. The array is given as a parameter. Thanks it the graphical the lookup tables could be defined or overwritten in e.g. the application level
    /// All values of the enum 'Value' must be contained in the array. The 'Value' presents the index in the array
    /// </summary>
    public class EnumValueToObjectArrayItemConverter : IValueConverter
    {
        /// <summary>
        /// parameter must be an ObjectArray, otherwise the cast throws. The value, usually an enum,
        /// is converted to int and used as the index. For example a member with value 2 returns
        /// Items[2].
        /// </summary>
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            var objArray = ((ObjectArray)parameter).Items;
            int requestedIndex = (int)System.Convert.ChangeType(value, typeof(int), null);

            // An index at or past Count throws here rather than returning an item.
            if (objArray.Count <= requestedIndex)
            {
                throw new ArgumentOutOfRangeException(
                        String.Format("array of objects given as 'parameter' doesn`t contain the minimum requested items {0}, but: {1} items only. Null is returned as converted value", requestedIndex, objArray.Count));
            }

            return objArray[requestedIndex];
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
