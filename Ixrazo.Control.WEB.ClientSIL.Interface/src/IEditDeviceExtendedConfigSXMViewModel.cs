/*
 * Specialises the generic extended config dialog contract for SXM devices and retypes
 * ExtendedConfig as SXMWatchedDeviceExtendedConfig.
 */
using System;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditDeviceExtendedConfigSXMViewModel
    : IEditDeviceExtendedConfigViewModel, IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>,
      IDialogViewModel<IEditDeviceExtendedConfigViewSXM, IEditDeviceExtendedConfigSXMViewModel>,
      IDisposable
    {
        /// <summary>
        /// Code that goes through the generic interface uses the inherited
        /// WatchedDeviceExtendedConfig member, not this one.
        /// </summary>
        SXMWatchedDeviceExtendedConfig ExtendedConfig
        {
            get;
            set;
        }
    }
}
