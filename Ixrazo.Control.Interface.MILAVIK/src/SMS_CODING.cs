namespace Ixrazo.Utils.CommSIL
{
    /// <summary>
    /// Coding of the data of an SMS. The code names no value of it; it is only carried along.
    /// </summary>
    public enum SMS_CODING
    {
    }
}
