/*
 * Specialises the generic extended config dialog contract for Universal devices and retypes
 * ExtendedConfig as UniversalWatchedDeviceExtendedConfig. It also declares the dialog contract
 * with its own view and view-model types.
 */
using System;
using System.Windows;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditDeviceExtendedConfigUniversalViewModel
    :   IEditDeviceExtendedConfigViewModel, IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>,
        IDialogViewModel<IEditDeviceExtendedConfigViewUniversal, IEditDeviceExtendedConfigUniversalViewModel>,
        IDisposable
    {
        /// <summary>
        /// This is a second member with the same name as the inherited one, and the interface type
        /// a caller holds decides which of the two it reaches.
        /// </summary>
        UniversalWatchedDeviceExtendedConfig ExtendedConfig
        {
            get;
            set;
        }
    }
}
