/*
 * Byte codes for Level AWB protocol versions; v3 is stored as 1, not 3.
 */
namespace Ixrazo.Control.Interface.MILAVIK
{
    public enum LevelAwbProtocolVersion : byte
    {
        UNKNOWN = 0,
        v3 = 1,
        v4 = 4,
    }
}
