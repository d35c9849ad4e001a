/*
 * Edits one GuardedRouteData under a caption. It is the same route type that
 * GuardedRouteDataInfoItem wraps for display.
 */
using System;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditRouteViewModel
        :
            IDialogViewModel<IEditRouteView, IEditRouteViewModel>,
            IDisposable
    {
        string ViewCaption
        {
            get;
            set;
        }

        GuardedRouteData Route
        {
            get;
            set;
        }
    } // interface IEditRouteViewModel
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
