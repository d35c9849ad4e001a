using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that edits one automatic export setting.
    /// </summary>
    public interface IEditAutomaticExportSettingView : ISilverlightChildWindowView
    {
    }
}
