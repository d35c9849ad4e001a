using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window with the SMS notifications of the four user events of one device.
    /// </summary>
    public interface IEditEtloc50SMSNotificationView : ISilverlightChildWindowView
    {
    }
}
