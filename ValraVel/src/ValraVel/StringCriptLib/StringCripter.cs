/*
 * Encrypt and Decrypt share DeriveKey, which gets the AES key from the password and the salt.
 * Decryption therefore needs only the salt and IV stored at the front of the data. A new random
 * salt and IV on each call makes two encryptions of the same text differ.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ValraVel.StringCriptLib
{
    /// <summary>
    /// Encrypts text with AES under a key derived from a password. The result is Base64 of the
    /// salt, the IV and the cipher text, so the same password decrypts it anywhere.
    /// </summary>
    public class StringCripter
    {
        /// <summary>
        /// Decrypt reads exactly this many salt bytes before the IV, so changing it makes earlier
        /// cipher texts unreadable.
        /// </summary>
        private const int _ciSaltSize = 8;
        /// <summary>
        /// Encrypt and Decrypt must use the same count, or they derive different keys.
        /// </summary>
        private const int _ciIterations = 1000;

        public static string Encrypt(string stPlain, string stPassword)
        {
            using (Aes aes = Aes.Create())
            {
                byte[] salt = new byte[_ciSaltSize];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(salt);
                }
                aes.GenerateIV();
                // The key length follows the provider's key size; the default 256 bits gives a
                // 32-byte key.
                aes.Key = DeriveKey(stPassword, salt, aes.KeySize / 8);

                using (MemoryStream ms = new MemoryStream())
                {
                    // The layout is 8 salt bytes, then the 16-byte IV, then the cipher text. A
                    // 5-byte text pads to one block, giving 8 + 16 + 16 = 40 bytes before Base64.
                    ms.Write(salt, 0, salt.Length);
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    // Disposing the CryptoStream writes the final padded block, so ToArray runs
                    // only after this using ends.
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] plain = Encoding.UTF8.GetBytes(stPlain);
                        cs.Write(plain, 0, plain.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Throws on text that is not Base64, too short, or does not decrypt under this password.
        /// </summary>
        public static string Decrypt(string stEncrypted, string stPassword)
        {
            byte[] data = Convert.FromBase64String(stEncrypted);
            using (Aes aes = Aes.Create())
            {
                // AES has a 128-bit block, so the IV is 16 bytes.
                int iIVSize = aes.BlockSize / 8;
                // Data shorter than 24 bytes cannot hold the salt and the IV.
                if (data.Length < _ciSaltSize + iIVSize)
                {
                    throw new CryptographicException("The encrypted text is too short.");
                }
                byte[] salt = new byte[_ciSaltSize];
                byte[] iv = new byte[iIVSize];
                Array.Copy(data, 0, salt, 0, _ciSaltSize);
                Array.Copy(data, _ciSaltSize, iv, 0, iIVSize);
                aes.IV = iv;
                aes.Key = DeriveKey(stPassword, salt, aes.KeySize / 8);

                int iOffset = _ciSaltSize + iIVSize;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    // TransformFinalBlock strips the padding. A wrong password or altered data
                    // usually fails that check with a CryptographicException.
                    byte[] plain = decryptor.TransformFinalBlock(data, iOffset, data.Length - iOffset);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static byte[] DeriveKey(string stPassword, byte[] salt, int iSize)
        {
            // This constructor gives PBKDF2 with HMAC-SHA1.
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(stPassword, salt, _ciIterations))
            {
                return kdf.GetBytes(iSize);
            }
        }
    }
}
