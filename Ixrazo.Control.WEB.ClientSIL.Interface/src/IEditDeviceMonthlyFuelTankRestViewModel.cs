/*
 * Edits a device's monthly fuel tank rest record. It is shaped like the mileage contract, with a
 * caption, the DeviceID, the RidesBookDeviceMonthlyFuelTankRest record and SupportedUnits, all
 * read-write.
 */
using System;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditDeviceMonthlyFuelTankRestViewModel
    :
        IDialogViewModel<IEditDeviceMonthlyFuelTankRestView, IEditDeviceMonthlyFuelTankRestViewModel>,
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

        RidesBookDeviceMonthlyFuelTankRest FuelTankRest
        {
            get;
            set;
        }

        SupportedUnits Units
        {
            get;
            set;
        }
    } // interface IEditDeviceMonthlyFuelTankRestViewModel
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
