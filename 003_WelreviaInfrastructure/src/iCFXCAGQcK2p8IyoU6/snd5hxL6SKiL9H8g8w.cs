#pragma warning disable 1591

using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace iCFXCAGQcK2p8IyoU6
{
    internal partial class snd5hxL6SKiL9H8g8w : LicenseProvider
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
    }
}
