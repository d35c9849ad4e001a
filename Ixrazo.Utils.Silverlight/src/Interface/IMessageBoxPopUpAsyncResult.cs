/*
 * Lets callers subscribe to an event raised when a message box closes.
 */
using System.Windows;

namespace Ixrazo.Utils.Silverlight.Interface
{
    public interface IMessageBoxPopUpAsyncResult
    {
        event MessageBoxPopUpAsyncResultHandler MessageBoxClosed;
    }
}
