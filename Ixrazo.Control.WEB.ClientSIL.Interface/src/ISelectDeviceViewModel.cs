/*
 * Device picker dialog. Devices are split into active and inactive observable lists of info items,
 * and the lists can be narrowed to required permissions. Results are read from SelectedDevice or,
 * with MultiSelectMode, from MultiSelectedDevices.
 */
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using System.Collections.ObjectModel;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface ISelectDeviceViewModel : IDialogViewModel<ISelectDeviceView, ISelectDeviceViewModel>, System.IDisposable
    {
        string ViewCaption { get; set; }
        void RemoveDevicesWithoutThisPermissions(DevicePermision[] extRequestedPermissions);
        WatchedDevice SelectedDevice { get; }
        bool MultiSelectMode { get; set; }
        WatchedDevice[] MultiSelectedDevices { get; }
        ObservableCollection<ISelectedDeviceInfoItem> ActiveDevicesInfo { get; }
        ObservableCollection<ISelectedDeviceInfoItem> InactiveDevicesInfo { get; }
    }
}
