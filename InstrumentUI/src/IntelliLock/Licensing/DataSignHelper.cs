/*
 * Checks a signature over a byte array and decrypts bytes by calling one shared license loader,
 * holding the loader's shared lock for each call. DecryptData hands back whatever vBytes holds
 * once the load finishes.
 */
using IntelliLock.Licensing;
using System;

namespace IntelliLock.Licensing
{
    internal class DataSignHelper
    {
        /// <summary>
        /// Result buffer that DecryptData returns; set to an empty array by the static constructor
        /// and at the start of each DecryptData call.
        /// </summary>
        internal static byte[] vBytes;

        static DataSignHelper()
        {
            ProtectionRuntime.Initialize();
            vBytes = new byte[0];
        }

        public DataSignHelper()
        {
            ProtectionRuntime.Initialize();
        }

        public static bool VerifySignature(byte[] data)
        {
            lock (LicenseProvider.padLocker)
            {
                // The check passes only when the loader returns a non-null license; it differs
                // from DecryptData's call only in the last two flag arguments.
                if (new LicenseProvider().LoadLicense(null, Type.GetTypeFromHandle(TypeTokenResolver.Resolve(33554627)), null, true, false, false, false, "", "", data, false, true, false) != null)
                    return true;
                else
                    return false;
            }
        }

        public static byte[] DecryptData(byte[] data)
        {
            // Clearing first means a load that leaves vBytes untouched returns an empty array, not
            // bytes left over from an earlier call.
            vBytes = new byte[0];
            lock (LicenseProvider.padLocker)
            {
                new LicenseProvider().LoadLicense(null, Type.GetTypeFromHandle(TypeTokenResolver.Resolve(33554627)), null, true, false, false, false, "", "", data, false, false, true);
            }
            return vBytes;
        }
    }
}
