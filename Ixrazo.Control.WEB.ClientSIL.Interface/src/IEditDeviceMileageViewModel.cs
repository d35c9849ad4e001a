/*
 * Edits one RidesBookDeviceMileage of a device. Alongside the mileage it carries a caption, the
 * DeviceID and a SupportedUnits value, and all four members are read-write.
 */
using System;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditDeviceMileageViewModel
    :
        IDialogViewModel<IEditDeviceMileageView, IEditDeviceMileageViewModel>,
        IDisposable
    {
        string ViewCaption
        {
            get;
            set;
        }

        Guid DeviceID
        {
            get;
            set;
        }

        RidesBookDeviceMileage Mileage
        {
            get;
            set;
        }

        SupportedUnits Units
        {
            get;
            set;
        }
    } // interface IEditDeviceMileageViewModel
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
