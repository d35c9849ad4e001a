/*
 * Declares one delegate type for handlers that run when an open-read operation has finished.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    using System.CodeDom.Compiler;
    using System.Net;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Handlers receive the object that raised the event and its completion arguments, and return
    /// nothing.
    /// </summary>
    public delegate void OpenReadCompletedEventHandler(object sender, OpenReadCompletedEventArgs e);
}
