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
            byte[] text = (byte[])ga(gx(), value);
            hj(csDecrypt, text, 0, text.Length);
            fd(csDecrypt);
            byte[] plainText = (byte[])fe(msDecrypt);
            ff(msDecrypt);
            ff(csDecrypt);
            return (string)fg(plainText);
        }
    }
}
