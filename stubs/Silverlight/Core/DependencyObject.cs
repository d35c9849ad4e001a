// Stand-in for Silverlight's dependency property system: values are kept per object, change
// callbacks are called; no styles, animation or data binding evaluation.
using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace System.Windows
{
    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public Dispatcher Dispatcher { get { return Dispatcher.Main; } }

        public bool CheckAccess() { return Dispatcher.CheckAccess(); }

        public object GetValue(DependencyProperty dp)
        {
            object v;
            // Only a value set on this object or the registered default is read, so a value set on
            // an ancestor is never seen here, unlike Silverlight, where inheriting properties such
            // as FontSize take the nearest ancestor's value.
            if (values.TryGetValue(dp, out v)) return v;
            return dp.GetDefaultValue();
        }

        public object ReadLocalValue(DependencyProperty dp)
        {
            object v;
            return values.TryGetValue(dp, out v) ? v : DependencyProperty.UnsetValue;
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            object old = GetValue(dp);
            // Any value is stored as given, with no check against the registered PropertyType,
            // where Silverlight's SetValue throws ArgumentException for a value of the wrong type.
            values[dp] = value;
            if (!Equals(old, value)) OnPropertyChanged(dp, old, value);
        }

        public void ClearValue(DependencyProperty dp)
        {
            object old = GetValue(dp);
            values.Remove(dp);
            object now = GetValue(dp);
            if (!Equals(old, now)) OnPropertyChanged(dp, old, now);
        }

        internal virtual void OnPropertyChanged(DependencyProperty dp, object oldValue, object newValue)
        {
            var md = dp.GetMetadata();
            if (md != null && md.PropertyChangedCallback != null)
                md.PropertyChangedCallback(this, new DependencyPropertyChangedEventArgs(dp, oldValue, newValue));
        }
    }

    public sealed class DependencyProperty
    {
        public static readonly object UnsetValue = new object();

        private readonly PropertyMetadata metadata;

        private DependencyProperty(string name, Type propertyType, Type ownerType, PropertyMetadata metadata)
        {
            Name = name;
            PropertyType = propertyType;
            OwnerType = ownerType;
            this.metadata = metadata;
        }

        internal string Name { get; private set; }
        internal Type PropertyType { get; private set; }
        internal Type OwnerType { get; private set; }

        private static readonly List<DependencyProperty> registered = new List<DependencyProperty>();

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            return Add(new DependencyProperty(name, propertyType, ownerType, typeMetadata));
        }

        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
        {
            return Add(new DependencyProperty(name, propertyType, ownerType, defaultMetadata));
        }

        private static DependencyProperty Add(DependencyProperty dp)
        {
            lock (registered) registered.Add(dp);
            return dp;
        }

        /// <summary>The property registered under the name by the owner type named (any owner when null),
        /// preferring one whose owner is the target's type or a base of it (animations look properties up by name).</summary>
        internal static DependencyProperty Find(Type targetType, string name, string ownerTypeName)
        {
            DependencyProperty other = null;
            lock (registered)
            {
                for (int i = registered.Count - 1; i >= 0; i--)
                {
                    DependencyProperty dp = registered[i];
                    if (dp.Name != name) continue;
                    if (ownerTypeName != null && dp.OwnerType.Name != ownerTypeName) continue;
                    if (dp.OwnerType.IsAssignableFrom(targetType)) return dp;
                    if (other == null && ownerTypeName != null) other = dp;
                }
            }
            return other;
        }

        public PropertyMetadata GetMetadata(Type forType) { return metadata; }

        internal PropertyMetadata GetMetadata() { return metadata; }

        internal object GetDefaultValue()
        {
            if (metadata != null && metadata.DefaultValue != UnsetValue) return metadata.DefaultValue;
            return PropertyType.IsValueType ? Activator.CreateInstance(PropertyType) : null;
        }

        public override string ToString() { return OwnerType.Name + "." + Name; }
    }

    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

    public class PropertyMetadata
    {
        public PropertyMetadata(object defaultValue) : this(defaultValue, null) { }

        public PropertyMetadata(PropertyChangedCallback propertyChangedCallback) : this(DependencyProperty.UnsetValue, propertyChangedCallback) { }

        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
        {
            DefaultValue = defaultValue;
            PropertyChangedCallback = propertyChangedCallback;
        }

        public object DefaultValue { get; private set; }
        internal PropertyChangedCallback PropertyChangedCallback { get; private set; }
    }

    public sealed class DependencyPropertyChangedEventArgs : EventArgs
    {
        internal DependencyPropertyChangedEventArgs(DependencyProperty property, object oldValue, object newValue)
        {
            Property = property;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public DependencyProperty Property { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }
}
