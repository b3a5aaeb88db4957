/*
 * Keeps the process-wide License object that other licensing code reads and updates. It also loads
 * a license from a string or a byte array through the shared loader, holding the loader's lock.
 */
using System;

namespace IntelliLock.Licensing
{
    internal class EvaluationMonitor
    {
        /// <summary>
        /// Starts as a new License, so LicenseData is never null before any load unless a caller
        /// assigns null.
        /// </summary>
        private static License licence;

        static EvaluationMonitor()
        {
            ProtectionRuntime.Initialize();
            licence = new License();
        }

        public EvaluationMonitor()
        {
            ProtectionRuntime.Initialize();
        }

        public static License LicenseData
        {
            get { return licence; }
            set { licence = value; }
        }

        public static byte[] GetCurrentLicenseAsByteArray()
        {
            return LicenseProvider.CurrentLicenseBytes;
        }

        public static void LoadLicense(string licenseString)
        {
            lock (LicenseProvider.padLocker)
            {
                // Both overloads pass the same flags. The string goes into the text slot with the
                // data slot null; the byte overload leaves the text empty and passes the bytes
                // instead.
                new LicenseProvider().LoadLicense(null, Type.GetTypeFromHandle(TypeTokenResolver.Resolve(33554627)), null, true, true, false, false, "", licenseString, null, false, false, false);
            }
        }

        public static void LoadLicense(byte[] licenseBytes)
        {
            lock (LicenseProvider.padLocker)
            {
                new LicenseProvider().LoadLicense(null, Type.GetTypeFromHandle(TypeTokenResolver.Resolve(33554627)), null, true, true, false, false, "", "", licenseBytes, false, false, false);
            }
        }
    }
}
