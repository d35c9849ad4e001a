using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that edits the monthly limit of notification SMS of one device.
    /// </summary>
    public interface IEditDeviceSMSNotificationLimitView : ISilverlightChildWindowView
    {
    }
}
