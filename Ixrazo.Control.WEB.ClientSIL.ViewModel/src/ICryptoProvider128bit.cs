namespace Ixrazo.Utils.SysSIL.Interface
{
    /// <summary>
    /// Symmetric encryption of texts with a 128-bit key and a 128-bit initialization vector.
    /// </summary>
    public interface ICryptoProvider128bit
    {
        byte[] EncryptText(string extText, byte[] extKey, byte[] extIV);

        /// <summary>
        /// Throws when the data was not encrypted with the same key and vector.
        /// </summary>
        string DecryptText(byte[] extEncryptedData, byte[] extKey, byte[] extIV);
    }
}
