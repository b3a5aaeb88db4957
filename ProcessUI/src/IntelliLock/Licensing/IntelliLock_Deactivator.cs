namespace IntelliLock.Licensing
{
    /// <summary>
    /// All members take the same SyncRoot lock as EvaluationMonitor and DataSignHelper.
    /// DeactivateResult is static and is read after the checking call, so it only reflects the
    /// latest call.
    /// </summary>
    internal class License_DeActivator
    {
        internal static string DeactivateResult = "";

        /// <summary>
        /// In this build the server-based variants always show a message and return false, and no
        /// license server is contacted.
        /// </summary>
        public static bool DeactivateLicenseViaLicenseServer()
        {
            Generated_Licensing_Code.s_License_Checker.ShowMessage(
                "Online License Deactivation failed because DataSigner.Deactivation has been disabled by the IntelliLock options while generating code.");
            return false;
        }

        public static bool ReactivateLicenseViaLicenseServer()
        {
            Generated_Licensing_Code.s_License_Checker.ShowMessage(
                "License ReActivation failed because DataSigner.Deactivation has been disabled by the IntelliLock options while generating code.");

            return false;
        }

        ///<Summary>
        ///This method deactivates your license for use and returns the Activation Key.
        ///You should store it in your database and provide it to Reactivate License later!
        ///</Summary>
        ///<Returns>An Activation Key that can be later used in <see cref="ReactivateLicense(string)"/></Returns>
        public static string DeactivateLicense()
        {
            lock (Generated_Licensing_Code.s_License_Checker.SyncRoot)
            {
                // Cleared first so that a value left by an earlier call is not returned when this
                // call does not set it.
                DeactivateResult = "";
                new Generated_Licensing_Code.s_License_Checker().e_Start_License_Checking(null,
                    typeof(EvaluationMonitor), null, true, false, true, false,
                    "", "", null, false, false, false);

                // Status, status string and detail string are all set to Deactivated whatever the
                // checking call did. Keep the three setters together so they stay in step.
                EvaluationMonitor.Get_License()
                    .set_ActivationStatus(LicenseStatus.Deactivated);
                EvaluationMonitor.Get_License()
                    .set_ActivationStatusString(LicenseStatus.Deactivated);
                EvaluationMonitor.Get_License()
                    .set_ActivationStatusDetailString(LicenseStatus.Deactivated);

                return DeactivateResult;
            }
        }

        /// <summary>
        /// Behaves like the parameterless overload, except that the string argument is built by
        /// CheckStringForLength from the six flags instead of being empty.
        /// </summary>
        public static string DeactivateLicense(bool START_FEATURE_Deactivate,
                                               bool START_FEATURE_Share, bool START_FEATURE_OFFLINE_Deactivate,
                                               bool START_FEATURE_PRO_License, bool START_FEATURE_AES_Data,
                                               bool START_FEATURE_VERIFY_Data)
        {
            lock (Generated_Licensing_Code.s_License_Checker.SyncRoot)
            {
                DeactivateResult = "";
                new Generated_Licensing_Code.s_License_Checker().e_Start_License_Checking(null,
                    typeof(EvaluationMonitor), null, true, false, true, false,
                    Generated_Licensing_Code.s_License_Checker.CheckStringForLength(START_FEATURE_Deactivate,
                        START_FEATURE_Share, START_FEATURE_OFFLINE_Deactivate, START_FEATURE_PRO_License,
                        START_FEATURE_AES_Data, START_FEATURE_VERIFY_Data), "", null, false, false, false);

                EvaluationMonitor.Get_License()
                    .set_ActivationStatus(LicenseStatus.Deactivated);
                EvaluationMonitor.Get_License()
                    .set_ActivationStatusString(LicenseStatus.Deactivated);
                EvaluationMonitor.Get_License()
                    .set_ActivationStatusDetailString(LicenseStatus.Deactivated);

                return DeactivateResult;
            }
        }

        ///<Summary>
        ///This method reactivates the deactivated license with the passed Activation Key.
        ///</Summary>
        ///<Returns>True if the license was reactivated, otherwise false.</Returns>
        public static bool ReactivateLicense(string ACTIVATION_KEY)
        {
            lock (Generated_Licensing_Code.s_License_Checker.SyncRoot)
            {
                // The status changes to Reactivated only when the checking call returns non-null.
                // Otherwise the license is left as it was and false is returned.
                if (new Generated_Licensing_Code.s_License_Checker()
                        .e_Start_License_Checking(null, typeof(EvaluationMonitor), null, true, false, false, true,
                            ACTIVATION_KEY, "", null, false, false, false) != null)
                {
                    EvaluationMonitor.Get_License()
                        .set_ActivationStatus(LicenseStatus.Reactivated);
                    EvaluationMonitor.Get_License()
                        .set_ActivationStatusString(LicenseStatus.Reactivated);
                    EvaluationMonitor.Get_License()
                        .set_ActivationStatusDetailString(LicenseStatus.Reactivated);

                    return true;
                }
                else
                    return false;
            }
        }
    }

    ///<Summary>
    ///Usage:
    ///<para>This method check the signature of the data passed and returns that it was Signed by us or not...</para>
    ///</Summary>
    internal class DataSignHelper
    {
        /// <summary>
        /// Static and shared by all callers. DecryptData returns whatever this field holds after
        /// its checking call.
        /// </summary>
        internal static byte[] DecryptedData = new byte[0];

        ///<Summary>
        ///This method check the signature of the data passed and returns that it was Signed by us or not...
        ///</Summary>
        public static bool VerifySignature(byte[] SignedData)
        {
            lock (Generated_Licensing_Code.s_License_Checker.SyncRoot)
            {
                // Returns true only when the checking call returns non-null. Any null result
                // counts as an unverified signature.
                if (new Generated_Licensing_Code.s_License_Checker().e_Start_License_Checking(null,
                        typeof(EvaluationMonitor), null, true, false, false, false,
                        "", "", SignedData, false, true, false) != null)
                    return true;

                return false;
            }
        }

        ///<Summary>
        ///This method decrypts the passed data and returns the decrypted data!
        ///</Summary>
        public static byte[] DecryptData(byte[] SignedData)
        {
            // Reset before the call, so an empty array is returned if the checking call leaves the
            // field unchanged.
            DecryptedData = new byte[0];

            lock (Generated_Licensing_Code.s_License_Checker.SyncRoot)
            {
                new Generated_Licensing_Code.s_License_Checker().e_Start_License_Checking(null,
                    typeof(EvaluationMonitor), null, true, false, false, false,
                    "", "", SignedData, false, false, true);
            }

            return DecryptedData;
        }
    }
}
