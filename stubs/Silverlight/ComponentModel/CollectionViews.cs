// Stand-in for the collection-view contracts that Silverlight's System.Windows.dll put into
// System.ComponentModel and .NET 10 lacks: SortDescription(Collection), ICollectionView,
// IPagedCollectionView, PageChangingEventArgs, CurrentChangingEventArgs. (ListSortDirection is
// .NET's own.) PagedCollectionView (System.Windows.Data) implements them. Grouping is not used by
// the client, so the group members of ICollectionView are left out.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;

namespace System.ComponentModel
{
    public struct SortDescription
    {
        public SortDescription(string propertyName, ListSortDirection direction) : this()
        {
            PropertyName = propertyName;
            Direction = direction;
        }

        public string PropertyName { get; private set; }
        public ListSortDirection Direction { get; private set; }
    }

    /// <summary>The sort order of a view, first description first; a change is reported through CollectionChanged.</summary>
    public class SortDescriptionCollection : ObservableCollection<SortDescription> { }

    public class CurrentChangingEventArgs : EventArgs
    {
        public CurrentChangingEventArgs() : this(true) { }
        public CurrentChangingEventArgs(bool isCancelable) { IsCancelable = isCancelable; }
        public bool IsCancelable { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void CurrentChangingEventHandler(object sender, CurrentChangingEventArgs e);

    public interface ICollectionView : IEnumerable, INotifyCollectionChanged
    {
        bool CanFilter { get; }
        bool CanSort { get; }
        CultureInfo Culture { get; set; }
        object CurrentItem { get; }
        int CurrentPosition { get; }
        Predicate<object> Filter { get; set; }
        bool IsCurrentAfterLast { get; }
        bool IsCurrentBeforeFirst { get; }
        bool IsEmpty { get; }
        SortDescriptionCollection SortDescriptions { get; }
        IEnumerable SourceCollection { get; }
        event EventHandler CurrentChanged;
        event CurrentChangingEventHandler CurrentChanging;
        bool Contains(object item);
        IDisposable DeferRefresh();
        bool MoveCurrentTo(object item);
        bool MoveCurrentToFirst();
        bool MoveCurrentToLast();
        bool MoveCurrentToNext();
        bool MoveCurrentToPosition(int position);
        bool MoveCurrentToPrevious();
        void Refresh();
    }

    public interface IPagedCollectionView
    {
        bool CanChangePage { get; }
        bool IsPageChanging { get; }
        int ItemCount { get; }
        int PageIndex { get; }
        int PageSize { get; set; }
        int TotalItemCount { get; }
        event EventHandler<EventArgs> PageChanged;
        event EventHandler<PageChangingEventArgs> PageChanging;
        bool MoveToFirstPage();
        bool MoveToLastPage();
        bool MoveToNextPage();
        bool MoveToPage(int pageIndex);
        bool MoveToPreviousPage();
    }

    public sealed class PageChangingEventArgs : CancelEventArgs
    {
        public PageChangingEventArgs(int newPageIndex) { NewPageIndex = newPageIndex; }
        public int NewPageIndex { get; private set; }
    }
}
