using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The help window.
    /// </summary>
    public interface IHelpView : ISilverlightChildWindowView
    {
    }
}
