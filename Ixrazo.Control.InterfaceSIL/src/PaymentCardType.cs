namespace Ixrazo.Control.InterfaceSIL
{
    /// <summary>
    /// Only CCS is numbered; the rest count up from it (Benzina 2, Shell 3, up to DOPAZ 12).
    /// Inserting a member in the middle shifts every later code, so add new issuers at the end
    /// only.
    /// </summary>
    public enum PaymentCardType : int
    {
        CCS = 1,

        /// <summary>
        /// Benzina
        /// </summary>
        Benzina,

        /// <summary>
        /// Shell
        /// </summary>
        Shell,

        /// <summary>
        /// MOL
        /// </summary>
        MOL,

        /// <summary>
        /// OMV
        /// </summary>
        OMV,

        /// <summary>
        /// Jipek
        /// </summary>
        Jipek,

        /// <summary>
        /// ALD
        /// </summary>
        ALD,

        /// <summary>
        /// UTA
        /// </summary>
        UTA,

        /// <summary>
        /// DKV
        /// </summary>
        DKV,

        /// <summary>
        /// Jipek_2
        /// </summary>
        Jipek2,

        /// <summary>
        /// CDS
        /// </summary>
        CDS,

        /// <summary>
        /// Dopaz
        /// </summary>
        DOPAZ,
        // Names used by the newer code, numbered after the existing members.
        UNKNOWN,
        // The edit dialog's default card type: the first issuer, the one numbered on its own.
        MasterCard = CCS,
    }
}
