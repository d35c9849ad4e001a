/*
 * Keeps the UI dispatcher it is given and passes it to each HistogramDataChartInfo it creates, so
 * callers holding only the factory interface can build chart data.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	public class HistogramDataChartInfoFactory : IHistogramDataChartInfoFactory
	{
		private IUIDispatcher dispatcher;

		public HistogramDataChartInfoFactory(IUIDispatcher extUIDispatcher)
		{
			// A missing dispatcher is rejected here, before any chart object is built.
			if (extUIDispatcher == null)
			{
				throw new System.ArgumentNullException("extUIDispatcher");
			}
			dispatcher = extUIDispatcher;
		}

		public HistogramDataChartInfo Create(string extHistogramTitle, HistogramData extHistogramData)
		{
			return new HistogramDataChartInfo(dispatcher, extHistogramTitle, extHistogramData);
		}
	}
}
