using System.Collections.Generic;
using System.Linq;
using Ixrazo.Utils.Silverlight;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Utils
{
    /// <summary>The CAN report chart: the view pages through data that a provider delivers asynchronously.</summary>
    public class AsyncDataPagedCollectionViewTests
    {
        /// <summary>The server side of the report: 25 rows; each request is answered when the test says.</summary>
        private sealed class Rows : AsyncDataPagedCollectionView<int, object>.IAsyncPagedDataProvider<int, object>
        {
            public readonly List<int> RequestedPages = new List<int>();
            public event AsyncDataPagedCollectionView<int, object>.GetDataCompletedHandler OnGetDataPageCompleted;

            public void GetDataPageAsync(object extResolver, int extPageSize, int extPageIndex) { RequestedPages.Add(extPageIndex); }

            public void Answer(bool ok, int pageSize)
            {
                int page = RequestedPages.Last();
                OnGetDataPageCompleted(null, ok, Enumerable.Range(page * pageSize, pageSize).Where(i => i < 25).ToList(), 25);
            }
        }

        private readonly Rows rows = new Rows();

        /// <summary>Made on the test's thread, which is then the UI thread.</summary>
        private AsyncDataPagedCollectionView<int, object> NewView()
        {
            return new AsyncDataPagedCollectionView<int, object>(new QueueUIDispatcher(), rows) { PageSize = 10 };
        }

        [Fact]
        public void PagesThroughTheRowsOneRequestAtATime()
        {
            var view = NewView();
            Assert.False(view.MoveToNextPage()); // nothing loaded: no pages yet
            view.GetDataAsync();
            Assert.True(view.IsBusy);
            rows.Answer(true, 10);
            Assert.Equal(Enumerable.Range(0, 10), view);
            Assert.Equal(25, view.ItemCount);
            Assert.False(view.IsBusy);

            Assert.True(view.MoveToLastPage());
            Assert.Equal(2, view.PageIndex);
            rows.Answer(true, 10);
            Assert.Equal(new[] { 20, 21, 22, 23, 24 }, view);
            Assert.False(view.MoveToPage(3));
            Assert.False(view.MoveToNextPage());

            // While a page is loading a further move waits for it.
            Assert.True(view.MoveToFirstPage());
            Assert.True(view.MoveToNextPage());
            Assert.Equal(new[] { 0, 2, 0 }, rows.RequestedPages);

            // A failed answer empties the view.
            rows.Answer(false, 10);
            Assert.Empty(view);
            Assert.Equal(0, view.ItemCount);

            // Then the page moved to meanwhile is fetched and shown.
            Assert.Equal(new[] { 0, 2, 0, 1 }, rows.RequestedPages);
            rows.Answer(true, 10);
            Assert.Equal(Enumerable.Range(10, 10), view);
        }

        [Fact]
        public void APageChangeCanBeVetoed()
        {
            var view = NewView();
            view.GetDataAsync();
            rows.Answer(true, 10);
            view.PageChanging += (s, e) => e.Cancel = true;
            Assert.False(view.MoveToNextPage());
            Assert.Equal(0, view.PageIndex);
            Assert.Single(rows.RequestedPages);
        }
    }
}
