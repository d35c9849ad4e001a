/*
 * Specialises the generic extended config dialog contract for Level devices and redeclares
 * ExtendedConfig with LevelWatchedDeviceExtendedConfig.
 */
using System;
using System.Windows;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditDeviceExtendedConfigLevelViewModel
    :   IEditDeviceExtendedConfigViewModel, IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>,
        IDialogViewModel<IEditDeviceExtendedConfigViewLevel, IEditDeviceExtendedConfigLevelViewModel>,
        IDisposable
    {
        /// <summary>
        /// Hides the inherited WatchedDeviceExtendedConfig property. Code holding
        /// IEditDeviceExtendedConfigViewModel reaches that base member instead, so an
        /// implementation must provide both.
        /// </summary>
        LevelWatchedDeviceExtendedConfig ExtendedConfig
        {
            get;
            set;
        }
    }
}
