/*
 * Password view for a web user. It is an IViewModel, not a dialog view model, and it reports
 * closing through OnViewClosed with the MessageBoxResult.
 */
using Ixrazo.Utils.Silverlight.Interface;
using System.Windows;
using System;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface ISetWebUserPasswordViewModel : IViewModel<ISetWebUserPasswordView>, IGeneralViewModel, IDisposable
    {
        string ViewCaption { get; set; }
        string UserName { get; set; }
        event Action<ISetWebUserPasswordViewModel, MessageBoxResult> OnViewClosed;
        string Password { get; set; }
    }
}
