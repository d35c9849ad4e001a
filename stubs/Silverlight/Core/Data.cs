// Stand-in for Silverlight's System.Windows.Data bindings: a binding carries the value at its path
// of its source (the binding's Source, else the element's DataContext) into the target when it is
// set, when the DataContext changes and when the source raises PropertyChanged; a TwoWay binding
// writes the target's changes back to the source. No validation.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace System.Windows.Data
{
    public enum BindingMode { OneWay = 1, OneTime = 2, TwoWay = 3 }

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
    }

    public class BindingExpressionBase { }

    public sealed class BindingExpression : BindingExpressionBase
    {
        private readonly object plainTarget;
        private readonly PropertyInfo plainProperty;
        private INotifyPropertyChanged listened;
        private bool writing;

        internal BindingExpression(FrameworkElement target, DependencyProperty property, Binding binding)
        {
            Target = target;
            Property = property;
            ParentBinding = binding;
        }

        /// <summary>XAML: binds a plain property of an object that is not an element (a transform); the element that holds it gives the DataContext.</summary>
        internal BindingExpression(FrameworkElement holder, object target, PropertyInfo property, Binding binding)
        {
            Target = holder;
            plainTarget = target;
            plainProperty = property;
            ParentBinding = binding;
        }

        internal FrameworkElement Target { get; private set; }
        internal DependencyProperty Property { get; private set; }
        public Binding ParentBinding { get; private set; }
        public object DataItem { get { return ParentBinding.Source ?? Target.DataContext; } }

        private bool WholeSource { get { return ParentBinding.Path == null || string.IsNullOrEmpty(ParentBinding.Path.Path); } }

        /// <summary>Takes the source anew (set, DataContext changed): carries its value into the target and listens to its PropertyChanged.</summary>
        internal void Refresh()
        {
            Detach();
            object item = DataItem;
            listened = ParentBinding.Mode == BindingMode.OneTime ? null : item as INotifyPropertyChanged;
            if (listened != null) listened.PropertyChanged += OnSourceChanged;
            UpdateTarget(item);
        }

        internal void Detach()
        {
            if (listened != null) listened.PropertyChanged -= OnSourceChanged;
            listened = null;
        }

        private void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName) || (!WholeSource && e.PropertyName == ParentBinding.Path.Path.Split('.')[0]))
                UpdateTarget(sender);
        }

        /// <summary>Writes the value at the path of the source into the target (a source or path that cannot be read leaves the target as it is).</summary>
        private void UpdateTarget(object item)
        {
            if (item == null) return;
            object v = item;
            if (!WholeSource)
            {
                PropertyInfo pi;
                object o = Last(item, out pi);
                if (pi == null || !pi.CanRead) return;
                v = pi.GetValue(o, null);
            }
            v = To(v, Property != null ? Property.PropertyType : plainProperty.PropertyType);
            writing = true;
            try
            {
                if (Property != null) Target.SetValue(Property, v);
                else plainProperty.SetValue(plainTarget, v, null);
            }
            finally { writing = false; }
        }

        /// <summary>The target changed: a TwoWay binding writes it to the source, unless the binding wrote it.</summary>
        internal void TargetChanged()
        {
            if (!writing && ParentBinding.Mode == BindingMode.TwoWay)
                UpdateSource();
        }

        /// <summary>Writes the target's value to the source property that the binding's path names.</summary>
        public void UpdateSource()
        {
            if (WholeSource) return;
            PropertyInfo pi;
            object o = Last(DataItem, out pi);
            if (pi == null || !pi.CanWrite) return;
            object v = Property != null ? Target.GetValue(Property) : plainProperty.GetValue(plainTarget, null);
            pi.SetValue(o, To(v, pi.PropertyType), null);
        }

        /// <summary>The object that holds the path's last property, and that property (null when the path does not lead to it).</summary>
        private object Last(object o, out PropertyInfo pi)
        {
            string[] parts = ParentBinding.Path.Path.Split('.');
            for (int i = 0; i < parts.Length - 1 && o != null; i++)
            {
                var step = o.GetType().GetProperty(parts[i]);
                o = step == null ? null : step.GetValue(o, null);
            }
            pi = o == null ? null : o.GetType().GetProperty(parts[parts.Length - 1]);
            return o;
        }

        private static object To(object v, Type type)
        {
            Type plain = Nullable.GetUnderlyingType(type) ?? type;
            if (v == null) return type.IsValueType && plain == type ? Activator.CreateInstance(type) : null;
            return type.IsInstanceOfType(v) ? v : System.Convert.ChangeType(v, plain, CultureInfo.CurrentCulture);
        }
    }
}

namespace System.Windows
{
    public sealed class PropertyPath
    {
        public PropertyPath(string path, params object[] pathParameters) { Path = path; }

        /// <summary>XAML: a path written as attribute text (Storyboard.TargetProperty="...").</summary>
        internal static PropertyPath Parse(string path) { return new PropertyPath(path); }
        public string Path { get; private set; }
    }
}
