/*
 * Turns a HistogramData into chart columns. Each value becomes a ChartColumnData whose x-label is
 * built from one of its interval limits and whose y is the value itself. Title and Items are set
 * only in the constructor. Their getters replace null with an empty string or an empty array, so
 * bindings never see null.
 */
using System;
using System.Collections.Generic;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
	public class HistogramDataChartInfo : NotifyPropertyChangedBase
	{
		private string _title;

		private IEnumerable<ChartColumnData> _items;

		public HistogramDataChartInfo(IUIDispatcher extDispatcher)
			: base(extDispatcher)
		{
			// This constructor only works under MSTest and otherwise throws. A test instance has
			// an empty Title and no Items.
			if (!MSTestDetector.IsRunningUnderMSTest)
			{
				throw new InvalidOperationException("Can`t use this constructor in production environment");
			}
		}

		public HistogramDataChartInfo(IUIDispatcher extDispatcher, string extTitle, HistogramData extHistogramData)
			: base(extDispatcher)
		{
			Title = extTitle;
			// Null data leaves Items as an empty array.
			if (extHistogramData != null)
			{
				List<ChartColumnData> chartColumnDatas = new List<ChartColumnData>(extHistogramData.Values.Count);
				for (int i = 0; i < extHistogramData.Values.Count; i++)
				{
					// The last value prefers its lower limit, and every earlier value prefers its
					// upper limit. With limits 100 and 200, the last column reads ">100" and an
					// earlier one reads "<200".
					if (i == extHistogramData.Values.Count - 1)
					{
						if (extHistogramData.Values[i].IntervalLowerLimit != null)
						{
							// string.Format formats the limit with the current culture.
							chartColumnDatas.Add(new ChartColumnData(
								extDispatcher,
								string.Format(
									">{0}",
									extHistogramData.Values[i].IntervalLowerLimit.Value),
								extHistogramData.Values[i].Value));
						}
						else if (extHistogramData.Values[i].IntervalUpperLimit != null)
						{
							chartColumnDatas.Add(new ChartColumnData(
								extDispatcher,
								string.Format(
									"<{0}",
									extHistogramData.Values[i].IntervalUpperLimit.Value),
								extHistogramData.Values[i].Value));
						}
						else
						{
							// A value with neither limit gets the label "??".
							chartColumnDatas.Add(new ChartColumnData(
								extDispatcher,
								"??",
								extHistogramData.Values[i].Value));
						}
					}
					else
					{
						if (extHistogramData.Values[i].IntervalUpperLimit != null)
						{
							chartColumnDatas.Add(new ChartColumnData(
								extDispatcher,
								string.Format(
									"<{0}",
									extHistogramData.Values[i].IntervalUpperLimit.Value),
								extHistogramData.Values[i].Value));
						}
						else if (extHistogramData.Values[i].IntervalLowerLimit != null)
						{
							chartColumnDatas.Add(new ChartColumnData(
								extDispatcher,
								string.Format(
									">{0}",
									extHistogramData.Values[i].IntervalLowerLimit.Value),
								extHistogramData.Values[i].Value));
						}
						else
						{
							chartColumnDatas.Add(new ChartColumnData(
								extDispatcher,
								"??",
								extHistogramData.Values[i].Value));
						}
					}
				}
				// ToArray takes a snapshot, so later changes to the list cannot reach Items.
				Items = chartColumnDatas.ToArray();
			}
		}

		public virtual string Title
		{
			get
			{
				if (_title == null) { _title = string.Empty; }
				return _title;
			}
			private set
			{
				if (value != _title)
				{
					_title = value;
					CallPropertyChanged("Title");
				}
			}
		}

		public virtual IEnumerable<ChartColumnData> Items
		{
			get
			{
				if (_items == null)
				{
					_items = new ChartColumnData[0];
				}
				return _items;
			}
			private set
			{
				// The comparison is by reference, so only a different collection instance raises
				// Items.
				if (value != _items)
				{
					_items = value;
					CallPropertyChanged("Items");
				}
			}
		}

		/// <summary>
		/// One chart bar, with a text label on the x-axis and a numeric height on the y-axis. Both
		/// are fixed in the constructor because the setters are private.
		/// </summary>
		public class ChartColumnData : NotifyPropertyChangedBase
		{
			private string _xAxisValue;
			private double _yAxisValue;

			public ChartColumnData(IUIDispatcher extDispatcher, string extXAxisValue, double extYAxisValue)
				: base(extDispatcher)
			{
				XAxisValue = extXAxisValue;
				YAxisValue = extYAxisValue;
			}

			public virtual string XAxisValue
			{
				get
				{
					return _xAxisValue;
				}
				private set
				{
					if (value != _xAxisValue)
					{
						_xAxisValue = value;
						CallPropertyChanged("XAxisValue");
					}
				}
			}

			public virtual double YAxisValue
			{
				get
				{
					return _yAxisValue;
				}
				private set
				{
					if (value != _yAxisValue)
					{
						_yAxisValue = value;
						CallPropertyChanged("YAxisValue");
					}
				}
			}
		}
	}
}
