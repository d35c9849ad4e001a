using System.Windows.Controls;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.WEB.ClientSIL.View.DeviceDetailInMapView
{
	public partial class DeviceDetailInMapViewCytedor : UserControl, IDeviceDetailInMapViewCytedor
	{
		public DeviceDetailInMapViewCytedor()
		{
			InitializeComponent();
		}

		public WatchedDeviceType DeviceType
		{
            // Reports Gsm, not a Cytedor-named value; callers choosing a pop-up by DeviceType
            // rely on this mapping.
            get { return WatchedDeviceType.Gsm; } 
		}
	}
}
