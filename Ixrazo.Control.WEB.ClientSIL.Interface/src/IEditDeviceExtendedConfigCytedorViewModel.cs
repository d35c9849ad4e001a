using System;
using System.Windows;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// Its ExtendedConfig hides the base one with a Cytedor-specific type, so a caller holding
    /// only the base interface gets the base property.
    /// </summary>
    public interface IEditDeviceExtendedConfigCytedorViewModel
    : IEditDeviceExtendedConfigViewModel, IDialogViewModel<IEditDeviceExtendedConfigView, IEditDeviceExtendedConfigViewModel>,
      IDialogViewModel<IEditDeviceExtendedConfigViewCytedor, IEditDeviceExtendedConfigCytedorViewModel>,
      IDisposable
    {
        CytedorWatchedDeviceExtendedConfig ExtendedConfig
        {
            get;
            set;
        }
    }
}
