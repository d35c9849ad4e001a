/*
 * Rides book view model contract. A book is opened for a WatchedDevice, and listeners receive that
 * device type through OnRidesBookOpen. IsBusy and SelectedDevice are read-only.
 */
using System;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IRidesBookControlViewModel : IViewModel<IRidesBookView>, IGeneralViewModel
    {
        bool IsBusy { get; }
        event Action<WatchedDevice> OnRidesBookOpen;
        WatchedDevice SelectedDevice { get; }
        void ReloadRidesBoookData();
        void OpenRidesBook(WatchedDevice extDevice);
    }
}
