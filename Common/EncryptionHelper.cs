using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using DwrUtility;

namespace Tool.Common {
    /// <summary>
    /// 加密
    /// </summary>
    internal class EncryptionHelper {
        /// <summary>
        /// MD5，32 位小写十六进制
        /// </summary>
        internal static string Md5(string text) => text.ToMd5();

        /// <summary>
        /// MD5，32 位小写十六进制
        /// </summary>
        internal static string Md5(byte[] bytes) {
            using (MD5 md5 = MD5.Create()) {
                // "x2" gives two lowercase hex digits per byte, so 16 hash bytes give 32
                // characters.
                return string.Concat(md5.ComputeHash(bytes).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// DES 解密：密文为 Base64，密钥兼作向量
        /// </summary>
        internal static string DecryptDes(string cipher, string key) {
            // The key's UTF-8 bytes serve as both key and IV, so they must be exactly 8 bytes or
            // the decryptor cannot be created.
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            // Input that is not Base64 throws FormatException here.
            byte[] data = Convert.FromBase64String(cipher);
            using (DES des = DES.Create())
            using (ICryptoTransform decryptor = des.CreateDecryptor(keyBytes, keyBytes)) {
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
