/*
 * Holds the process-wide License object that the licensing code reads and updates, and exposes the
 * current license bytes kept by LicenseRuntime. Both LoadLicense overloads pass their input to
 * LicenseRuntime.Validate under the SyncRoot lock. They set the same fifth boolean argument and
 * discard the call's result.
 */
using System;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace IntelliLock.Licensing
{
    internal class EvaluationMonitor
    {
        /// <summary>
        /// Static, so every caller shares one License. The deactivation and reactivation methods
        /// write its status fields.
        /// </summary>
        private static License _license = new License();

        public static byte[] GetCurrentLicenseAsByteArray()
        {
            return LicenseRuntime.CurrentLicenseBytes;
        }

        public static License LicenseMonitor
        {
            get
            {
                return _license;
            }
            // Replaces the instance that all later readers of this property see.
            set
            {
                _license = value;
            }
        }

        public static void LoadLicense(String licenseFile)
        {
            object objLockCritSect;

            System.Threading.Monitor.Enter(objLockCritSect = LicenseRuntime.SyncRoot);
            try
            {
                LicenseRuntime s = new LicenseRuntime();
                // The path goes in the tenth argument and the byte-array slot is null. The
                // byte-array overload below does the reverse.
                s.Validate(null, typeof(IntelliLock.Licensing.EvaluationMonitor), null, true, true, false, false, "", licenseFile, null, false, false, false);
            }
            finally
            {
                System.Threading.Monitor.Exit(objLockCritSect);
            }
        }

        public static void LoadLicense(byte[] licenseAsByteArray)
        {
            object objLockCritSect;

            System.Threading.Monitor.Enter(objLockCritSect = LicenseRuntime.SyncRoot);
            try
            {
                LicenseRuntime s = new LicenseRuntime();
                s.Validate(null, typeof(IntelliLock.Licensing.EvaluationMonitor), null, true, true, false,
                          false, "", "", licenseAsByteArray, false, false, false);
            }
            finally
            {
                System.Threading.Monitor.Exit(objLockCritSect);
            }
        }
    }
}
