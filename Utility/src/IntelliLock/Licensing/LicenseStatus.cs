namespace IntelliLock.Licensing
{
    /// <summary>
    /// This is the LicenseStatus enumeration.
    /// </summary>
    internal enum LicenseStatus
    {
        /// <summary>
        /// License not checked yet
        /// </summary>
        NotChecked = 0,

        /// <summary>
        /// Licensed - no evaluation
        /// </summary>
        Licensed = 1,

        /// <summary>
        /// Evaluation Mode - NOT LICENSED
        /// </summary>
        EvaluationMode = 2,

        /// <summary>
        /// Evaluation Expired - NOT LICENSED
        /// </summary>
        EvaluationExpired = 3,

        /// <summary>
        /// License File Not Found/NOT LICENSED
        /// </summary>
        LicenseFileNotFound = 4,

        /// <summary>
        /// Hardware Not Matched - NOT LICENSED
        /// </summary>
        HardwareNotMatched = 5,

        /// <summary>
        /// Invalid Signature - NOT LICENSED
        /// </summary>
        InvalidSignature = 6,
        
        /// <summary>
        /// License Server Validation Failed - NOT LICENSED
        /// </summary>
        ServerValidationFailed = 7,
       
        /// <summary>
        /// License Deactivated by User - NOT LICENSED
        /// </summary>
        Deactivated = 8,

        /// <summary>
        /// License Reactivated by User - Licensed
        /// </summary>
        Reactivated = 9
    }
}
