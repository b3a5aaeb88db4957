/*
 * Holds the process-wide current license object and loads license data through the shared
 * licensing helper. Both LoadLicense overloads lock the helper's TemporaryStorage, the object the
 * other licensing classes also lock, so loading runs one at a time with signing, decryption,
 * deactivation and reactivation.
 */
namespace IntelliLock.Licensing
{
    internal class EvaluationMonitor
    {
        /// <summary>
        /// Created when the type initializes, so CurrentLicense is non-null unless a caller assigns
        /// null.
        /// </summary>
        static License llicense = new License();

        /// <summary>
        /// Returns the current license as byte array
        /// </summary>
        /// <returns>Current license as byte array</returns>
        public static byte[] GetCurrentLicenseAsByteArray()
        {
            return CallerInformation.LicenseCallerInformationHelper.LicenseFile;
        }

        public static void LoadLicense(string license)
        {
            lock (CallerInformation.LicenseCallerInformationHelper.TemporaryStorage)
            {
                new CallerInformation.LicenseCallerInformationHelper().ExecuteLicenseProtectedMethod(null, typeof(License), null, true, true, false, false, string.Empty, license, null, false, false, false);
            }
        }

        public static void LoadLicense(byte[] license)
        {
            lock (CallerInformation.LicenseCallerInformationHelper.TemporaryStorage)
            {
                // The same call as the string overload, but it passes string.Empty for the text
                // and hands over the bytes.
                new CallerInformation.LicenseCallerInformationHelper().ExecuteLicenseProtectedMethod(null, typeof(License), null, true, true, false, false, string.Empty, string.Empty, license, false, false, false);
            }
        }

        public static License CurrentLicense
        {
            get { return llicense; }
            set { llicense = value; }
        }
    }
}
