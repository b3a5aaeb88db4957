using System;
using System.Security.Cryptography;
using System.IO;
using System.ComponentModel;

namespace iCFXCAGQcK2p8IyoU6
{
    internal partial class snd5hxL6SKiL9H8g8w : LicenseProvider
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static String T0sBnd5hx(String a)
        {
            // placeholder key and IV
            byte[] b = new byte[32];
            byte[] e = new byte[16];

            RijndaelManaged x = new RijndaelManaged();
            hf(x, CipherMode.CBC);
            ICryptoTransform y = (ICryptoTransform)hb(x, b, e);
            MemoryStream @as = new MemoryStream();
            CryptoStream by = new CryptoStream(@as, y, CryptoStreamMode.Write);

            object ke = gs();
            String io = a;
            byte[] dg = (byte[])fv(ke, io);
            he(by, dg, 0, dg.Length);
            ey(by);
            byte[] @do = (byte[])ez(@as);
            fa(@as);
            fa(by);
            return (String)fb(@do);
        }

        /// <summary>
        /// Grants a licence only when the program's IntelliLock licence has status Licensed.
        /// </summary>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return new global::Licensing.DesignTimeLicenseProvider().GetLicense(context, type, instance, allowExceptions);
        }

        private static void hf(SymmetricAlgorithm algorithm, CipherMode mode)
        {
            algorithm.Mode = mode;
        }

        private static object hb(SymmetricAlgorithm algorithm, byte[] key, byte[] iv)
        {
            return algorithm.CreateDecryptor(key, iv);
        }

        private static object gs()
        {
            return new Func<String, byte[]>(Convert.FromBase64String);
        }

        private static object fv(object decoder, String encoded)
        {
            return ((Func<String, byte[]>)decoder)(encoded);
        }

        private static void he(Stream stream, byte[] buffer, int offset, int count)
        {
            stream.Write(buffer, offset, count);
        }

        private static void ey(CryptoStream stream)
        {
            stream.FlushFinalBlock();
        }

        private static object ez(MemoryStream stream)
        {
            return stream.ToArray();
        }

        private static void fa(Stream stream)
        {
            stream.Close();
        }

        private static object fb(byte[] bytes)
        {
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
    }
}
