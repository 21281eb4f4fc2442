/*
 * Rebuilds a DES key from eight fixed slices of the settings array, three of them taken from MD5
 * hashes, and uses the key to decrypt another entry into the integer A21.
 */
using System;
using System.Collections.Generic;
using Tool.Common;
using DwrUtility;
using Tool.Models;

namespace Tool.Handler {
    /// <summary>
    /// 密钥校验
    /// </summary>
    internal class KeyVerifier2 {
        internal static void VerifyAndLoadKey(string[] parts) {
            if (parts == null) {
                return;
            }
            // A null array or one with fewer than 15 entries returns early and leaves A21
            // unchanged.
            if (parts.Length < 15) {
                return;
            }

            try {
                // The order of these slices defines the key, so reordering them produces a
                // different key and decryption no longer yields the stored value.
                List<string> keys = new List<string> {
                    parts[IndexConstants.I].ToMd5().Substring(IndexConstants.T, IndexConstants.I),
                    parts[IndexConstants.U].ToMd5().Substring(IndexConstants.R, IndexConstants.I),
                    parts[IndexConstants.P].ToMd5().Substring(IndexConstants.P, IndexConstants.I),
                    parts[IndexConstants.E + IndexConstants.T].Substring(IndexConstants.E, IndexConstants.I),
                    parts[IndexConstants.R].Substring(IndexConstants.O, IndexConstants.I),
                    parts[IndexConstants.Y].Substring(IndexConstants.U, IndexConstants.I),
                    parts[IndexConstants.E + IndexConstants.Q].Substring(IndexConstants.P, IndexConstants.I),
                    parts[IndexConstants.W].Substring(IndexConstants.O, IndexConstants.I)
                };
                string key = string.Join("", keys);
                // If any slice is out of range, or decryption or conversion throws, the empty
                // catch leaves A21 as it was.
                AppState.A21 = EncryptionHelper.DecryptDes(parts[IndexConstants.R + IndexConstants.W], key).ToInt();
            } catch (Exception) { }
        }
    }
}
