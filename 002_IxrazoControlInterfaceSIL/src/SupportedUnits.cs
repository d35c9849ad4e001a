namespace Ixrazo.Control.InterfaceSIL
{
    public enum SupportedUnits : byte
    {
        /// <summary>
        /// SI is 0, the default when no unit is set.
        /// </summary>
        SI = 0,

        IMPERIAL = 1
    }
}
