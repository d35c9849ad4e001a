/*
 * Gives the configuration view a read-only RoutesEditorBusy flag and a request to build a guarded
 * route from archive data.
 */
using System;

using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IConfigViewModel
        : IViewModel<IConfigView>
    {
        bool RoutesEditorBusy { get; }

        void CreateGuardedRouteFromArchiveData (
            Guid extDeviceID,
            DateTime extBeginTime, DateTime extEndTime);
    }
}
