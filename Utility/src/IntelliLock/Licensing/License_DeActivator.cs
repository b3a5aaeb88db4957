/*
 * Deactivates and reactivates the current license and records the outcome on
 * EvaluationMonitor.CurrentLicense. Each local operation locks the helper's TemporaryStorage,
 * calls ExecuteLicenseProtectedMethod with its own set of flags and then sets the license,
 * validation and activation statuses together. Deactivation returns the text left in the static
 * DeactivationInformation field after the helper call.
 */
using System.Windows.Forms;

namespace IntelliLock.Licensing
{
    internal class License_DeActivator
    {
        /// <summary>
        /// Static and shared by both deactivation overloads, so it holds only the text from the
        /// most recent deactivation.
        /// </summary>
        internal static string DeactivationInformation = "";

        public static bool DeactivateLicenseViaLicenseServer()
        {
            CallerInformation.LicenseCallerInformationHelper.ShowMessage(StringDecryptor.DecryptString(12920));
            return false;
        }

        public static bool ReactivateLicenseViaLicenseServer()
        {
            CallerInformation.LicenseCallerInformationHelper.ShowMessage(StringDecryptor.DecryptString(13052));
            return false;
        }

        public static string DeactivateLicense()
        {
            lock (CallerInformation.LicenseCallerInformationHelper.TemporaryStorage)
            {
                // Cleared inside the lock before the call, so a call that stores nothing returns
                // an empty string instead of an earlier result.
                DeactivationInformation = "";
                new CallerInformation.LicenseCallerInformationHelper().ExecuteLicenseProtectedMethod(null, typeof(License), null, true, false, true, false, string.Empty, string.Empty, null, false, false, false);

                // Set to Deactivated regardless of the value the helper call returns; the three
                // statuses are always updated together.
                EvaluationMonitor.CurrentLicense.SetLicenseStatus(LicenseStatus.Deactivated);
                EvaluationMonitor.CurrentLicense.SetValidationStatus(LicenseStatus.Deactivated);
                EvaluationMonitor.CurrentLicense.SetActivationStatus(LicenseStatus.Deactivated);

                return DeactivationInformation;
            }
        }

        public static string DeactivateLicense(bool firstOption, bool secondOption, bool thirdOption, bool fourthOption, bool fifthOption, bool sixthOption)
        {
            lock (CallerInformation.LicenseCallerInformationHelper.TemporaryStorage)
            {
                DeactivationInformation = "";
                // JoinCounters combines the six options into the string argument, which the
                // parameterless overload leaves empty; the other arguments match.
                new CallerInformation.LicenseCallerInformationHelper().ExecuteLicenseProtectedMethod(null, typeof(License), null, true, false, true, false, CallerInformation.LicenseCallerInformationHelper.JoinCounters(firstOption, secondOption, thirdOption, fourthOption, fifthOption, sixthOption), string.Empty, null, false, false, false);

                EvaluationMonitor.CurrentLicense.SetLicenseStatus(LicenseStatus.Deactivated);
                EvaluationMonitor.CurrentLicense.SetValidationStatus(LicenseStatus.Deactivated);
                EvaluationMonitor.CurrentLicense.SetActivationStatus(LicenseStatus.Deactivated);

                return DeactivationInformation;
            }
        }
        
        public static bool ReactivateLicense(string deactivationInformation)
        {
            lock (CallerInformation.LicenseCallerInformationHelper.TemporaryStorage)
            {
                // A non-null result from the helper counts as success. Only then are the three
                // statuses set to Reactivated; a null result leaves them unchanged and returns
                // false.
                if (new CallerInformation.LicenseCallerInformationHelper().ExecuteLicenseProtectedMethod(null, typeof(License), null, true, false, false, true, deactivationInformation, string.Empty, null, false, false, false) != null)
                {
                    EvaluationMonitor.CurrentLicense.SetLicenseStatus(LicenseStatus.Reactivated);
                    EvaluationMonitor.CurrentLicense.SetValidationStatus(LicenseStatus.Reactivated);
                    EvaluationMonitor.CurrentLicense.SetActivationStatus(LicenseStatus.Reactivated);

                    return true;
                }
                else return false;
            }
        }
    }
}
