/*
 * Encrypts a string to AES ciphertext and decrypts it back, using a caller-supplied 16-byte key
 * and IV in CBC mode with PKCS7 padding. Both public methods build their cipher through CreateAes,
 * which rejects a null or wrongly sized key or IV first. Each call then runs one
 * TransformFinalBlock over the whole buffer and disposes its own Aes instance, so calls share no
 * state.
 */
using System;
using System.Security.Cryptography;
using System.Text;

using Ixrazo.Utils.SysSIL.Interface;

namespace Ixrazo.Utils.SysSIL
{
    /// <summary>
    /// AES with a 128-bit key (CBC, PKCS7 padding) over the UTF-8 bytes of the text.
    /// </summary>
    public class AesCryptoProvider : ICryptoProvider128bit
    {
        public const int KEY_SIZE_BITS = 128;

        private static Aes CreateAes(byte[] extKey, byte[] extIV)
        {
            // Multiplying by 8 turns bytes into bits, so only a 16-byte array passes; a 32-byte
            // key gives 256 and is rejected.
            if (extKey == null || extKey.Length * 8 != KEY_SIZE_BITS)
            {
                throw new ArgumentException("The key must have 128 bits.", "extKey");
            }
            if (extIV == null || extIV.Length * 8 != KEY_SIZE_BITS)
            {
                throw new ArgumentException("The initialization vector must have 128 bits.", "extIV");
            }

            Aes aes = Aes.Create();
            aes.KeySize = KEY_SIZE_BITS;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = extKey;
            aes.IV = extIV;
            return aes;
        }

        public byte[] EncryptText(string extText, byte[] extKey, byte[] extIV)
        {
            if (extText == null)
            {
                throw new ArgumentNullException("extText");
            }

            using (Aes aes = CreateAes(extKey, extIV))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(extText);
                // PKCS7 always adds padding, so 5 UTF-8 bytes give 16 bytes of output, 16 give 32,
                // and an empty string gives one 16-byte block.
                return encryptor.TransformFinalBlock(plain, 0, plain.Length);
            }
        }

        public string DecryptText(byte[] extEncryptedData, byte[] extKey, byte[] extIV)
        {
            if (extEncryptedData == null)
            {
                throw new ArgumentNullException("extEncryptedData");
            }

            using (Aes aes = CreateAes(extKey, extIV))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] plain = decryptor.TransformFinalBlock(extEncryptedData, 0, extEncryptedData.Length);
                return Encoding.UTF8.GetString(plain, 0, plain.Length);
            }
        }
    }
}
