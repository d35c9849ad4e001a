/*
 * Routes user control code-behind that only loads its XAML content.
 */
using System.Windows.Controls;

namespace Ixrazo.Control.WEB.ClientSIL.View.DeviceDetailInMapView
{
	public partial class DeviceDetailInMapRoutesControl : UserControl
	{
		public DeviceDetailInMapRoutesControl()
		{
			InitializeComponent();
		}
	}
}
