// Stand-in for Silverlight's System.Windows.Data bindings: a binding is recorded on its element,
// and UpdateSource is a no-op (no binding engine: the view models are driven directly).
using System;
using System.Globalization;

namespace System.Windows.Data
{
    public enum BindingMode { OneWay = 1, OneTime = 2, TwoWay = 3 }

    public enum UpdateSourceTrigger { Default = 0, Explicit = 3 }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public class Binding
    {
        public Binding() { }
        public Binding(string path) { Path = new PropertyPath(path); }
        public PropertyPath Path { get; set; }
        public BindingMode Mode { get; set; }
        public object Source { get; set; }
        public string ElementName { get; set; }
        public RelativeSource RelativeSource { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public CultureInfo ConverterCulture { get; set; }
        public UpdateSourceTrigger UpdateSourceTrigger { get; set; }
        public bool ValidatesOnExceptions { get; set; }
        public bool ValidatesOnDataErrors { get; set; }
        public bool ValidatesOnNotifyDataErrors { get; set; }
        public bool NotifyOnValidationError { get; set; }
        public string StringFormat { get; set; }
        public object FallbackValue { get; set; }
        public object TargetNullValue { get; set; }
    }

    public enum RelativeSourceMode { TemplatedParent = 1, Self = 2, FindAncestor = 3 }

    public class RelativeSource
    {
        public RelativeSource() { }
        public RelativeSource(RelativeSourceMode mode) { Mode = mode; }
        public RelativeSourceMode Mode { get; set; }
    }

    public class BindingExpressionBase { }

    public sealed class BindingExpression : BindingExpressionBase
    {
        internal BindingExpression(FrameworkElement target, DependencyProperty property, Binding binding)
        {
            Target = target;
            Property = property;
            ParentBinding = binding;
        }

        internal FrameworkElement Target { get; private set; }
        internal DependencyProperty Property { get; private set; }
        public Binding ParentBinding { get; private set; }
        public object DataItem { get { return ParentBinding.Source ?? Target.DataContext; } }

        /// <summary>Writes the target's value to the source property that the binding's path names.</summary>
        public void UpdateSource()
        {
            object o = DataItem;
            if (o == null || ParentBinding.Path == null || string.IsNullOrEmpty(ParentBinding.Path.Path)) return;
            string[] parts = ParentBinding.Path.Path.Split('.');
            for (int i = 0; i < parts.Length - 1 && o != null; i++)
            {
                var step = o.GetType().GetProperty(parts[i]);
                o = step == null ? null : step.GetValue(o, null);
            }
            var pi = o == null ? null : o.GetType().GetProperty(parts[parts.Length - 1]);
            if (pi == null || !pi.CanWrite) return;
            object v = Target.GetValue(Property);
            if (ParentBinding.Converter != null)
                v = ParentBinding.Converter.ConvertBack(v, pi.PropertyType, ParentBinding.ConverterParameter, ParentBinding.ConverterCulture ?? CultureInfo.CurrentCulture);
            else if (v != null && !pi.PropertyType.IsInstanceOfType(v))
                v = System.Convert.ChangeType(v, Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType, CultureInfo.CurrentCulture);
            pi.SetValue(o, v, null);
        }
    }
}

namespace System.Windows
{
    public sealed class PropertyPath
    {
        public PropertyPath(string path, params object[] pathParameters) { Path = path; }
        public PropertyPath(object parameter) { Path = parameter == null ? null : parameter.ToString(); }

        /// <summary>XAML: a path written as attribute text (Storyboard.TargetProperty="...").</summary>
        internal static PropertyPath Parse(string path) { return new PropertyPath(path); }
        public string Path { get; private set; }
    }
}
