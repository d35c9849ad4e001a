/*
 * Holds a default WGS84 height of 500 metres as a constant.
 */
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.SysSIL;
namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class MapDeviceBLconst
    {
        public const short DEFAULT_WGS84_HEIGHT_M = 500;
    }
}
