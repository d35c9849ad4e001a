/*
 * Presents one page of a remotely paged data set as a bindable collection. Page moves and
 * page-size changes ask the provider for a page, and the provider's completion callback swaps in a
 * copy of the returned items and the total count. A page move raises PageChanging, which handlers
 * may cancel, then updates PageIndex and raises PageChanged, which the view itself handles by
 * starting a fetch. Fetches are serialized through syncObj and the IsBusy flag: a request made
 * while busy sets a pending flag and is replayed once when the running fetch completes. Completion
 * is moved onto the UI dispatcher before any state or notification changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Ixrazo.Utils.Silverlight.Interface;


namespace Ixrazo.Utils.Silverlight
{
    public class AsyncDataPagedCollectionView<T, TResolver> : NotifyPropertyChangedBase, IPagedCollectionView, IEnumerable<T>, INotifyCollectionChanged, IDisposable
    {

        #region Private fields

        /// <summary>
        /// Set only by the provider constructor; the test-only constructor leaves it null.
        /// </summary>
        private readonly IAsyncPagedDataProvider<T, TResolver> dataProvider;
        /// <summary>
        /// The completion delegate is kept in this field as well as in the wrapper below, so this
        /// view holds its own reference to it for as long as the view lives.
        /// </summary>
        private readonly Action<TResolver, bool, IList<T>, int> _onGetDataCompletedReference;
        private readonly WeakReferenceEvent<TResolver, bool, IList<T>, int> _onGetDataCompletedWeakEvent;
        /// <summary>
        /// Backing list for the current page; it is read and written only through actualDataPage,
        /// under syncObj.
        /// </summary>
        private IList<T> _actualDataPage;
        /// <summary>
        /// Guards the page list, IsBusy and the pending-fetch flag. The same thread may re-enter
        /// it, as GetDataAsync does when it sets IsBusy while already holding the lock.
        /// </summary>
        private readonly object syncObj = new object();
        private bool _isBusy;
        /// <summary>
        /// Set when a fetch is asked for while one is running; OnGetDataCompleted consumes it and
        /// starts one more fetch. Several requests during one fetch collapse into a single replay.
        /// </summary>
        private bool _isFetchPending;
        private bool _isPageChanging;
        /// <summary>
        /// Total number of items across all pages, as last reported by the provider; GetPagesCount
        /// derives the page count from it.
        /// </summary>
        private int _totalItemsCount;

        private event EventHandler<EventArgs> pageChanged;

        private event EventHandler<PageChangingEventArgs> pageChanging;

        private int _pageIndex;
        private int _pageSize;
        private event NotifyCollectionChangedEventHandler collectionChanged;
        #endregion


        #region Properties
        /// <summary>
        /// Never returns null: an unset list is created lazily and a null assignment is replaced by
        /// an empty list, so callers can use Count and enumerate without null checks.
        /// </summary>
        private IList<T> actualDataPage
        {
            get
            {
                lock (syncObj)
                {
                    if (this._actualDataPage == null)
                    {
                        this._actualDataPage = new List<T>();
                    }
                    return this._actualDataPage;
                }
            }

            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _actualDataPage = value;
                    else
                        _actualDataPage = new List<T>();
                }
            }
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Always raises a Reset, because a whole page is replaced at once. Each handler is invoked
        /// on its own and its exceptions are swallowed, so one throwing subscriber does not stop
        /// the others from hearing the change.
        /// </summary>
        private void CallOnCollectionChanged()
        {
            var e = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
            if (collectionChanged != null)
            {
                var invokeList = collectionChanged.GetInvocationList();
                foreach (var d in invokeList)
                {
                    var handler = d as NotifyCollectionChangedEventHandler;
                    if (handler != null)
                    {
                        try
                        {
                            handler(this, e);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when a handler set Cancel; handlers run synchronously, so the flag is final
        /// by the time it is read.
        /// </summary>
        private bool CallOnPageChanging(int newPageIndex)
        {
            var e = new PageChangingEventArgs(newPageIndex);
            if (pageChanging != null)
            {
                pageChanging(this, e);
            }
            return e.Cancel;
        }

        private void CallOnPageChanged()
        {
            var e = EventArgs.Empty;
            if (pageChanged != null)
            {
                pageChanged(this, e);
            }
        }

        #endregion

        #region Events Handlers

        /// <summary>
        /// Ceiling of ItemCount / PageSize. For example, 25 items at size 10 give 25/10 = 2, and
        /// 2*10 = 20 &lt; 25, so the result is 3 pages. A PageSize of zero or less gives 0 pages,
        /// which makes every MoveToPage call fail its range check.
        /// </summary>
        private int GetPagesCount()
        {
            if (PageSize <= 0)
                return 0;
            int i = ItemCount/PageSize;
            if (i*PageSize < ItemCount)
                i++;
            return i;
        }

        /// <summary>
        /// Wired to this view's own PageChanged in the constructor, so each successful MoveToPage
        /// starts a fetch for the new index.
        /// </summary>
        private void OnPageChanged(object sender, EventArgs e)
        {
            GetDataAsync();
        }

        private void OnGetDataCompleted(TResolver extResolver, bool extResultOK, IList<T> extDataPage, int extTotalItemsCount)
        {
            // The provider may complete on any thread. The call is re-posted to the UI dispatcher
            // with the same arguments and this invocation returns, so everything below runs on the
            // UI thread.
            if (!UIDispatcher.CheckAccess())
            {
                UIDispatcher.BeginInvoke(new Action< TResolver, bool, IList<T>, int>(OnGetDataCompleted), new object[] {extResolver, extResultOK, extDataPage, extTotalItemsCount});
                return;
            }

            try
            {
                if (extResultOK)
                {
                    // Copies the returned items into a new list, so later changes the provider
                    // makes to its own list do not show up in this page.
                    actualDataPage = new List<T>(extDataPage);
                    ItemCount = extTotalItemsCount;
                }
                else
                {
                    // A failed fetch empties the page and sets ItemCount to 0; Clear raises its
                    // own Reset, and the finally block raises another.
                    Clear();
                }
            }
            finally
            {
                // IsBusy is cleared before the pending check, so the replayed GetDataAsync
                // actually starts a request instead of setting the pending flag again.
                IsBusy = false;
                CallOnCollectionChanged();
                bool refetch;
                // The pending flag is read and reset together under the lock, so the requests made
                // during the finished fetch are replayed at most once.
                lock (syncObj)
                {
                    refetch = this._isFetchPending;
                    this._isFetchPending = false;
                }
                if (refetch)
                {
                    GetDataAsync();
                }
            }
        }

        #endregion

        // ******************************************************************
        public AsyncDataPagedCollectionView(IUIDispatcher extUIDispatcher) : base(extUIDispatcher)
        {
            // Allowed only while the detector reports an MSTest run; this constructor sets no
            // provider and wires no events.
            if (!MSTestDetector.IsRunningUnderMSTest)
            {
                throw new InvalidOperationException("Can`t use this constructor in production environment");
            }
        }

        public AsyncDataPagedCollectionView(IUIDispatcher extUIDispatcher, IAsyncPagedDataProvider<T, TResolver> extPageDataProvider)
            : base(extUIDispatcher)
        {
            if (extPageDataProvider == null)
            {
                throw new ArgumentNullException("extPageDataProvider");
            }
            this.dataProvider = extPageDataProvider;


            this._onGetDataCompletedReference = new Action<TResolver, bool, IList<T>, int>(this.OnGetDataCompleted);
            this._onGetDataCompletedWeakEvent = new WeakReferenceEvent<TResolver, bool, IList<T>, int>(this._onGetDataCompletedReference);
            this.dataProvider.OnGetDataPageCompleted += this._onGetDataCompletedWeakEvent.Event;

            this.PageChanged += this.OnPageChanged;
        }

        // ******************************************************************
        ~AsyncDataPagedCollectionView()
        {
            // Finalization only runs the shared Dispose path with extDisposing false.
            Dispose(false);
        }

        #region IPagedCollectionView Members

        /// <summary>
        /// Only one request runs at a time: while IsBusy is set, further calls are remembered and a
        /// single new fetch for the current page starts when the running one completes. The provider
        /// always gets the default resolver.
        /// </summary>
        public virtual void GetDataAsync()
        {
            // IsBusy is checked and set under the same lock, which keeps two callers from both
            // starting a request. The request uses PageSize and PageIndex as they stand at this
            // moment, and the provider is called while the lock is held.
            lock (syncObj)
            {
                if (!this.IsBusy)
                {
                    this.IsBusy = true;
                    this._isFetchPending = false;
                    dataProvider.GetDataPageAsync(default(TResolver), this.PageSize, this.PageIndex);
                }
                else
                {
                    this._isFetchPending = true;
                }
            }
        }

        public virtual void Clear()
        {
            // Assigning null through actualDataPage stores an empty list rather than null.
            this.actualDataPage = null;
            this.ItemCount = 0;
            this.CallOnCollectionChanged();
        }

        public virtual bool IsBusy
        {
            get
            {
                lock (syncObj)
                {
                    return this._isBusy;
                }
            }
            // Changed only by GetDataAsync and OnGetDataCompleted. PropertyChanged is raised
            // inside the lock; from a non-UI thread the base class re-posts it to the dispatcher.
            private set
            {
                lock (syncObj)
                {
                    if (value != this._isBusy)
                    {
                        this._isBusy = value;
                        this.CallPropertyChanged("IsBusy");
                    }
                }
            }
        }

        // ******************************************************************
        public virtual bool CanChangePage
        {
            get
            {
                // Paging needs a positive page size, the same condition under which GetPagesCount
                // can return more than zero.
                if (this.PageSize > 0)
                {
                    return true;
                }
                return false;
            }
        }

        // ******************************************************************
        public virtual bool IsPageChanging
        {
            // True only while MoveToPage assigns PageIndex, so a PageIndex handler can tell a page
            // move from a direct assignment.
            get
            {
                return this._isPageChanging;
            }
            private set
            {
                if (value != this._isPageChanging)
                {
                    _isPageChanging = value;
                    CallPropertyChanged("IsPageChanging");
                }
            }
        }

        // ******************************************************************
        public virtual int ItemCount
        {
            get
            {
                return this._totalItemsCount;
            }
            // Set from the provider's total count or zeroed by Clear; ItemCount is raised only
            // when the value differs.
            private set
            {
                if (value != this._totalItemsCount)
                {
                    this._totalItemsCount = value;
                    CallPropertyChanged("ItemCount");
                }
            }
        }

        // ******************************************************************
        public virtual bool MoveToFirstPage()
        {
            return ((IPagedCollectionView)this).MoveToPage(0);
        }

        // ******************************************************************
        public virtual bool MoveToLastPage()
        {
            // With no pages this asks for index -1, which MoveToPage rejects.
            return ((IPagedCollectionView)this).MoveToPage(this.GetPagesCount() - 1);
        }

        // ******************************************************************
        public virtual bool MoveToNextPage()
        {
            // No bound is checked here; MoveToPage rejects an index past the last page, as it
            // rejects -1 from MoveToPreviousPage on the first page.
            return ((IPagedCollectionView)this).MoveToPage(((IPagedCollectionView)this).PageIndex + 1);
        }

        public virtual bool MoveToPage(int newIndex)
        {
            // PageChanging handlers see the requested index before it is range-checked, and they
            // may cancel. A cancelled request with index -1 falls through to the range check
            // below, which rejects it as well.
            if (this.CallOnPageChanging(newIndex) && newIndex != -1)
            {
                return false;
            }
            // Valid indexes run from 0 to GetPagesCount() - 1; for example, 3 pages accept 0, 1
            // and 2.
            if (newIndex >= this.GetPagesCount() || newIndex < 0)
            {
                return false;
            }
            this.IsPageChanging = true;
            // The setter raises PageIndex only if the index differs; the explicit raise below
            // fires it again either way, together with ItemCount.
            this.PageIndex = newIndex;
            this.IsPageChanging = false;
            this.CallPropertyChanged("PageIndex");
            this.CallPropertyChanged("ItemCount");
            // PageChanged triggers OnPageChanged and so the fetch. The Reset that follows is
            // raised while the list still holds the previous page, and another Reset comes when
            // the new data arrives.
            this.CallOnPageChanged();
            this.CallOnCollectionChanged();
            return true;
        }

        public virtual bool MoveToPreviousPage()
        {
            return ((IPagedCollectionView)this).MoveToPage(((IPagedCollectionView)this).PageIndex - 1);
        }

        // ******************************************************************
        public virtual event EventHandler<EventArgs> PageChanged
        {
            add
            {
                this.pageChanged += value;
            }
            remove
            {
                this.pageChanged -= value;
            }
        }

        // ******************************************************************
        public virtual event EventHandler<PageChangingEventArgs> PageChanging
        {
            add
            {
                this.pageChanging += value;
            }
            remove
            {
                this.pageChanging -= value;
            }
        }

        // ******************************************************************
        public virtual int PageIndex
        {
            get
            {
                return this._pageIndex;
            }
            // Setting PageIndex directly changes the index without raising PageChanged or
            // fetching; only MoveToPage does both.
            set
            {
                if (value != this._pageIndex)
                {
                    this._pageIndex = value;
                    CallPropertyChanged("PageIndex");
                }
            }
        }

        public virtual int PageSize
        {
            get
            {
                return this._pageSize;
            }
            // A new size refetches only when the current page has items; with an empty page
            // nothing is requested. PageIndex is kept as it is, so it now addresses a page of the
            // new size.
            set
            {
                if (value != this._pageSize)
                {
                    this._pageSize = value;
                    CallPropertyChanged("PageSize");
                    if (this.actualDataPage.Count > 0)
                    {
                        GetDataAsync();
                    }
                }
            }
        }

        // ******************************************************************
        public virtual int TotalItemCount
        {
            // Same value as ItemCount: the provider's total across all pages.
            get
            {
                return this.ItemCount;
            }
        }

        // ******************************************************************
        public virtual event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add
            {
                this.collectionChanged += value;
            }
            remove
            {
                this.collectionChanged -= value;
            }
        }
        #endregion

        #region IEnumerable<T> Members

        // ******************************************************************
        /// <summary>
        /// Returns the enumerator of the current data page.
        /// </summary>
        public virtual IEnumerator<T> GetEnumerator()
        {
            // Enumerates the current list object. A completed fetch or Clear assigns a new list
            // rather than changing this one, so an enumeration already running keeps seeing the
            // old page.
            return this.actualDataPage.GetEnumerator();
        }
        // ******************************************************************
        /// <summary>
        /// Non-generic enumerator, forwards to the generic one.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region IDisposable Members

        private bool alreadyDisposed;

        /// <summary>
        /// Only records that disposal happened; later calls find the flag set and do nothing more.
        /// </summary>
        private void Dispose(bool extDisposing)
        {
            // Dispose avoids to be called more times
            if (!this.alreadyDisposed)
            {
                this.alreadyDisposed = true;
            }
        }

        // ******************************************************************
        public virtual void Dispose()
        {
            Dispose(true);
            // Disposal was done explicitly, so the finalizer need not run.
            GC.SuppressFinalize(this);
        }
        #endregion

        // ******************************************************************
        public delegate void GetDataCompletedHandler(TResolver extResolver, bool extResultOK, IList<T> extDataPage ,int extTotalItemsCount);

        /// <summary>
        /// Contract for the data source: GetDataPageAsync starts a request, and the provider
        /// reports the result through OnGetDataPageCompleted with a success flag, the page items
        /// and the total item count. The view passes its PageSize and PageIndex and handles the
        /// event in OnGetDataCompleted.
        /// </summary>
        public interface IAsyncPagedDataProvider<T2, T3>
        {
            void GetDataPageAsync(T3 extResolver, int extPageSize, int extPageIndex);
            /// <summary>
            /// The event uses the outer type's GetDataCompletedHandler, so its items and resolver
            /// are typed by T and TResolver, not by T2 and T3.
            /// </summary>
            event GetDataCompletedHandler OnGetDataPageCompleted;
        }
    }
}
