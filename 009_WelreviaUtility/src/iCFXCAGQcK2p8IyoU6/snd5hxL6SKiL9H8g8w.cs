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
    }
}
