// Stand-in for the maker's DwrUtility library, which is not served: only the members that the
// program calls, written from their callers.
using System;
using System.Data.SqlTypes;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DwrUtility {
    /// <summary>
    /// String and Guid helpers.
    /// </summary>
    public static class ObjectExt {
        /// <summary>
        /// True for null, empty or only white space.
        /// </summary>
        public static bool IsWhiteSpace(this string s) => string.IsNullOrWhiteSpace(s);

        /// <summary>
        /// The number in the text, or 0 when it holds none.
        /// </summary>
        public static long ToLong(this string s) => long.TryParse(s?.Trim(), out long n) ? n : 0;

        /// <summary>
        /// The number in the text, or 0 when it holds none.
        /// </summary>
        public static int ToInt(this string s) => int.TryParse(s?.Trim(), out int n) ? n : 0;

        /// <summary>
        /// MD5 of the UTF-8 text, as 32 lower-case hex digits.
        /// </summary>
        public static string ToMd5(this string s) {
            using (MD5 md5 = MD5.Create()) {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// The Guid as SQL Server compares and orders it.
        /// </summary>
        public static SqlGuid ToSqlGuid(this Guid g) => new SqlGuid(g);
    }

    /// <summary>
    /// A key and its value; no member of it is called yet.
    /// </summary>
    public class KeyValue {
    }
}
