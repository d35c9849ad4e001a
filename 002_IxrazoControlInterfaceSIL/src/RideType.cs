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
        // Names used by the newer code, numbered after the existing members.
        Alone = 2,
        Business = 3,
        NORMAL = 4,
        None = 5,
        Private = 6,
        Without = 7,
    }
}
