/*
 * Deactivates and reactivates the license through LicenseRuntime.Validate, always under the
 * LicenseRuntime.SyncRoot lock, and records the outcome in three status fields of
 * EvaluationMonitor.LicenseMonitor. Deactivation clears the static _deActivationToken, calls
 * Validate, sets the fields to Deactivated and returns the token as it stands afterwards.
 * Reactivation passes a token in and sets the fields to Reactivated only when Validate returns
 * non-null. The two server-based methods only show a message and return false.
 */
using System;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace IntelliLock.Licensing
{
    internal class License_DeActivator
    {
        /// <summary>
        /// Token slot read back by both DeactivateLicense overloads. It is cleared at the start of
        /// each deactivation, so a token from an earlier call is never returned.
        /// </summary>
        internal static string _deActivationToken = "";

        public static Boolean DeactivateLicenseViaLicenseServer()
        {
            // The message text is looked up by numeric id in LicenseStrings. This method returns
            // false whatever happens.
            LicenseRuntime.ShowMessage(LicenseStrings.Get(57400));
            return false;
        }

        public static Boolean ReactivateLicenseViaLicenseServer()
        {
            LicenseRuntime.ShowMessage(LicenseStrings.Get(57532));
            return false;
        }

        public static String DeactivateLicense()
        {
            object objLockCritSect;

            System.Threading.Monitor.Enter(objLockCritSect = LicenseRuntime.SyncRoot);
            try
            {
                _deActivationToken = "";
                LicenseRuntime s = new LicenseRuntime();
                // The sixth boolean selects this path. The string mask argument is left empty,
                // unlike in the overload below.
                s.Validate(null, typeof(IntelliLock.Licensing.EvaluationMonitor), null, true, false, true, false, "",
                         "", null, false, false, false);

                // These fields are set to Deactivated whatever Validate returns. Only the Monitor,
                // Features0 and Features1 fields are changed.
                EvaluationMonitor.LicenseMonitor.ApplicationStatusMonitor = LicenseStatus.Deactivated;
                EvaluationMonitor.LicenseMonitor.ApplicationStatusFeatures0 = LicenseStatus.Deactivated;
                EvaluationMonitor.LicenseMonitor.ApplicationStatusFeatures1 = LicenseStatus.Deactivated;
                // Returns the token that Validate left in _deActivationToken, or an empty string
                // if it set none.
                return _deActivationToken;
            }
            finally
            {
                System.Threading.Monitor.Exit(objLockCritSect);
            }

        }

        public static String DeactivateLicense(Boolean deactivateLicense, Boolean deactivateFeatures0, Boolean deactivateFeatures1, Boolean deactivateFeatures2, Boolean deactivateFeatures3, Boolean deactivateFeatures4)
        {
            object objLockCritSect;

            System.Threading.Monitor.Enter(objLockCritSect = LicenseRuntime.SyncRoot);
            try
            {
                _deActivationToken = "";
                LicenseRuntime s = new LicenseRuntime();
                // CreateDeactivationMask combines the six flags into the string argument that the
                // parameterless overload leaves empty.
                s.Validate(null, typeof(IntelliLock.Licensing.EvaluationMonitor), null, true, false, true, false,
                         LicenseRuntime.CreateDeactivationMask(deactivateLicense, deactivateFeatures0, deactivateFeatures1, deactivateFeatures2,
                                      deactivateFeatures3, deactivateFeatures4), "", null, false, false, false);

                // The same three fields are set whichever flags were passed. No status field is
                // updated here for Features2 to Features4.
                EvaluationMonitor.LicenseMonitor.ApplicationStatusMonitor = LicenseStatus.Deactivated;
                EvaluationMonitor.LicenseMonitor.ApplicationStatusFeatures0 = LicenseStatus.Deactivated;
                EvaluationMonitor.LicenseMonitor.ApplicationStatusFeatures1 = LicenseStatus.Deactivated;                
                return _deActivationToken;
            }
            finally
            {
                System.Threading.Monitor.Exit(objLockCritSect);
            }

        }

        public static Boolean ReactivateLicense(String deActivationToken)
        {
            object objLockCritSect;

            System.Threading.Monitor.Enter(objLockCritSect = LicenseRuntime.SyncRoot);
            try
            {
                LicenseRuntime s = new LicenseRuntime();
                // The seventh boolean selects reactivation, and the token goes in the string slot.
                // On a null result, the status fields stay unchanged and false is returned.
                if (s.Validate(null, typeof(IntelliLock.Licensing.EvaluationMonitor), null, true, false, false, true,
                             deActivationToken, "", null, false, false, false) != null)
                {
                    EvaluationMonitor.LicenseMonitor.ApplicationStatusMonitor = LicenseStatus.Reactivated;
                    EvaluationMonitor.LicenseMonitor.ApplicationStatusFeatures0 = LicenseStatus.Reactivated;
                    EvaluationMonitor.LicenseMonitor.ApplicationStatusFeatures1 = LicenseStatus.Reactivated;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(objLockCritSect);
            }
        }
    }
}
