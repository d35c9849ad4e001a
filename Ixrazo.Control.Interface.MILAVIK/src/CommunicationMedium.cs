namespace Ixrazo.Utils.CommSIL
{
    /// <summary>
    /// Medium over which a message of a watched device came or is sent.
    /// </summary>
    public enum CommunicationMedium
    {
        Data,
        GPRS_TCP,
        GPRS_UDP,
        GSM_SMS,
        IP_UDP,
        LocalFile,
        MODEM_GSM,
        SMS,
        TCP,
        UDP
    }
}
