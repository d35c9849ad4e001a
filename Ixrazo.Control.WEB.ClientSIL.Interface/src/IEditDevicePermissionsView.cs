using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that edits the permissions of one device.
    /// </summary>
    public interface IEditDevicePermissionsView : ISilverlightChildWindowView
    {
    }
}
