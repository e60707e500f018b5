/*
 * Encrypts and decrypts whole byte arrays with DES, using a key and IV kept as strings that can be
 * replaced through the Key and IV properties. Each call turns those strings into bytes with the
 * system default encoding and builds a new provider. It then writes the whole input through a
 * CryptoStream into a MemoryStream and returns the stream's bytes. A round trip gives back the
 * input only if Encrypt and Decrypt see the same Key and IV strings under the same default
 * encoding.
 */
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Management;

namespace quavemex
{
    public sealed class DES
    {
        /// <summary>
        /// Both strings are read again on every Encrypt or Decrypt call, so a change made through
        /// the properties affects only later calls.
        /// </summary>
        private string iv = "IV_PLACEHOLDER_1";
        private string key = "KEY_PHLD";

        public string IV
        {
            get { return this.iv; }
            set { this.iv = value; }
        }

        public string Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        /// <summary>
        /// 加密。
        /// </summary>
        /// <param name="src">源字节数组。</param>
        /// <returns>返回加密后的结果。</returns>
        public byte[] Encrypt(byte[] src)
        {
            byte[] bKey = System.Text.Encoding.Default.GetBytes(key);
            byte[] bIV = System.Text.Encoding.Default.GetBytes(iv);
            DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
            using (MemoryStream msData = new MemoryStream())
            {
                try
                {
                    using (CryptoStream sDataDecrypt = new CryptoStream(msData, desProvider.CreateEncryptor(bKey, bIV), CryptoStreamMode.Write))
                    {
                        sDataDecrypt.Write(src, 0, src.Length);
                        // Finishes the transform so the padded final block is in msData before
                        // ToArray reads it.
                        sDataDecrypt.FlushFinalBlock();
                    }

                    return msData.ToArray();
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// 解密。
        /// </summary>
        /// <param name="src">被加密的字节数组。</param>
        /// <returns>返回解密后的结果。</returns>
        public byte[] Decrypt(byte[] src)
        {
            byte[] bKey = System.Text.Encoding.Default.GetBytes(key);
            byte[] bIV = System.Text.Encoding.Default.GetBytes(iv);
            DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
            using (MemoryStream msData = new MemoryStream())
            {
                try
                {
                    using (CryptoStream sDataDecrypt = new CryptoStream(msData, desProvider.CreateDecryptor(bKey, bIV), CryptoStreamMode.Write))
                    {
                        sDataDecrypt.Write(src, 0, src.Length);
                        // On decryption the final flush checks and removes the padding. Input
                        // whose padding does not check out throws here, and the catch below passes
                        // that exception on unchanged.
                        sDataDecrypt.FlushFinalBlock();
                    }

                    return msData.ToArray();
                }
                catch
                {
                    throw;
                }
            }
        }
    }
}
