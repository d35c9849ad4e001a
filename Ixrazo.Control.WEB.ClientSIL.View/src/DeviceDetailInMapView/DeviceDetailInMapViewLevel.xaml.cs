/*
 * Code-behind for a device-detail map view that reports a constant device type.
 */
using Ixrazo.Control.WEB.ClientSIL.Interface;
using System.Windows.Controls;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.WEB.ClientSIL.View.DeviceDetailInMapView
{
	public partial class DeviceDetailInMapViewLevel : UserControl, IDeviceDetailInMapViewLevel
	{
		public DeviceDetailInMapViewLevel()
		{
			InitializeComponent();
		}
	
		public WatchedDeviceType DeviceType
		{
            // Reports AVLTransmitter, not a Level-named value.
            get { return WatchedDeviceType.AVLTransmitter; } 
		}
	}
}
