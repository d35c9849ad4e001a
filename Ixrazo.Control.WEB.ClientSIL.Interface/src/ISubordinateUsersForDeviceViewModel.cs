/*
 * Dialog view model listing web users for a device as an observable collection, under a settable
 * caption.
 */
using System.Collections.ObjectModel;

using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface ISubordinateUsersForDeviceViewModel : IDialogViewModel<ISubordinateUsersForDeviceView, ISubordinateUsersForDeviceViewModel>
    {
        string ViewCaption { get; set; }
        ObservableCollection<WebUser> Users { get; }
    }
}
