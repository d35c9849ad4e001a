/*
 * Declares a factory that returns the grid foreground brush, typed as object, chosen by ownership.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IGuardedRouteDataBrushFactory
    {
        object Create_GuardedRouteDataInfoItem_GridForegroundBrush(bool extOwnedByCurrentUser);
    }
}
