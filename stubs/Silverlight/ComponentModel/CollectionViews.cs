// Stand-in for the collection-view contracts that Silverlight's System.Windows.dll put into
// System.ComponentModel and .NET 10 lacks: SortDescription(Collection), IPagedCollectionView,
// PageChangingEventArgs. (ListSortDirection is .NET's own.) PagedCollectionView
// (System.Windows.Data) implements them.
using System;
using System.Collections.ObjectModel;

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
