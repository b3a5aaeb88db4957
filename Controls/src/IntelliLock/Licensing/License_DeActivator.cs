/*
 * Deactivates or reactivates a license by running LicenseVerifier under its shared lock, then
 * pushes the new status to the EvaluationMonitor instance by updating, notifying and storing it in
 * that order. The license server variants only show a message and return false.
 */
using System.Windows.Forms;
using IntelliLock.Obfuscation;

namespace IntelliLock.Licensing
{
    [Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
    class License_DeActivator
    {
        /// <summary>
        /// Reset to empty at the start of each DeactivateLicense call and returned at its end, so
        /// the caller gets whatever message was set during that call.
        /// </summary>
        internal static string lastErrorMessage = "";

        public static bool DeactivateLicenseViaLicenseServer()
        {
            LicenseVerifier.ShowMessage("Deactivation with license server is not implemented.");
            return false;
        }

        public static bool ReactivateLicenseViaLicenseServer()
        {
            LicenseVerifier.ShowMessage("Activation with license server must be done by customer service for security reasons.");
            return false;
        }        

        public static string DeactivateLicense()
        {
            lock (LicenseVerifier.Locker)
            {
                lastErrorMessage = "";
                // Unlike the overload below, no hardware id XML is passed; the status is set to
                // Deactivated whatever Verify returns.
                new LicenseVerifier().Verify(null, typeof(LicenseVerifier), null, true, false, true, false, "", "", null, false, false, false);
                EvaluationMonitor.GetInstance().Update(LicenseStatus.Deactivated);
                EvaluationMonitor.GetInstance().NotifyStatusChanged(LicenseStatus.Deactivated);
                EvaluationMonitor.GetInstance().StoreStatus(LicenseStatus.Deactivated);
                return lastErrorMessage;
            }
        }

        public static string DeactivateLicense(
            bool deviceSerial, bool extenal_drive_serial,
            bool mac, bool mac_udp, bool local_drives, bool cpu_id)
        {
            lock (LicenseVerifier.Locker)
            {
                lastErrorMessage = "";
                // The six flags are handed to GetHardwareIdsXml and its result goes to Verify in
                // the argument the other overload leaves empty.
                new LicenseVerifier().Verify(null, typeof(LicenseVerifier), null, true, false, true, false,
                    LicenseVerifier.GetHardwareIdsXml(
                        deviceSerial, extenal_drive_serial, mac, mac_udp, local_drives, cpu_id),
                    "", null, false, false, false);
                EvaluationMonitor.GetInstance().Update(LicenseStatus.Deactivated);
                EvaluationMonitor.GetInstance().NotifyStatusChanged(LicenseStatus.Deactivated);
                EvaluationMonitor.GetInstance().StoreStatus(LicenseStatus.Deactivated);
                return lastErrorMessage;
            }
        }

        public static bool ReactivateLicense(string activation_key)
        {
            lock (LicenseVerifier.Locker)
            {
                // The activation key goes in the argument that the deactivation calls use for
                // hardware ids; the status changes to Reactivated only when Verify returns
                // non-null.
                if (new LicenseVerifier().Verify(null, typeof(LicenseVerifier), null, true, false,
                false, true, activation_key, "", null, false, false, false) != null)
                {
                    EvaluationMonitor.GetInstance().Update(LicenseStatus.Reactivated);
                    EvaluationMonitor.GetInstance().NotifyStatusChanged(LicenseStatus.Reactivated);
                    EvaluationMonitor.GetInstance().StoreStatus(LicenseStatus.Reactivated);
                    return true;
                }
                else
                    return false;
            }
        }
    }
}
