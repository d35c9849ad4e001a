using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that edits the fuel volume counted for each flow meter tick.
    /// </summary>
    public interface IEditDeviceFuelVolumePerOneTickView : ISilverlightChildWindowView
    {
    }
}
