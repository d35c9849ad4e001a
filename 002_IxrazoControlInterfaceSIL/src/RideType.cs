namespace Ixrazo.Control.InterfaceSIL
{
    /// <summary>
    /// Stored as a byte, so PRIVATE is also the default of an unset field.
    /// </summary>
    public enum RideType : byte
    {
        /// <summary>
        /// Soukroma
        /// </summary>
        PRIVATE = 0,

        /// <summary>
        /// Sluzebni
        /// </summary>
        BUSINESS = 1
    }
}
