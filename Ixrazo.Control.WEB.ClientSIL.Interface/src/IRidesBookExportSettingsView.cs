using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window with the rides book export options; its view model closes it when the export is
    /// done.
    /// </summary>
    public interface IRidesBookExportSettingsView : ISilverlightChildWindowView
    {
    }
}
