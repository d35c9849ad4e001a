/*
 * Byte-backed kinds of received KKM message, where zero means undefined.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    public enum KKMDeviceRxMsgType : byte
    {
        UNDEFINED = 0,
        POSITION = 1,
    }
}
