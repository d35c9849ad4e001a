// Stand-in for Silverlight's System.Windows.Data.PagedCollectionView (System.Windows.Data.dll):
// a view over a collection that really filters (Filter), sorts (SortDescriptions, property paths
// such as "Card.CardNumber") and pages (PageSize, PageIndex, MoveToPage with
// PageChanging/PageChanged). It follows the source's CollectionChanged, and reports each change of
// the view as a Reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace System.Windows.Data
{
    public sealed class PagedCollectionView : IPagedCollectionView, IEnumerable, INotifyCollectionChanged, INotifyPropertyChanged
    {
        private readonly IEnumerable source;
        private readonly SortDescriptionCollection sortDescriptions = new SortDescriptionCollection();
        private List<object> filtered = new List<object>(); // filtered and sorted, all pages
        private List<object> page = new List<object>();     // the items of the current page
        private Predicate<object> filter;
        private int pageSize;
        private int pageIndex;

        public PagedCollectionView(IEnumerable source)
        {
            if (source == null) throw new ArgumentNullException("source");
            this.source = source;
            var notifying = source as INotifyCollectionChanged;
            // Any change to the source, even one added or removed item, rebuilds the whole view
            // and raises a Reset here, where Silverlight's PagedCollectionView reports a single
            // added or removed item as an Add or Remove.
            if (notifying != null) notifying.CollectionChanged += (s, e) => Refresh();
            sortDescriptions.CollectionChanged += (s, e) => Refresh();
            Rebuild();
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<EventArgs> PageChanged;
        public event EventHandler<PageChangingEventArgs> PageChanging;

        /// <summary>Keeps only the items for which the predicate is true; setting it refreshes the view.</summary>
        public Predicate<object> Filter
        {
            get { return filter; }
            set { filter = value; Refresh(); }
        }

        public SortDescriptionCollection SortDescriptions { get { return sortDescriptions; } }

        /// <summary>The number of items on the current page.</summary>
        public int Count { get { return page.Count; } }

        public object GetItemAt(int index) { return page[index]; }

        public int IndexOf(object item) { return page.IndexOf(item); }

        public IEnumerator GetEnumerator() { return page.ToList().GetEnumerator(); }

        /// <summary>Filters, sorts and pages the source again and tells the listeners (Reset).</summary>
        public void Refresh()
        {
            int oldCount = page.Count, oldItemCount = filtered.Count, oldPageIndex = pageIndex;
            Rebuild();
            var h = CollectionChanged;
            if (h != null) h(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            if (oldCount != page.Count) OnPropertyChanged("Count");
            if (oldItemCount != filtered.Count) { OnPropertyChanged("ItemCount"); OnPropertyChanged("TotalItemCount"); }
            if (oldPageIndex != pageIndex) OnPropertyChanged("PageIndex");
        }

        private void Rebuild()
        {
            IEnumerable<object> items = source.Cast<object>().ToList();
            if (filter != null) items = items.Where(i => filter(i));
            IOrderedEnumerable<object> ordered = null;
            foreach (SortDescription sd in sortDescriptions)
            {
                string path = sd.PropertyName;
                Func<object, object> key = i => ValueAt(i, path);
                IComparer<object> comparer = new ValueComparer(CultureInfo.CurrentCulture);
                if (ordered == null)
                    ordered = sd.Direction == ListSortDirection.Ascending ? items.OrderBy(key, comparer) : items.OrderByDescending(key, comparer);
                else
                    ordered = sd.Direction == ListSortDirection.Ascending ? ordered.ThenBy(key, comparer) : ordered.ThenByDescending(key, comparer);
            }
            filtered = (ordered ?? items).ToList();
            if (pageSize > 0)
            {
                int pages = PageCount;
                if (pageIndex >= pages) pageIndex = Math.Max(0, pages - 1);
                page = filtered.Skip(pageIndex * pageSize).Take(pageSize).ToList();
            }
            else page = filtered;
        }

        /// <summary>The value at a dotted property path ("Card.CardNumber"), or null where a step is missing.</summary>
        private static object ValueAt(object item, string path)
        {
            if (string.IsNullOrEmpty(path)) return item;
            object o = item;
            foreach (string step in path.Split('.'))
            {
                if (o == null) return null;
                PropertyInfo p = o.GetType().GetProperty(step, BindingFlags.Instance | BindingFlags.Public);
                if (p == null || p.GetIndexParameters().Length > 0) return null;
                o = p.GetValue(o, null);
            }
            return o;
        }

        private sealed class ValueComparer : IComparer<object>
        {
            private readonly CultureInfo culture;
            public ValueComparer(CultureInfo culture) { this.culture = culture; }
            public int Compare(object x, object y)
            {
                if (x == null) return y == null ? 0 : -1;
                if (y == null) return 1;
                var sx = x as string;
                if (sx != null && y is string) return string.Compare(sx, (string)y, culture, CompareOptions.None);
                var c = x as IComparable;
                if (c != null && x.GetType() == y.GetType()) return c.CompareTo(y);
                return string.Compare(x.ToString(), y.ToString(), culture, CompareOptions.None);
            }
        }

        // ---- paging ------------------------------------------------------------------------

        /// <summary>The number of items on a page; 0 shows all items on one page. Setting it moves to the first page.</summary>
        public int PageSize
        {
            get { return pageSize; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException("value");
                if (value == pageSize) return;
                pageSize = value;
                pageIndex = 0;
                OnPropertyChanged("PageSize");
                Refresh();
                OnPropertyChanged("PageIndex");
                var h = PageChanged;
                if (h != null) h(this, EventArgs.Empty);
            }
        }

        public int PageIndex { get { return pageIndex; } }

        public bool CanChangePage { get { return pageSize > 0; } }

        public bool IsPageChanging { get; private set; }

        /// <summary>The number of items that pass the filter, on all pages.</summary>
        public int ItemCount { get { return filtered.Count; } }

        public int TotalItemCount { get { return filtered.Count; } }

        private int PageCount { get { return pageSize > 0 ? Math.Max(1, (filtered.Count + pageSize - 1) / pageSize) : 1; } }

        public bool MoveToFirstPage() { return MoveToPage(0); }
        public bool MoveToLastPage() { return MoveToPage(PageCount - 1); }
        public bool MoveToNextPage() { return MoveToPage(pageIndex + 1); }
        public bool MoveToPreviousPage() { return MoveToPage(pageIndex - 1); }

        public bool MoveToPage(int pageIndex)
        {
            if (!CanChangePage || pageIndex < 0 || pageIndex >= PageCount) return false;
            if (pageIndex == this.pageIndex) return true;
            var changing = new PageChangingEventArgs(pageIndex);
            var h = PageChanging;
            if (h != null) h(this, changing);
            if (changing.Cancel) return false;
            IsPageChanging = true;
            this.pageIndex = pageIndex;
            Refresh();
            IsPageChanging = false;
            OnPropertyChanged("PageIndex");
            var changed = PageChanged;
            if (changed != null) changed(this, EventArgs.Empty);
            return true;
        }

        private void OnPropertyChanged(string name)
        {
            var h = PropertyChanged;
            if (h != null) h(this, new PropertyChangedEventArgs(name));
        }
    }
}
