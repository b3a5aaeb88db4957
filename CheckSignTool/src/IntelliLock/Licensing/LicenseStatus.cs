/*
 * Lists license states; deactivating or reactivating sets Deactivated or Reactivated as the
 * current license's status, pending and last status.
 */
namespace IntelliLock.Licensing {

internal enum LicenseStatus
{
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
}
