/*
 * Encrypts and decrypts strings with DES. Both the key and the IV are the first eight characters
 * of the uppercase MD5 hex of the passphrase. Plaintext is encoded as UTF-8, and ciphertext
 * travels as uppercase hex with two characters per byte.
 */
using System.Security.Cryptography;
using System.Text;

namespace ObmeVex.Util
{
    /// <summary>
    /// DES 加密、解密：密钥取 Key 的 MD5 前 8 位，密文为十六进制大写
    /// </summary>
    public static class DESEncrypt
    {
        /// <summary>
        /// 加密
        /// </summary>
        public static string Encrypt(string Text, string sKey)
        {
            using (DES des = Create(sKey))
            {
                // Null text is treated as empty. With the default PKCS7 padding, even empty input
                // produces one 8-byte block, which is 16 hex characters.
                byte[] input = Encoding.UTF8.GetBytes(Text ?? "");
                byte[] output = des.CreateEncryptor().TransformFinalBlock(input, 0, input.Length);
                var ret = new StringBuilder();
                foreach (byte b in output)
                    ret.AppendFormat("{0:X2}", b);
                return ret.ToString();
            }
        }
        /// <summary>
        /// 解密
        /// </summary>
        public static string Decrypt(string Text, string sKey)
        {
            using (DES des = Create(sKey))
            {
                // Each byte is read from two hex characters, so an odd-length string loses its
                // last character before decryption.
                byte[] input = new byte[(Text ?? "").Length / 2];
                for (int x = 0; x < input.Length; x++)
                    input[x] = System.Convert.ToByte(Text.Substring(x * 2, 2), 16);
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(input, 0, input.Length));
            }
        }
        private static DES Create(string sKey)
        {
            DES des = DES.Create();
            // Encrypt and Decrypt derive the same bytes here, so text can be decrypted only with
            // the same sKey that encrypted it.
            byte[] key = Encoding.ASCII.GetBytes(Md5Helper.MD5(sKey ?? "", 32).ToUpper().Substring(0, 8));
            des.Key = key;
            des.IV = key;
            return des;
        }
    }
}
