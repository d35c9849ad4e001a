/*
 * Declares one delegate type for handlers that are notified as an upload's progress changes.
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
    /// Handlers receive the raising object as extSender and the progress arguments, and return
    /// nothing.
    /// </summary>
    public delegate void UploadProgressChangedEventHandler(object extSender, UploadProgressChangedEventArgs e);
}
