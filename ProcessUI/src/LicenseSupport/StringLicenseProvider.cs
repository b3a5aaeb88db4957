/*
 * Decrypts Base64-encoded Rijndael CBC ciphertext to UTF-8 text, and answers component licence
 * requests by handing each one to a separate design-time licence provider.
 */
namespace LicenseSupport
{
    internal partial class StringLicenseProvider : System.ComponentModel.LicenseProvider
    {
        /// <summary>
        /// The attribute keeps the JIT from inlining this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string DecryptString(string encrypted)
        {
            // Placeholder key material; the real values are supplied at build time.
            byte[] key = new byte[32];

            // A 32-byte key selects 256-bit Rijndael, and the 16-byte IV matches the default
            // 128-bit block size.
            byte[] iv = new byte[16];

            // Input that is not valid Base64 throws FormatException here.
            byte[] encryptedBytes = System.Convert.FromBase64String(encrypted);

            System.Security.Cryptography.RijndaelManaged rijndaelManaged = new System.Security.Cryptography.RijndaelManaged();

            rijndaelManaged.Mode = System.Security.Cryptography.CipherMode.CBC;

            System.Security.Cryptography.ICryptoTransform decryptor = rijndaelManaged.CreateDecryptor(key, iv);

            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();

            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Write);

            cryptoStream.Write(encryptedBytes, 0, encryptedBytes.Length);

            // Without this call the last buffered block stays unwritten, and a padding mismatch
            // from a wrong key or IV surfaces here as CryptographicException.
            cryptoStream.FlushFinalBlock();

            byte[] decryptedBytes = memoryStream.ToArray();

            memoryStream.Close();

            cryptoStream.Close();

            return System.Text.Encoding.UTF8.GetString(decryptedBytes);
        }

        /// <summary>
        /// Grants a licence only when the program's IntelliLock licence has status Licensed.
        /// </summary>
        public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, System.Type type, object instance, bool allowExceptions)
        {
            // Whatever that provider returns, or throws, reaches the caller unchanged.
            return new global::Licensing.DesignTimeLicenseProvider().GetLicense(context, type, instance, allowExceptions);
        }
    }
}
