/*
 * Declares an async read of owned and shared routes that reports through an event, plus a lookup
 * that returns bool and gives the route through an out parameter.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IGuardedRoutesDataProvider
    {
        void ReadOwnedAndSharedRoutesAsync();
        event Action<GuardedRouteData[]> ReadOwnedAndSharedRoutesCompleted;

        bool GetRouteNoWait(Guid extRouteID, out GuardedRouteData extRoute);
    }
}
