/*
 * Holds one device's fuel tank volume as a read-write double, next to the DeviceID it belongs to.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditDeviceFMS_CAN_FuelTankVolumeViewModel
    :
        IDialogViewModel<IEditDeviceFMS_CAN_FuelTankVolumeView, IEditDeviceFMS_CAN_FuelTankVolumeViewModel>,
        IDisposable
    {
        double FuelTankVolumeL
        {
            get;
            set;
        }

        Guid DeviceID
        {
            get;
            set;
        }
    }
}
