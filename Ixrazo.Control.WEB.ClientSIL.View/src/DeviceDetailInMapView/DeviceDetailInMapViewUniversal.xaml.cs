/*
 * Code-behind for a map device-detail view that has no logic of its own beyond reading the device
 * type from its data context. The view model supplies the value, and the view only passes it on
 * through its interface.
 */
namespace Ixrazo.Control.WEB.ClientSIL.View.DeviceDetailInMapView
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using Ixrazo.Control.WEB.ClientSIL.Interface;
    using Ixrazo.Utils.Silverlight.Interface;
    using Ixrazo.Control.InterfaceSIL;

    public partial class DeviceDetailInMapViewUniversal : UserControl, IDeviceDetailInMapViewUniversal
    {
        public DeviceDetailInMapViewUniversal()
        {
            InitializeComponent();
        }

        public WatchedDeviceType DeviceType
        {
            get
            {
                // DataContext must be an
                // IDeviceDetailInMapViewModel<IDeviceDetailInMapViewUniversal>; if it is unset or
                // of another type, the as cast yields null and reading DeviceType throws a
                // NullReferenceException.
                return (DataContext as IDeviceDetailInMapViewModel<IDeviceDetailInMapViewUniversal>).DeviceType;
            }
        }
    }
}
