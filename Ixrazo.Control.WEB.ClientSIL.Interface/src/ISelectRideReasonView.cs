using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The ride reason picker window.
    /// </summary>
    public interface ISelectRideReasonView : ISilverlightChildWindowView
    {
    }
}
