using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using System.Windows.Input;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.WEB.ClientSIL.View.DeviceDetailInMapView
{
	public partial class DeviceDetailInMapViewSXM : UserControl, IDeviceDetailInMapViewSXM
	{
		public DeviceDetailInMapViewSXM()
		{
			InitializeComponent();
		}
		public WatchedDeviceType DeviceType
		{
            // Reports AVLSender; callers matching pop-ups by DeviceType depend on this value.
            get { return WatchedDeviceType.AVLSender; }
		}
		private void UserControl_MouseLeave(object sender, MouseEventArgs e)
		{
            // Event se zde ale v Internet Exploreru nespousti, proto je zvolena nadrazena grid vrstva
		}

		private void LayoutRoot_MouseLeave(object sender, MouseEventArgs e)
		{
		}
	}
}
