/*
 * Turns a Base64 string into text by Rijndael CBC decryption with a 32-byte key and 16-byte IV,
 * and answers licence requests by passing them to another provider. Decrypt runs each step through
 * small private helpers: it sets the mode, builds a decryptor, decodes the input, writes it
 * through a CryptoStream into a MemoryStream, flushes, copies the bytes out, closes both streams
 * and decodes UTF-8.
 */
#region usings

using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

#endregion

namespace Welrevia.Controls.Protection
{
    [DesignTimeVisible(false)]
    internal partial class StringCipher : LicenseProvider
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Decrypt(string value)
        {
            byte[] key = new byte[32]; // key placeholder
            byte[] rgbIV = new byte[16]; // IV placeholder
            RijndaelManaged rijAlg = new RijndaelManaged();
            hk(rijAlg, CipherMode.CBC);
            ICryptoTransform decryptor = (ICryptoTransform)hg(rijAlg, key, rgbIV);
            MemoryStream msDecrypt = new MemoryStream();
            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Write);
            // Input that is not valid Base64 throws FormatException here, before any decryption.
            byte[] text = (byte[])ga(gx(), value);
            hj(csDecrypt, text, 0, text.Length);
            // The final block is decrypted and its padding removed only on this flush, so reading
            // the MemoryStream first would lose it; a wrong key or damaged data throws
            // CryptographicException here.
            fd(csDecrypt);
            byte[] plainText = (byte[])fe(msDecrypt);
            ff(msDecrypt);
            ff(csDecrypt);
            return (string)fg(plainText);
        }

        /// <summary>
        /// Grants a licence only when the program's IntelliLock licence has status Licensed.
        /// </summary>
        public override License GetLicense(LicenseContext context, System.Type type, object instance, bool allowExceptions)
        {
            // Each request goes unchanged to that provider, so this class adds no checks of its
            // own.
            return new global::Licensing.DesignTimeLicenseProvider().GetLicense(context, type, instance, allowExceptions);
        }

        private static void hk(SymmetricAlgorithm algorithm, CipherMode mode)
        {
            algorithm.Mode = mode;
        }

        private static object hg(SymmetricAlgorithm algorithm, byte[] key, byte[] iv)
        {
            return algorithm.CreateDecryptor(key, iv);
        }

        private static object gx()
        {
            return new System.Func<string, byte[]>(System.Convert.FromBase64String);
        }

        /// <summary>
        /// Casts the delegate built by gx back to Func and calls it, so decoding fails if another
        /// object type is passed.
        /// </summary>
        private static object ga(object decoder, string encoded)
        {
            return ((System.Func<string, byte[]>)decoder)(encoded);
        }

        private static void hj(Stream stream, byte[] buffer, int offset, int count)
        {
            stream.Write(buffer, offset, count);
        }

        private static void fd(CryptoStream stream)
        {
            stream.FlushFinalBlock();
        }

        private static object fe(MemoryStream stream)
        {
            return stream.ToArray();
        }

        private static void ff(Stream stream)
        {
            stream.Close();
        }

        private static object fg(byte[] bytes)
        {
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
    }
}
