using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// The map panel of the rides book.
    /// </summary>
    public interface IRidesBookMapView : ISilverlightView
    {
    }
}
