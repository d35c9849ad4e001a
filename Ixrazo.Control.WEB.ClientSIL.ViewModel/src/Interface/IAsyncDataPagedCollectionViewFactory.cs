/*
 * Declares a factory for paged collection views over LevelWatchedDeviceStateArchive items, tied to
 * the CAN report chart resolver type.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL.Portable.Geometry;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    /// <summary>
    /// Create_CANReportChartData takes a UI dispatcher and a page data provider nested in the same
    /// closed view type, so the provider's generic arguments must match those of the returned view.
    /// </summary>
    public interface IAsyncDataPagedCollectionViewFactory
    {
        //----------------------------------------------------------------------
        AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive,
            ViewModel.AsyncPagedDataProvider_Resolver_CANReportChartData> Create_CANReportChartData(
                IUIDispatcher extUIDispatcher,
                AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive,
                    ViewModel.AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider
                    <LevelWatchedDeviceStateArchive,
                        ViewModel.AsyncPagedDataProvider_Resolver_CANReportChartData> extPageDataProvider);
    }
}
