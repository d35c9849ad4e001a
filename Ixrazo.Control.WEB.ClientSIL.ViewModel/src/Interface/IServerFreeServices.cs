/*
 * Declares an async version query whose result arrives through GetVersionCompleted.
 */
using System;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServicesFree;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    public interface IServerFreeServices
    {
        void GetVersionAsync();
        event EventHandler<GetVersionCompletedEventArgs> GetVersionCompleted;
    }
}
