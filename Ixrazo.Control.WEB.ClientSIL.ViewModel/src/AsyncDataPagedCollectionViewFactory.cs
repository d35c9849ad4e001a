/*
 * Builds the paged collection view of LevelWatchedDeviceStateArchive items for CAN report chart
 * data by pairing a UI dispatcher with a page data provider, doing no caching or argument checks
 * itself.
 */
using System.ComponentModel.DataAnnotations;

using System.Windows;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	public class AsyncDataPagedCollectionViewFactory : IAsyncDataPagedCollectionViewFactory
	{
	    public AsyncDataPagedCollectionView<Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData> Create_CANReportChartData(IUIDispatcher extUIDispatcher, AsyncDataPagedCollectionView<Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData> extPageDataProvider)
		{
			// Each call makes a new view, and both arguments pass straight through, so any null
			// handling rests with the view's constructor.
			return new AsyncDataPagedCollectionView<Ixrazo.Control.Interface.MILAVIK.LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>(extUIDispatcher, extPageDataProvider);
		}
	}
}
