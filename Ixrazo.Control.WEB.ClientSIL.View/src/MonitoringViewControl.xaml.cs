/*
 * Code-behind for the monitoring view, which keeps a map and a collapsible device panel laid over
 * it in step. A right-click on a data grid selects the row under the pointer. Expanding,
 * collapsing or resizing the panel tells the map, through ViewPortWidthPx, how much width stays
 * uncovered to the panel's left. A map resize caps the panel at half the map's width. Mouse
 * handlers fade the panel and the legend between idle and hovered opacity.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SilverlightMap;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
	public partial class MonitoringViewControl : UserControl, IMonitoringView, ISilverlightView
	{
		public MonitoringViewControl()
		{
			// Required to initialize variables
			InitializeComponent();
        }

        /// <summary>
        /// Поймаем позицию курсора в датагриде и сделаем автоматический выбор строки.
        /// </summary>
        private void DataGrid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The position is taken relative to the root visual because
            // FindElementsInHostCoordinates works in host coordinates. Hits are limited to this
            // grid's subtree, and the first DataGridRow among them gives the index. A click on a
            // header or on blank space finds no row and leaves the selection as it was.
            Point position = e.GetPosition(Application.Current.RootVisual);       
            DataGrid grid = sender as DataGrid;
            var source = VisualTreeHelper.FindElementsInHostCoordinates(position, grid);
            DataGridRow row = source.FirstOrDefault(el => (el is DataGridRow)) as DataGridRow;
            if (row != null)
                grid.SelectedIndex = row.GetIndex();
        }


        private void devicesExpander_Collapsed(object sender, RoutedEventArgs e)
        {
            // Opacity changes only while it is below 1, so a panel set fully opaque keeps that
            // value.
            if (devicesExpander.Opacity < 1) devicesExpander.Opacity = 0.4;
            _map.ViewPortWidthPx = null;
        }

        private void devicesExpander_Expanded(object sender, RoutedEventArgs e)
        {
            if (devicesExpander.Opacity < 1) devicesExpander.Opacity = 0.75;
            // This is the panel's top-left corner in map coordinates, and its X is the map width
            // left uncovered. For example, a panel starting at x 600 gives ViewPortWidthPx 600.
            Point expanderRightPoint = devicesExpander.TransformToVisual(_map).Transform(new Point(0, 0));
            _map.ViewPortWidthPx = expanderRightPoint.X;
        }

        private void devicesExpander_MouseEnter(object sender, MouseEventArgs e)
        {
            if (devicesExpander.Opacity < 1) devicesExpander.Opacity = 0.75;
        }

        private void devicesExpander_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!devicesExpander.IsExpanded && devicesExpander.Opacity < 1) devicesExpander.Opacity = 0.4;
        }

        private void mapLegend_MouseEnter(object sender, MouseEventArgs e)
        {
            mapLegend.Opacity = 0.9;
        }

        private void mapLegend_MouseLeave(object sender, MouseEventArgs e)
        {
            mapLegend.Opacity = 0.4;
        }

        private void devicesExpander_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (devicesExpander.IsExpanded)
            {
                Point expanderRightPoint = devicesExpander.TransformToVisual(_map).Transform(new Point(0, 0));
                _map.ViewPortWidthPx = expanderRightPoint.X;
            }
            else
            {
                // When the panel is collapsed, the value is cleared, as in the Collapsed handler.
                _map.ViewPortWidthPx = null;
            }
        }

        private void _map_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // For example, a 1000-pixel-wide map limits the panel to 500 pixels.
            devicesExpander.MaxWidth = _map.ActualWidth / 2;
        }
	}
}
