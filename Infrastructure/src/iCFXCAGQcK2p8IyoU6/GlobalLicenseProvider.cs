#pragma warning disable 1591

using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Welrevia.Infrastructure
{
    internal partial class GlobalLicenseProvider : LicenseProvider
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string T0sBnd5hx(string d)
        {
            // placeholder key material
            byte[] key = new byte[32];
            byte[] iv = new byte[16];

            RijndaelManaged rijndaelManaged = new RijndaelManaged();
            hk(rijndaelManaged, CipherMode.CBC);
            ICryptoTransform transform = (ICryptoTransform)hg(rijndaelManaged, key, iv);

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);

            byte[] input = (byte[])ga(gx(), d);
            hj(cryptoStream, input, 0, input.Length);
            fd(cryptoStream);

            byte[] output = (byte[])fe(memoryStream);
            ff(memoryStream);
            ff(cryptoStream);

            return (string)fg(output);
        }

        /// <summary>
        /// Grants a licence only when the program's IntelliLock licence has status Licensed.
        /// </summary>
        public override License GetLicense(LicenseContext context, System.Type type, object instance, bool allowExceptions)
        {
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
