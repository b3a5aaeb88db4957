namespace iCFXCAGQcK2p8IyoU6 {
    using System.IO;
    using System.Security.Cryptography;
    using System.Runtime.CompilerServices;
    using System.Reflection.Emit;
    using System.Security.Cryptography.X509Certificates;

    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Security;

    /// <summary>
    /// The licence provider for this kind of component.
    /// </summary>
    internal partial class snd5hxL6SKiL9H8g8w : LicenseProvider {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string T0sBnd5hx(string encoded)
        {
            byte[] key = new byte[32];
            byte[] iv = new byte[16];

            RijndaelManaged rijndael = new RijndaelManaged();
            hx(rijndael, CipherMode.CBC);
            ICryptoTransform decryptor = (ICryptoTransform)ht(rijndael, key, iv);

            MemoryStream buffer = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(buffer, decryptor, CryptoStreamMode.Write);

            byte[] input = (byte[])gn(hk(), encoded);
            hw(cryptoStream, input, 0, input.Length);
            fq(cryptoStream);

            byte[] output = (byte[])fr(buffer);
            fs(buffer);
            fs(cryptoStream);

            return (string)ft(output);
        }

        /// <summary>
        /// Grants a licence only when the program's IntelliLock licence has status Licensed.
        /// </summary>
        public override License GetLicense(LicenseContext context, System.Type type, object instance, bool allowExceptions)
        {
            return new global::Licensing.DesignTimeLicenseProvider().GetLicense(context, type, instance, allowExceptions);
        }

        private static void hx(SymmetricAlgorithm algorithm, CipherMode mode)
        {
            algorithm.Mode = mode;
        }

        private static object ht(SymmetricAlgorithm algorithm, byte[] key, byte[] iv)
        {
            return algorithm.CreateDecryptor(key, iv);
        }

        private static object hk()
        {
            return new System.Func<string, byte[]>(System.Convert.FromBase64String);
        }

        private static object gn(object decoder, string encoded)
        {
            return ((System.Func<string, byte[]>)decoder)(encoded);
        }

        private static void hw(Stream stream, byte[] buffer, int offset, int count)
        {
            stream.Write(buffer, offset, count);
        }

        private static void fq(CryptoStream stream)
        {
            stream.FlushFinalBlock();
        }

        private static object fr(MemoryStream stream)
        {
            return stream.ToArray();
        }

        private static void fs(Stream stream)
        {
            stream.Close();
        }

        private static object ft(byte[] bytes)
        {
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
    }
}
