namespace Ixrazo.Utils.CommSIL
{
    /// <summary>
    /// GSM device (modem) that received an SMS. The code names no value of it; it is only carried
    /// along.
    /// </summary>
    public enum GSM_DEVICE
    {
    }
}
