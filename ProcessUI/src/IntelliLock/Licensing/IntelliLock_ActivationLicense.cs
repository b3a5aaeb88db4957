namespace IntelliLock.Licensing
{
    /// <summary>
    /// The numbers are set explicitly, so each member keeps its value if members are reordered or
    /// added.
    /// </summary>
    internal enum LicenseLocation
    {
        ///<summary>
        ///Internal
        ///</summary>
        Inbuilt = 0,

        ///<summary>
        ///External License File
        ///</summary>
        ExternalAssembly = 1,

        ///<summary>
        ///Any HDD
        ///</summary>
        HDD = 2
    }

    /// <summary>
    /// Deactivated and Reactivated are set by License_DeActivator after its own checking calls, not
    /// by the loading methods below.
    /// </summary>
    internal enum LicenseStatus
    {
        ///<summary>
        ///Evaluation checking has not started yet...
        ///</summary>
        NotChecked = 0,

        ///<summary>
        ///License is Valid.
        ///</summary>
        Licensed = 1,

        ///<summary>
        ///In Evaluation Mode.
        ///</summary>
        EvaluationMode = 2,

        ///<summary>
        ///Evaluation Expired.
        ///</summary>
        EvaluationExpired = 3,

        ///<summary>
        ///License File not found.
        ///</summary>
        LicenseFileNotFound = 4,

        ///<summary>
        ///License keys does not belongs to this computer...
        ///</summary>
        HardwareNotMatched = 5,

        ///<summary>
        ///License File is Corrupted. Digital Signature not matched...
        ///</summary>
        InvalidSignature = 6,

        ///<summary>
        ///Validation by the license server failed...
        ///</summary>
        ServerValidationFailed = 7,

        ///<summary>
        ///License Deactivated...
        ///</summary>
        Deactivated = 8,

        ///<summary>
        ///License Reactivated...
        ///</summary>
        Reactivated = 9,
    }

    ///<summary>
    ///Provides access to the current license and loads licenses.
    ///</summary>
    internal class EvaluationMonitor
    {
        /// <summary>
        /// Starts as a new instance, so Get_License returns non-null unless Set_License is given
        /// null.
        /// </summary>
        private static License l_License = new License();

        public static License Get_License()
        {
            return l_License;
        }

        /// <summary>
        /// Replaces the shared instance. References taken earlier from Get_License still point at
        /// the old one.
        /// </summary>
        public static void Set_License(License e)
        {
            l_License = e;
        }

        public static byte[] GetCurrentLicenseAsByteArray()
        {
            return Generated_Licensing_Code.s_License_Checker.e_License;
        }

        /// <summary>
        /// Both overloads pass the same flags. The key goes in the string argument, and raw license
        /// bytes go in the byte array argument. Holding SyncRoot keeps these calls from overlapping
        /// with the other checking calls in this file.
        /// </summary>
        public static void LoadLicense(string ActivationKey)
        {
            lock (Generated_Licensing_Code.s_License_Checker.SyncRoot)
            {
                new Generated_Licensing_Code.s_License_Checker().e_Start_License_Checking(null,
                    typeof(EvaluationMonitor), null, true, true, false, false,
                    "", ActivationKey, null, false, false, false);
            }
        }

        public static void LoadLicense(byte[] LicenseDAT)
        {
            lock (Generated_Licensing_Code.s_License_Checker.SyncRoot)
            {
                new Generated_Licensing_Code.s_License_Checker().e_Start_License_Checking(null,
                    typeof(EvaluationMonitor), null, true, true, false, false,
                    "", "", LicenseDAT, false, false, false);
            }
        }
    }
}
