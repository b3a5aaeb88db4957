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
    }
}
