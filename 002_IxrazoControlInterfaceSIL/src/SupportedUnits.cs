namespace Ixrazo.Control.InterfaceSIL
{
    public enum SupportedUnits : byte
    {
        /// <summary>
        /// SI is 0, the default when no unit is set.
        /// </summary>
        SI = 0,

        IMPERIAL = 1,
        // Names used by the newer code, numbered after the existing members.
        Imperial = 2,
        International = 3,
        METRIC = 4,
        Metric = 5,
        USA = 6,
        kmH = 7,
    }
}
