/*
 * Exposes one RidesBookDriver, named NullDriver, from a child-window view.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IEditDeviceExtendedConfigView
    :
        ISilverlightChildWindowView
    {
        RidesBookDriver NullDriver { get; }
    }
}
