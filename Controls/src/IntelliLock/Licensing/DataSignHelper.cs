/*
 * Runs a LicenseVerifier under its shared lock to check a signature on input or to obtain
 * decrypted bytes through the static decrypted field.
 */
using IntelliLock.Obfuscation;

namespace IntelliLock.Licensing
{
    [Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
    class DataSignHelper
    {
        internal static byte[] decrypted = new byte[0];
        
        public static bool VerifySignature(byte[] input)
        {
            lock (LicenseVerifier.Locker)
            {
                // Only a non-null result from Verify counts as a valid signature.
                if (new LicenseVerifier().Verify(null, typeof(LicenseVerifier), null, true, false, false, false, "", "", input, false, true, false) != null)
                    return true;
                else
                    return false;
            }
        }

        public static byte[] DecryptData(byte[] input)
        {
            // Cleared first so bytes left from an earlier call are not returned if this call sets
            // nothing.
            decrypted = new byte[0];
            lock (LicenseVerifier.Locker)
            {
                new LicenseVerifier().Verify(null, typeof(LicenseVerifier), null, true, false, false, false, "", "", input, false, false, true);
            }
            return decrypted;
        }
    }
}
