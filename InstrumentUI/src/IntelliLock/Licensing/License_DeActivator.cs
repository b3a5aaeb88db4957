/*
 * Deactivates and reactivates the current license through the shared loader, holding the loader's
 * lock for each call. Afterwards it writes the new status into the shared
 * EvaluationMonitor.LicenseData. Deactivation clears license_response_string, runs the load and
 * returns whatever text the load leaves in it. The two license-server variants only show a message
 * and return false.
 */
using IntelliLock.Licensing;
using System;

namespace IntelliLock.Licensing
{
    internal class License_DeActivator
    {
        /// <summary>
        /// Response text that DeactivateLicense returns; set to empty by the static constructor and
        /// at the start of every deactivation.
        /// </summary>
        internal static string license_response_string;

        static License_DeActivator()
        {
            ProtectionRuntime.Initialize();
            license_response_string = "";
        }

        public License_DeActivator()
        {
            ProtectionRuntime.Initialize();
        }

        public static bool DeactivateLicenseViaLicenseServer()
        {
            // Returns false in all cases after showing the message; this method sends no server
            // request.
            LicenseProvider.ShowMessage(StringDecryptor.Decrypt(45114));
            return false;
        }

        public static bool ReactivateLicenseViaLicenseServer()
        {
            LicenseProvider.ShowMessage(StringDecryptor.Decrypt(45246));
            return false;
        }

        /// <summary>
        /// The loader's return value is not checked, so all three status fields become Deactivated
        /// even if the load fails.
        /// </summary>
        public static string DeactivateLicense()
        {
            lock (LicenseProvider.padLocker)
            {
                // Clearing inside the lock means the returned text comes only from this call's
                // load.
                license_response_string = "";
                new LicenseProvider().LoadLicense(null, Type.GetTypeFromHandle(TypeTokenResolver.Resolve(33554627)), null, true, false, true, false, "", "", null, false, false, false);
                EvaluationMonitor.LicenseData.LicenseLoadStatus = LicenseStatus.Deactivated;
                EvaluationMonitor.LicenseData.FinalLicenseStatus = LicenseStatus.Deactivated;
                EvaluationMonitor.LicenseData.LicenseProductStatus = LicenseStatus.Deactivated;
                return license_response_string;
            }
        }

        /// <summary>
        /// Same as the parameterless overload, except that getIgnoreString combines the six flags
        /// into the string argument, which the other overload leaves empty.
        /// </summary>
        public static string DeactivateLicense(bool ignorePCOverwrite, bool ignoreAppIDOverwrite, bool ignoreCheckSum, bool ignoreSetupCheckSum, bool ignorePublicKeyCheckSum, bool ignoreLicenseServerValidationCheckSum)
        {
            lock (LicenseProvider.padLocker)
            {
                license_response_string = "";
                new LicenseProvider().LoadLicense(null, Type.GetTypeFromHandle(TypeTokenResolver.Resolve(33554627)), null, true, false, true, false, LicenseProvider.getIgnoreString(ignorePCOverwrite, ignoreAppIDOverwrite, ignoreCheckSum, ignoreSetupCheckSum, ignorePublicKeyCheckSum, ignoreLicenseServerValidationCheckSum), "", null, false, false, false);
                EvaluationMonitor.LicenseData.LicenseLoadStatus = LicenseStatus.Deactivated;
                EvaluationMonitor.LicenseData.FinalLicenseStatus = LicenseStatus.Deactivated;
                EvaluationMonitor.LicenseData.LicenseProductStatus = LicenseStatus.Deactivated;
                return license_response_string;
            }
        }

        /// <summary>
        /// Unlike deactivation, this sets the Reactivated statuses only when the loader returns a
        /// license. On null the statuses stay as they were and false is returned.
        /// </summary>
        public static bool ReactivateLicense(string key)
        {
            lock (LicenseProvider.padLocker)
            {
                // Passes key as the string argument and sets the flag that follows the
                // deactivation flag; DeactivateLicense leaves that flag false.
                var license = new LicenseProvider().LoadLicense(null, Type.GetTypeFromHandle(TypeTokenResolver.Resolve(33554627)), null, true, false, false, true, key, "", null, false, false, false);
                if (license != null)
                {
                    EvaluationMonitor.LicenseData.LicenseLoadStatus = LicenseStatus.Reactivated;
                    EvaluationMonitor.LicenseData.FinalLicenseStatus = LicenseStatus.Reactivated;
                    EvaluationMonitor.LicenseData.LicenseProductStatus = LicenseStatus.Reactivated;
                    return true;
                }
                else
                    return false;
            }
        }
    }
}
