namespace Ixrazo.Utils.CommSIL
{
    /// <summary>
    /// GSM network operator through which an SMS came or is sent.
    /// </summary>
    public enum GSMOperator
    {
        /// <summary>
        /// The operator is not known (e.g. for IP messages).
        /// </summary>
        UNDETECTED
    }
}
