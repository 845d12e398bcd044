namespace Renlaza.DRAMEVAN.Common.Util
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// The form in which a password travels to the gateway and the REST API, which compare it so.
    /// </summary>
    public static class DRAMEVANPassword
    {
        /// <summary>
        /// Base64 of the SHA-256 of the password's UTF-8 bytes.
        /// </summary>
        public static string EncryptedPassword(string plain)
        {
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(plain ?? string.Empty)));
            }
        }
    }
}
