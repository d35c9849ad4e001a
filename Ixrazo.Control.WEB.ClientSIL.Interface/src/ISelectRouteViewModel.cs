/*
 * Disposable guarded-route picker: the caller sets AvailableRoutes, a caption and MultiSelectMode,
 * then reads the read-only SelectedRoutes array.
 */
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface ISelectRouteViewModel : IDialogViewModel<ISelectRouteView, ISelectRouteViewModel>, System.IDisposable
    {
        string ViewCaption { get; set; }
        GuardedRouteDataInfoItem[] AvailableRoutes { get; set; }
        GuardedRouteDataInfoItem[] SelectedRoutes { get; }
        bool MultiSelectMode { get; set; }
    }
}
