/*
 * Statuses of a license check, with explicit values from 0 (NotChecked) to 9 (Reactivated) that
 * fix each one's integer value.
 */
namespace IntelliLock.Licensing
{
    internal enum LicenseStatus
    {
        NotChecked = 0,
        Licensed = 1,
        EvaluationMode = 2,
        EvaluationExpired = 3,
        LicenseFileNotFound = 4,
        HardwareNotMatched = 5,
        InvalidSignature = 6,
        ServerValidationFailed = 7,
        Deactivated = 8,
        Reactivated = 9
    }
}
