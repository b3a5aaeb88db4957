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
    }
}
