/*
 * Pairs a DeviceID with the WatchedDeviceConfig that the permissions dialog edits, and both are
 * read-write.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditDevicePermissionsViewModel
        :
            IDialogViewModel<IEditDevicePermissionsView, IEditDevicePermissionsViewModel>,
            IDisposable
    {
        Guid DeviceID
        {
            get;
            set;
        }
        
        WatchedDeviceConfig Config
        {
            get;
            set;
        }
    }
}
