using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that shows a new web notification to confirm.
    /// </summary>
    public interface INewWebNotificationView : ISilverlightChildWindowView
    {
    }
}
