/*
 * Both public methods run one AES block through the platform Aes in ECB mode without padding, so
 * 16 bytes in give exactly 16 out, and copy the result back over the caller's array.
 */
using System;
using System.Security.Cryptography;

namespace TeleVox_TeleToken
{
    /// <summary>
    /// AES-128 (Rijndael with a 16-byte block) on the first 16 bytes of a block, in place.
    /// </summary>
    public static class rijndael
    {
        public static void rijndaelEncrypt(byte[] key, ref byte[] block)
        {
            Transform(key, block, true);
        }

        public static void rijndaelDecrypt(byte[] key, ref byte[] block)
        {
            Transform(key, block, false);
        }

        private static void Transform(byte[] key, byte[] block, bool encrypt)
        {
            // Only the first 16 key bytes are used; a shorter key or block makes Array.Copy or
            // TransformFinalBlock throw.
            byte[] key16 = new byte[16];
            Array.Copy(key, key16, 16);
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                using (ICryptoTransform t = encrypt ? aes.CreateEncryptor(key16, null) : aes.CreateDecryptor(key16, null))
                    Array.Copy(t.TransformFinalBlock(block, 0, 16), block, 16);
            }
        }
    }
}
