/*
 * Lists license states from NotChecked, which as value 0 is also the default of an unset field of
 * this type, through to Deactivated and Reactivated.
 */
using IntelliLock.Obfuscation;

namespace IntelliLock.Licensing
{
    [Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
    enum LicenseStatus
    {
        [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
        NotChecked = 0,
        [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
        Licensed = 1,
        [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
        EvaluationMode = 2,
        [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
        EvaluationExpired = 3,
        [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
        LicenseFileNotFound = 4,
        [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
        HardwareNotMatched = 5,
        [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
        InvalidSignature = 6,
        [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
        ServerValidationFailed = 7,
        /// <summary>
        /// Deactivated and Reactivated are the states License_DeActivator hands to
        /// EvaluationMonitor to update, announce and store after a deactivation or reactivation.
        /// </summary>
        [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
        Deactivated = 8,
        [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
        Reactivated = 9
    }
}
