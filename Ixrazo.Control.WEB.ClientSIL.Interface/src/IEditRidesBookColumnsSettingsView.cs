using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window that shows or hides columns of the rides book grids.
    /// </summary>
    public interface IEditRidesBookColumnsSettingsView : ISilverlightChildWindowView
    {
    }
}
