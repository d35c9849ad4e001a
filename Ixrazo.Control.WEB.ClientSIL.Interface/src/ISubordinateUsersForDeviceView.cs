using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that lists the subordinate users who see one device.
    /// </summary>
    public interface ISubordinateUsersForDeviceView : ISilverlightChildWindowView
    {
    }
}
