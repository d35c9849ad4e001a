/*
 * Code-behind for a device-detail map view whose DeviceType property returns the fixed KKMicro
 * value, whatever device it shows.
 */
using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.WEB.ClientSIL.View.DeviceDetailInMapView
{
	public partial class DeviceDetailInMapViewKKM : UserControl, IDeviceDetailInMapViewKKM
	{
		public DeviceDetailInMapViewKKM()
		{
			InitializeComponent();
		}
		public WatchedDeviceType DeviceType
		{
            get { return WatchedDeviceType.KKMicro; }
		}
	}
}
