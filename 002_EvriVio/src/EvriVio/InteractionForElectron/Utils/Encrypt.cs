using System;
using System.Security.Cryptography;
using System.Text;

namespace EvriVio.InteractionForElectron.Utils
{
    /// <summary>
    /// Hashing and decryption helpers shared by both parts of the bridge.
    /// </summary>
    public class Encrypt
    {
        /// <summary>
        /// The bytes as lower-case hex text, two characters a byte.
        /// </summary>
        public static string ToHexString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// MD5 of the UTF-8 text, as hex.
        /// </summary>
        public static string CreateMD5UniqueID(string text)
        {
            using (MD5 md5 = new MD5CryptoServiceProvider())
            {
                return ToHexString(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
            }
        }

        /// <summary>
        /// Decrypts base64 AES-CBC (PKCS7) text to UTF-8. Any key and IV text is accepted: the key
        /// is the SHA-256 of its UTF-8 bytes, the IV the MD5 of its UTF-8 bytes. An empty or
        /// undecryptable text gives an empty string.
        /// </summary>
        public static string AESDecrypt(string text, string key, string iv)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            try
            {
                byte[] cipher = Convert.FromBase64String(text);
                using (Rijndael aes = new RijndaelManaged())
                using (SHA256 sha = new SHA256Managed())
                using (MD5 md5 = new MD5CryptoServiceProvider())
                {
                    aes.BlockSize = 128;
                    aes.Mode = CipherMode.CBC;
                    aes.Padding = PaddingMode.PKCS7;
                    aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
                    aes.IV = md5.ComputeHash(Encoding.UTF8.GetBytes(iv ?? ""));
                    using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    {
                        return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
                    }
                }
            }
            catch (Exception er)
            {
                Log.i("AESDecrypt error:" + er);
                return "";
            }
        }
    }
}
