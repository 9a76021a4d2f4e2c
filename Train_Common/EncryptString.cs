/*
 * Encrypt and Decrypt each get a cipher from Create and run the whole input through
 * TransformFinalBlock in one call. Create sets CBC mode with PKCS7 padding, so both sides need
 * only the same key.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Train_Common
{
    /// <summary>
    /// Triple DES over the UTF-8 text, written as Base64 (the encrypted cookies of CookieEncrypt).
    /// </summary>
    public static class EncryptString
    {
        public static string Encrypt(string text, byte[] key)
        {
            using (ICryptoTransform t = Create(key).CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decrypt(string text, byte[] key)
        {
            using (ICryptoTransform t = Create(key).CreateDecryptor())
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static TripleDES Create(byte[] key)
        {
            TripleDES des = TripleDES.Create();
            des.Key = key;
            // The IV is the first eight bytes of the key, so the key fixes the IV too, and the
            // same text under the same key always gives the same Base64.
            des.IV = new byte[] { key[0], key[1], key[2], key[3], key[4], key[5], key[6], key[7] };
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }
    }
}
