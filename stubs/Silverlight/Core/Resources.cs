// Stand-in for Silverlight's resource dictionaries, kept as data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace System.Windows
{
    public class ResourceDictionary : DependencyObject, IEnumerable
    {
        private readonly Dictionary<object, object> items = new Dictionary<object, object>();
        private readonly Collection<ResourceDictionary> merged = new Collection<ResourceDictionary>();

        /// <summary>
        /// Setting Source only stores the URI and loads nothing, so no entries come from it,
        /// whereas Silverlight fills the dictionary from the XAML that the URI names.
        /// </summary>
        public Uri Source { get; set; }

        /// <summary>The element whose Resources this is: the name scope of the storyboards it holds.</summary>
        internal FrameworkElement Owner { get; set; }

        public Collection<ResourceDictionary> MergedDictionaries { get { return merged; } }

        public int Count { get { return items.Count; } }

        public object this[object key]
        {
            get
            {
                object v;
                if (items.TryGetValue(key, out v)) return v;
                for (int i = merged.Count - 1; i >= 0; i--)
                    if (merged[i].Contains(key)) return merged[i][key];
                return null;
            }
            set { items[key] = value; Adopt(value); }
        }

        public void Add(object key, object value) { items.Add(key, value); Adopt(value); }

        private void Adopt(object value)
        {
            var storyboard = value as System.Windows.Media.Animation.Storyboard;
            if (storyboard != null) storyboard.Dictionary = this;
        }

        public bool Contains(object key)
        {
            if (items.ContainsKey(key)) return true;
            foreach (var m in merged) if (m.Contains(key)) return true;
            return false;
        }

        public bool Remove(object key) { return items.Remove(key); }

        public void Clear() { items.Clear(); }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
