/*
 * A context menu for a map device, whose target device is held in the Device dependency property
 * so that XAML can bind it. The static constructor registers that property, with a null default
 * and a change callback, before any instance exists. The Device accessors read and write it
 * through GetValue and SetValue.
 */
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.WEB.ClientSIL.Interface;


namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class MonitoringViewMapDeviceContextMenu : ContextMenu,IMonitoringViewMapDeviceContextMenu
    {
        public static DependencyProperty DeviceProperty;

        static MonitoringViewMapDeviceContextMenu()
        {
            PropertyMetadata metaData = new PropertyMetadata(null,
                        new PropertyChangedCallback(OnDevice_ChangedCallback));

            MonitoringViewMapDeviceContextMenu.DeviceProperty =
                 DependencyProperty.Register("Device", typeof(MapDevice),
                 typeof(MonitoringViewMapDeviceContextMenu), metaData);
        }

        private static void OnDevice_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Device for which we display a ContextMenu
        /// </summary>
        public MapDevice Device
        {
            // The cast relies on the stored value being a MapDevice, the type the property was
            // registered with; if the property is unset, it returns null.
            get { return (MapDevice)GetValue(DeviceProperty); }
            set { SetValue(DeviceProperty, value); }
        }


        public MonitoringViewMapDeviceContextMenu()
        {
            // Required to initialize variables
            InitializeComponent();          
        }
    }
}
