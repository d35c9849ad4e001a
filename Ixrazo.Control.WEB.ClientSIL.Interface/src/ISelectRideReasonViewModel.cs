/*
 * Ride reason picker dialog: the caller supplies AvailableReasons, and SelectedReason can be set
 * beforehand and read afterwards.
 */
using System.Collections.Generic;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface ISelectRideReasonViewModel : IDialogViewModel<ISelectRideReasonView, ISelectRideReasonViewModel>
    {
        IEnumerable<RidesBookRideReason> AvailableReasons { get; set; }
        RidesBookRideReason SelectedReason { get; set; }
    }
}
