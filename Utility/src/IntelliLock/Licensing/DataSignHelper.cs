using System.Windows.Forms;

namespace IntelliLock.Licensing
{
    internal class DataSignHelper
    {
        /// <summary>
        /// This is the output buffer that the protected call fills. DecryptData resets it to an
        /// empty array before every call.
        /// </summary>
        internal static byte[] DecryptedData = new byte[0];

        /// <summary>
        /// Checks a signature on data
        /// </summary>
        /// <param name="data">The bytes to be checked</param>
        /// <returns>true if the signature is valid, otherwise false</returns>
        public static bool VerifySignature(byte[] data)
        {
            // This uses the same lock as every other license call in these classes, so only one of
            // them runs at a time.
            lock (CallerInformation.LicenseCallerInformationHelper.TemporaryStorage)
            {
                // The last three flags select the operation, here the signature check; a non-null
                // result means the signature is valid.
                if (new CallerInformation.LicenseCallerInformationHelper().ExecuteLicenseProtectedMethod(null, typeof(License), null, true, false, false, false, string.Empty, string.Empty, data, false, true, false) != null) return true;
                else return false;
            }
        }

        /// <summary>
        /// Decrypts the plain bytes
        /// </summary>
        /// <param name="data">The bytes to be decrypted</param>
        /// <returns>decrypted bytes</returns>
        public static byte[] DecryptData(byte[] data)
        {
            // It is reset first so that a failed decrypt returns an empty array rather than the
            // previous result.
            DecryptedData = new byte[0];
            lock (CallerInformation.LicenseCallerInformationHelper.TemporaryStorage)
            {
                new CallerInformation.LicenseCallerInformationHelper().ExecuteLicenseProtectedMethod(null, typeof(License), null, true, false, false, false, string.Empty, string.Empty, data, false, false, true);
            }
            return DecryptedData;
        }
    }
}
