using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;


namespace iCFXCAGQcK2p8IyoU6
{
    [DesignTimeVisible(false)]
    partial class snd5hxL6SKiL9H8g8w : LicenseProvider
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string T0sBnd5hx(string e)
        {
            // Key and vector placeholders.
            byte[] key = new byte[32];
            byte[] vector = new byte[16];

            RijndaelManaged rijndael = new RijndaelManaged();
            mq(rijndael, CipherMode.CBC);
            ICryptoTransform decryptor = (ICryptoTransform)mm(rijndael, key, vector);

            MemoryStream output = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(output, decryptor, CryptoStreamMode.Write);

            object encoding = md();
            byte[] input = (byte[])lg(encoding, e);
            mp(cryptoStream, input, 0, input.Length);
            kj(cryptoStream);

            byte[] result = (byte[])kk(output);
            kl(output);
            kl(cryptoStream);

            return (string)km(result);
        }

        /// <summary>
        /// Grants a licence only when the program's IntelliLock licence has status Licensed.
        /// </summary>
        public override License GetLicense(LicenseContext context, System.Type type, object instance, bool allowExceptions)
        {
            return new global::Licensing.DesignTimeLicenseProvider().GetLicense(context, type, instance, allowExceptions);
        }

        private static void mq(SymmetricAlgorithm algorithm, CipherMode mode)
        {
            algorithm.Mode = mode;
        }

        private static object mm(SymmetricAlgorithm algorithm, byte[] key, byte[] vector)
        {
            return algorithm.CreateDecryptor(key, vector);
        }

        private static object md()
        {
            return new System.Func<string, byte[]>(System.Convert.FromBase64String);
        }

        private static object lg(object decoder, string encoded)
        {
            return ((System.Func<string, byte[]>)decoder)(encoded);
        }

        private static void mp(Stream stream, byte[] buffer, int offset, int count)
        {
            stream.Write(buffer, offset, count);
        }

        private static void kj(CryptoStream stream)
        {
            stream.FlushFinalBlock();
        }

        private static object kk(MemoryStream stream)
        {
            return stream.ToArray();
        }

        private static void kl(Stream stream)
        {
            stream.Close();
        }

        private static object km(byte[] bytes)
        {
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
    }
}
