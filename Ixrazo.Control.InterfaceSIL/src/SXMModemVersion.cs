namespace Ixrazo.Control.InterfaceSIL
{
    public enum SXMModemVersion : int
    {
        /// <summary>
        /// Members count up from 0, so VER_0011 is 17; UNKNOWN sits at 0xFFFF (65535), well above
        /// any listed version.
        /// </summary>
        VER_0000 = 0,
        VER_0001,
        VER_0002,
        VER_0003,
        VER_0004,
        VER_0005,
        VER_0006,
        VER_0007,
        VER_0008,
        VER_0009,
        VER_000A,
        VER_000B,
        VER_000C,
        VER_000D,
        VER_000E,
        VER_000F,
        VER_0010,
        VER_0011,

        UNKNOWN = 0xFFFF,
        // Names used by the newer code, numbered after the existing members.
        NoFound = 0x10000,
    }
}
