namespace IntelliLock.Licensing
{
    /// <summary>
    /// Internal enumeration of License statuses.
    /// </summary>
    enum LicenseStatus
    {
        /// <summary>
        /// Being first, NotChecked is the value of an unset status.
        /// </summary>
        NotChecked,
        Licensed,
        EvaluationMode,
        EvaluationExpired,
        LicenseFileNotFound,
        HardwareNotMatched,
        InvalidSignature,
        ServerValidationFailed,
        Deactivated,
        Reactivated
    }

    /// <summary>
    /// Internal enumeration of License locations.
    /// </summary>
    enum LicenseLocation
    {
        /// <summary>
        /// Being first, Inbuilt is the default location.
        /// </summary>
        Inbuilt,
        ExternalAssembly,
        HDD
    }
}
