/*
 * Declares one delegate type for handlers that run when an upload of payment card data has
 * completed.
 */
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
    using System.CodeDom.Compiler;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Handlers receive the raising object as extSender and the completion arguments, and return
    /// nothing.
    /// </summary>
    public delegate void UploadPaymentCardDataCompletedHandler(object extSender, UploadPaymentCardDataCompletedEventArgs e);
}
