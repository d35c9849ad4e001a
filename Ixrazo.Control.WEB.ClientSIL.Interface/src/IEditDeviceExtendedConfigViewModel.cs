/*
 * Carries a device ID, a device type and a WatchedDeviceExtendedConfig, all read-write, for the
 * generic extended config dialog. The Level, SXM, Universal and Cytedor contracts extend it and
 * redeclare ExtendedConfig with their own config types.
 */
using System;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditDeviceExtendedConfigViewModel
    :
        IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>,
        IDisposable
    {
        Guid DeviceID
        {
            get;
            set;
        }

        WatchedDeviceType DeviceType
        {
            get;
            set;
        }

        WatchedDeviceExtendedConfig ExtendedConfig
        {
            get;
            set;
        }
    } // interface IEditDeviceExtendedConfigViewModel
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
