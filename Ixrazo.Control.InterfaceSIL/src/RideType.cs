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
        BUSINESS = 1,
        // Other names the code uses for the members above.
        Alone = PRIVATE,
        Business = BUSINESS,
        NORMAL = BUSINESS,
        None = PRIVATE,
        Private = PRIVATE,
        Without = PRIVATE,
    }
}
