/*
 * Attached bool property that pushes its value into a ToggleButton's IsChecked, so a style or
 * binding can set the check state through this property.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Ixrazo.Utils.Silverlight.Controls
{
    // ******************************************************************
    public class ToggleButtonExtender
    {
        // Using a DependencyProperty as the backing store for IsChecked.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.RegisterAttached("IsChecked", typeof(bool), typeof(ToggleButtonExtender), new PropertyMetadata(OnChanged));

        public static bool GetIsChecked(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsCheckedProperty);
        }

        public static void SetIsChecked(DependencyObject obj, bool value)
        {
            obj.SetValue(IsCheckedProperty, value);
        }

        /// <summary>
        /// On any other element the value is stored and nothing else happens. The flow is one way:
        /// a user click changes IsChecked without updating this attached value.
        /// </summary>
        private static void OnChanged(DependencyObject o, DependencyPropertyChangedEventArgs args)
        {
            var check = o as ToggleButton;
            if (check != null)
            {
                check.IsChecked = (bool)args.NewValue;
            }
        }
    }
}
