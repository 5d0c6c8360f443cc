using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace @void
{
    /// <summary>
    /// The program's local helpers. Its web service's calls are in stubs/QueueHelper.Service.cs.
    /// </summary>
    static partial class QueueHelper
    {
        /// <summary>
        /// A stable hash of the text, as hex digits.
        /// </summary>
        internal static string HashText(string text)
        {
            using (var sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
            }
        }

        /// <summary>
        /// Encodes the descriptors export file; DecodeBase64 is its inverse.
        /// </summary>
        internal static string EncodeBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        internal static string DecodeBase64(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        private static SymmetricAlgorithm CreateCipher(string key, string user)
        {
            var aes = Aes.Create();
            using (var derive = new Rfc2898DeriveBytes(key, Encoding.UTF8.GetBytes(HashText(user)), 10000))
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
            }
            return aes;
        }

        /// <summary>
        /// Encrypts the saved password with the current user's data protection key, the given key
        /// added as entropy; DecryptPassword decrypts it, and still reads a password saved under
        /// the given key alone.
        /// </summary>
        internal static string EncryptPassword(string plain, string key, string user)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(plain), Encoding.UTF8.GetBytes(key), DataProtectionScope.CurrentUser));
        }

        internal static string DecryptPassword(string cipher, string key, string user)
        {
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(cipher), Encoding.UTF8.GetBytes(key), DataProtectionScope.CurrentUser));
            }
            catch (CryptographicException)
            {
                // Saved before under the given key alone.
            }
            using (var aes = CreateCipher(key, user))
            using (var decryptor = aes.CreateDecryptor())
            {
                byte[] data = Convert.FromBase64String(cipher);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// The replacement applied to each match of the pattern, line by line; text that does
        /// not match drops out.
        /// </summary>
        internal static string ReplaceMatches(string text, string pattern, string replacement)
        {
            var result = new StringBuilder();
            foreach (Match match in Regex.Matches(text, pattern, RegexOptions.Multiline))
                result.Append(match.Result(replacement));
            return result.ToString();
        }

        internal static bool IsBase64(string text)
        {
            try
            {
                Convert.FromBase64String(text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The file version of a library.
        /// </summary>
        internal static string GetFileVersion(string path)
        {
            return FileVersionInfo.GetVersionInfo(Path.GetFullPath(path)).FileVersion;
        }

        /// <summary>
        /// Whether a database connection opens and closes.
        /// </summary>
        internal static bool CanOpenDatabase()
        {
            try
            {
                using (var connection = new SQLiteConnection("Data Source=:memory:"))
                {
                    connection.Open();
                    connection.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogoutIterator("CanOpenDatabase", ex);
                return false;
            }
        }
    }
}
