using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The window with the general rides book settings.
    /// </summary>
    public interface IEditRidesBookCommonSettingsView : ISilverlightChildWindowView
    {
    }
}
