/*
 * Edits one fuel accounting receipt of a device. It carries a caption, the device ID and the
 * RidesBookDeviceFuelAccountingReceipt itself, each read-write.
 */
using System;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditDeviceFuelAccountingReceiptViewModel
        :
            IDialogViewModel<IEditDeviceFuelAccountingReceiptView, IEditDeviceFuelAccountingReceiptViewModel>,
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

        RidesBookDeviceFuelAccountingReceipt FuelReceipt
        {
            get;
            set;
        }
    }
}
