// Stand-in for Silverlight's item controls: ItemsControl with its ItemCollection (Items, or a view of
// ItemsSource that follows the source's changes), Primitives.Selector (SelectedIndex and
// SelectedItem kept consistent with each other and with the items, SelectionChanged). No item
// containers are generated and nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace System.Windows.Controls
{
    [ContentProperty("Items")]
    public class ItemsControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ItemsControl), new PropertyMetadata(null, OnItemsSourceChanged));
        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register("DisplayMemberPath", typeof(string), typeof(ItemsControl), new PropertyMetadata(null));

        private ItemCollection items;

        public ItemCollection Items { get { return items ?? (items = new ItemCollection(this)); } }
        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public string DisplayMemberPath { get { return (string)GetValue(DisplayMemberPathProperty); } set { SetValue(DisplayMemberPathProperty, value); } }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ItemsControl)d).Items.SetSource((IEnumerable)e.NewValue);
        }

        protected virtual void OnItemsChanged(NotifyCollectionChangedEventArgs e) { }

        internal void RaiseItemsChanged(NotifyCollectionChangedEventArgs e) { OnItemsChanged(e); }

        internal override IEnumerable<UIElement> GetVisualChildren()
        {
            foreach (object o in Items.ToArray())
            {
                var ui = o as UIElement;
                if (ui != null) yield return ui;
            }
        }
    }

    /// <summary>The items of an ItemsControl: its own list, or, with ItemsSource set, a read-only view of the source.</summary>
    public sealed class ItemCollection : IList, IEnumerable<object>, INotifyCollectionChanged
    {
        private readonly ItemsControl owner;
        private readonly List<object> items = new List<object>();
        private IEnumerable source;

        internal ItemCollection(ItemsControl owner) { this.owner = owner; }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public int Count { get { return items.Count; } }
        public bool IsReadOnly { get { return source != null; } }
        bool IList.IsFixedSize { get { return false; } }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return items; } }

        public object this[int index]
        {
            get { return items[index]; }
            set
            {
                CheckWritable();
                object old = items[index];
                FrameworkElement.Detach(old);
                items[index] = value;
                FrameworkElement.Attach(owner, value);
                Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, old, index));
            }
        }

        public void Add(object value) { Insert(items.Count, value); }

        int IList.Add(object value)
        {
            Add(value);
            return items.Count - 1;
        }

        public void Insert(int index, object value)
        {
            CheckWritable();
            items.Insert(index, value);
            FrameworkElement.Attach(owner, value);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, value, index));
        }

        public bool Remove(object value)
        {
            CheckWritable();
            int i = items.IndexOf(value);
            if (i < 0) return false;
            RemoveAt(i);
            return true;
        }

        void IList.Remove(object value) { Remove(value); }

        public void RemoveAt(int index)
        {
            CheckWritable();
            object old = items[index];
            items.RemoveAt(index);
            FrameworkElement.Detach(old);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, old, index));
        }

        public void Clear()
        {
            CheckWritable();
            DetachAll();
            items.Clear();
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public bool Contains(object value) { return items.Contains(value); }
        public int IndexOf(object value) { return items.IndexOf(value); }
        public void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public IEnumerator<object> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        internal object[] ToArray() { return items.ToArray(); }

        /// <summary>ItemsSource set or cleared: the items become the source's (as Silverlight, only on an empty Items).</summary>
        internal void SetSource(IEnumerable newSource)
        {
            if (source == null && newSource != null && items.Count > 0)
                throw new InvalidOperationException("Items collection must be empty before using ItemsSource.");
            var oldNotifier = source as INotifyCollectionChanged;
            if (oldNotifier != null) oldNotifier.CollectionChanged -= OnSourceChanged;
            source = newSource;
            var notifier = source as INotifyCollectionChanged;
            if (notifier != null) notifier.CollectionChanged += OnSourceChanged;
            Reload();
        }

        /// <summary>
        /// Every change of the source reloads all items and is reported as one Reset. Silverlight
        /// instead passes the source's own Add, Remove or Replace on to OnItemsChanged, so code
        /// that reacts to a single item here sees only a Reset.
        /// </summary>
        private void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e) { Reload(); }

        private void Reload()
        {
            DetachAll();
            items.Clear();
            if (source != null)
                foreach (object o in source) items.Add(o);
            foreach (object o in items) FrameworkElement.Attach(owner, o);
            Raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void DetachAll()
        {
            foreach (object o in items) FrameworkElement.Detach(o);
        }

        private void CheckWritable()
        {
            if (source != null) throw new InvalidOperationException("Operation not supported on read-only collection (ItemsSource is set).");
        }

        private void Raise(NotifyCollectionChangedEventArgs e)
        {
            owner.RaiseItemsChanged(e);
            if (CollectionChanged != null) CollectionChanged(this, e);
        }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList removedItems, IList addedItems)
        {
            if (removedItems == null) throw new ArgumentNullException("removedItems");
            if (addedItems == null) throw new ArgumentNullException("addedItems");
            RemovedItems = removedItems;
            AddedItems = addedItems;
        }

        public IList AddedItems { get; private set; }
        public IList RemovedItems { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>An item container that shows whether its item is selected (TabItem).</summary>
    internal interface ISelectableItem
    {
        void SetSelectedQuietly(bool selected);
    }
}

namespace System.Windows.Controls.Primitives
{
    /// <summary>An ItemsControl with one selected item: SelectedIndex and SelectedItem always agree with Items.</summary>
    public abstract class Selector : ItemsControl
    {
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(Selector), new PropertyMetadata(-1, OnSelectedIndexChanged));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(Selector), new PropertyMetadata(null, OnSelectedItemChanged));

        private bool syncing;

        internal Selector() { }

        public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }

        public event SelectionChangedEventHandler SelectionChanged;

        private static void OnSelectedIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var s = (Selector)d;
            if (s.syncing) return;
            int index = (int)e.NewValue;
            if (index < -1 || index >= s.Items.Count)
            {
                s.SetQuietly(SelectedIndexProperty, e.OldValue); // out of range: ignored
                return;
            }
            s.Select(index, index < 0 ? null : s.Items[index], s.SelectedItem);
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var s = (Selector)d;
            if (s.syncing) return;
            int index = e.NewValue == null ? -1 : s.Items.IndexOf(e.NewValue);
            if (e.NewValue != null && index < 0)
            {
                s.SetQuietly(SelectedItemProperty, e.OldValue); // not one of the items: ignored
                return;
            }
            s.Select(index, e.NewValue, e.OldValue);
        }

        private void SetQuietly(DependencyProperty dp, object value)
        {
            syncing = true;
            try { SetValue(dp, value); }
            finally { syncing = false; }
        }

        /// <summary>Sets both properties, marks the containers and raises SelectionChanged if the item changed.</summary>
        private void Select(int index, object item, object oldItem)
        {
            syncing = true;
            try
            {
                SetValue(SelectedIndexProperty, index);
                SetValue(SelectedItemProperty, item);
            }
            finally { syncing = false; }
            if (Equals(oldItem, item)) return;
            var oldContainer = oldItem as ISelectableItem;
            if (oldContainer != null) oldContainer.SetSelectedQuietly(false);
            var newContainer = item as ISelectableItem;
            if (newContainer != null) newContainer.SetSelectedQuietly(true);
            var removed = oldItem == null ? new object[0] : new[] { oldItem };
            var added = item == null ? new object[0] : new[] { item };
            OnSelectionChanged(new SelectionChangedEventArgs(removed, added) { OriginalSource = this });
        }

        internal virtual void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (SelectionChanged != null) SelectionChanged(this, e);
        }

        /// <summary>A container's IsSelected was set: select it, or clear the selection if it was the selected one.</summary>
        internal void ContainerSelectionChanged(object container, bool selected)
        {
            int index = Items.IndexOf(container);
            if (index < 0) return;
            if (selected) Select(index, container, SelectedItem);
            else if (Equals(SelectedItem, container)) Select(-1, null, SelectedItem);
        }

        /// <summary>The items changed: the selection follows its item, or is cleared if the item went away.</summary>
        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            object selected = SelectedItem;
            if (selected == null)
            {
                if (SelectedIndex != -1) SetQuietly(SelectedIndexProperty, -1);
                return;
            }
            int index = Items.IndexOf(selected);
            if (index < 0) Select(-1, null, selected);
            else if (index != SelectedIndex) SetQuietly(SelectedIndexProperty, index);
        }
    }
}
