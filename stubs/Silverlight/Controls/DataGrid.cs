// Stand-in for the Silverlight SDK's DataGrid and its columns (System.Windows.Controls.Data.dll):
// the grid keeps its items (a view of ItemsSource that follows the source's changes), its columns
// and its selection (SelectedItem, SelectedIndex and SelectedItems always agree, SelectionChanged
// fires). No rows are made (no DataGridRow is ever in the visual tree) and nothing is drawn or
// scrolled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace System.Windows.Controls
{
    public abstract class DataGridColumn : DependencyObject
    {
        /// <summary>x:Name: Silverlight keeps it in the column's Name dependency property.</summary>
        internal string Name
        {
            get { return (string)GetValue(FrameworkElement.NameProperty); }
            set { SetValue(FrameworkElement.NameProperty, value); }
        }

        public object Header { get; set; }
        public Visibility Visibility { get; set; }
        public bool IsReadOnly { get; set; }
    }

    public class DataGridTemplateColumn : DataGridColumn { }

    /// <summary>The row of one item (the grid makes none: rows are not realized).</summary>
    public class DataGridRow : Control
    {
        internal int Index { get; set; } = -1;

        /// <summary>The index of the row's item in the grid's items.</summary>
        public int GetIndex() { return Index; }
    }

    public class DataGrid : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(DataGrid), new PropertyMetadata(null, OnItemsSourceChanged));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(DataGrid), new PropertyMetadata(null, OnSelectedItemChanged));
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(DataGrid), new PropertyMetadata(-1, OnSelectedIndexChanged));
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(DataGrid), new PropertyMetadata(false));

        private readonly List<object> items = new List<object>();
        private readonly ObservableCollection<DataGridColumn> columns = new ObservableCollection<DataGridColumn>();
        private readonly ObservableCollection<object> selectedItems = new ObservableCollection<object>();
        private bool syncing;
        private DataGridColumn currentColumn;

        public DataGrid()
        {
            selectedItems.CollectionChanged += OnSelectedItemsChanged;
        }

        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
        public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }
        public bool IsReadOnly { get { return (bool)GetValue(IsReadOnlyProperty); } set { SetValue(IsReadOnlyProperty, value); } }

        /// <summary>The selected items: the selected item first; more can be added.</summary>
        public IList SelectedItems { get { return selectedItems; } }

        /// <summary>
        /// Only columns added by code or markup are here. Silverlight's DataGrid has
        /// AutoGenerateColumns true by default, so it also makes a column for each public property
        /// of the items when ItemsSource is set.
        /// </summary>
        public ObservableCollection<DataGridColumn> Columns { get { return columns; } }

        /// <summary>The column of the current cell: the first visible column unless set.</summary>
        public DataGridColumn CurrentColumn
        {
            get
            {
                if (currentColumn != null && columns.Contains(currentColumn)) return currentColumn;
                foreach (var c in columns) if (c.Visibility == Visibility.Visible) return c;
                return null;
            }
            // Any column is stored, and the getter falls back when it is not in Columns.
            // Silverlight throws when CurrentColumn is set to a column of another grid or a
            // collapsed one.
            set { currentColumn = value; }
        }

        public event SelectionChangedEventHandler SelectionChanged;

        public void ScrollIntoView(object item, DataGridColumn column) { }

        // ---- items ----------------------------------------------------------------------------

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var g = (DataGrid)d;
            var oldNotifier = e.OldValue as INotifyCollectionChanged;
            if (oldNotifier != null) oldNotifier.CollectionChanged -= g.OnSourceCollectionChanged;
            var notifier = e.NewValue as INotifyCollectionChanged;
            if (notifier != null) notifier.CollectionChanged += g.OnSourceCollectionChanged;
            g.Reload();
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) { Reload(); }

        /// <summary>Takes the items anew from the source; the selection follows its item or is cleared.</summary>
        private void Reload()
        {
            items.Clear();
            var source = ItemsSource;
            if (source != null) foreach (object o in source) items.Add(o);

            var removed = new List<object>();
            foreach (object o in selectedItems) if (!items.Contains(o)) removed.Add(o);
            object selected = SelectedItem;
            int index = selected == null ? -1 : items.IndexOf(selected);
            if (removed.Count > 0)
            {
                syncing = true;
                try { foreach (object o in removed) selectedItems.Remove(o); }
                finally { syncing = false; }
                object first = selectedItems.Count > 0 ? selectedItems[0] : null;
                SetSelection(first, first == null ? -1 : items.IndexOf(first));
                RaiseSelectionChanged(removed, new List<object>());
            }
            else if (index != SelectedIndex)
            {
                SetSelection(selected, index);
            }
        }

        // ---- selection --------------------------------------------------------------------------

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var g = (DataGrid)d;
            if (g.syncing) return;
            int index = e.NewValue == null ? -1 : g.items.IndexOf(e.NewValue);
            if (e.NewValue != null && index < 0)
            {
                g.SetSelection(e.OldValue, g.SelectedIndex); // not one of the items: ignored
                return;
            }
            g.SelectOnly(e.NewValue, index);
        }

        private static void OnSelectedIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var g = (DataGrid)d;
            if (g.syncing) return;
            int index = (int)e.NewValue;
            if (index < -1 || index >= g.items.Count)
            {
                g.SetSelection(g.SelectedItem, (int)e.OldValue); // out of range: ignored
                return;
            }
            g.SelectOnly(index < 0 ? null : g.items[index], index);
        }

        /// <summary>The item becomes the only selected one (what a click on a row does).</summary>
        private void SelectOnly(object item, int index)
        {
            var removed = new List<object>();
            foreach (object o in selectedItems) if (!Equals(o, item)) removed.Add(o);
            bool adding = item != null && !selectedItems.Contains(item);
            syncing = true;
            try
            {
                selectedItems.Clear();
                if (item != null) selectedItems.Add(item);
                SetValue(SelectedItemProperty, item);
                SetValue(SelectedIndexProperty, index);
            }
            finally { syncing = false; }
            if (removed.Count > 0 || adding)
                RaiseSelectionChanged(removed, adding ? new List<object> { item } : new List<object>());
        }

        /// <summary>SelectedItems changed by the code: SelectedItem stays if still selected, else becomes the first selected.</summary>
        private void OnSelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (syncing) return;
            var added = new List<object>();
            if (e.NewItems != null)
                foreach (object o in e.NewItems)
                {
                    if (!items.Contains(o)) throw new ArgumentException("The item is not contained in the ItemsSource.");
                    added.Add(o);
                }
            var removed = new List<object>();
            if (e.OldItems != null) foreach (object o in e.OldItems) removed.Add(o);
            object selected = SelectedItem;
            if (selected == null || !selectedItems.Contains(selected))
            {
                object first = selectedItems.Count > 0 ? selectedItems[0] : null;
                SetSelection(first, first == null ? -1 : items.IndexOf(first));
            }
            RaiseSelectionChanged(removed, added);
        }

        private void SetSelection(object item, int index)
        {
            syncing = true;
            try
            {
                SetValue(SelectedItemProperty, item);
                SetValue(SelectedIndexProperty, index);
            }
            finally { syncing = false; }
        }

        private void RaiseSelectionChanged(IList removed, IList added)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, new SelectionChangedEventArgs(removed, added) { OriginalSource = this });
        }
    }
}
