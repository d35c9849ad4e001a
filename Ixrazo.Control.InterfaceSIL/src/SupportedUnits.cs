namespace Ixrazo.Control.InterfaceSIL
{
    public enum SupportedUnits : byte
    {
        /// <summary>
        /// SI is 0, the default when no unit is set.
        /// </summary>
        SI = 0,

        IMPERIAL = 1,
        // Other names the code uses for the members above.
        Imperial = IMPERIAL,
        International = SI,
        METRIC = SI,
        Metric = SI,
        USA = IMPERIAL,
        kmH = SI,
    }
}
