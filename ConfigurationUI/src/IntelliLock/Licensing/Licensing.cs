/*
 * Static entry points that route license loading, deactivation, reactivation, signature checks and
 * data decryption through one LicenseValidator.PerformLicenseValidation call, differing only in
 * the flags and inputs passed. Every call runs inside a lock on LicenseValidator.SyncRoot, so
 * threads using these helpers are serialized. Results come back as the call's non-null return
 * value or through the static fields DeactivationCode and DecryptedData, which are reset before
 * the call and read after it.
 */
#pragma warning disable 1591

namespace IntelliLock.Licensing
{
	internal class EvaluationMonitor
	{
		/// <summary>
		/// Shared by all callers; starts as a fresh License, can be replaced through
		/// CurrentLicense, and is what the deactivate and reactivate paths update.
		/// </summary>
		private static License currentLicense = new License();

		public static License CurrentLicense
		{
			get { return currentLicense; }
			set { currentLicense = value; }
		}

		public static byte[] GetCurrentLicenseAsByteArray()
		{
			// Reads the validator's stored license data, not anything held in currentLicense.
			return LicenseValidator.CurrentLicenseData;
		}

		public static void LoadLicense(string license)
		{
			lock (LicenseValidator.SyncRoot)
			{
				// The string goes in the slot DataSignHelper's calls label strLicense, with a null
				// byte buffer; the byte overload below swaps these, passing an empty string and
				// the data.
				new LicenseValidator().PerformLicenseValidation(
				null,
				typeof(LicenseValidator),
				null,
				true,
				true,
				false,
				false,
				"",
				license,
				null,
				false,
				false,
				false);
			}
		}

		public static void LoadLicense(byte[] licenseData)
		{
			lock (LicenseValidator.SyncRoot)
			{
				new LicenseValidator().PerformLicenseValidation(
				null,
				typeof(LicenseValidator),
				null,
				true,
				true,
				false,
				false,
				"",
				"",
				licenseData,
				false,
				false,
				false);
			}
		}
	}

	internal class License_DeActivator
	{
		internal static string DeactivationCode = "";

		/// <summary>
		/// Only shows a message and returns false; no server is contacted here.
		/// </summary>
		public static bool DeactivateLicenseViaLicenseServer()
		{
			LicenseValidator.ShowMessage(LicenseStrings.Get(25456));
			return false;
		}

		public static bool ReactivateLicenseViaLicenseServer()
		{
			LicenseValidator.ShowMessage(LicenseStrings.Get(25588));
			return false;
		}

		public static string DeactivateLicense()
		{
			lock (LicenseValidator.SyncRoot)
			{
				// Cleared inside the lock so the returned value reflects only this call's
				// validation, not an earlier one.
				DeactivationCode = "";
				new LicenseValidator().PerformLicenseValidation(
				null,
				typeof(LicenseValidator),
				null,
				true,
				false,
				true,
				false,
				"",
				"",
				null,
				false,
				false,
				false);
				// These setters run whatever the validation returned, so the license reads as
				// Deactivated even when DeactivationCode stays empty.
				EvaluationMonitor.CurrentLicense.SetStatus(LicenseStatus.Deactivated);
				EvaluationMonitor.CurrentLicense.SetLockStatus(LicenseStatus.Deactivated);
				EvaluationMonitor.CurrentLicense.SetActivationStatus(LicenseStatus.Deactivated);
				return DeactivationCode;
			}
		}

		/// <summary>
		/// Same as the parameterless overload, except the six options are combined by
		/// BuildDeactivationPin and passed in the PIN slot.
		/// </summary>
		public static string DeactivateLicense(bool option1, bool option2, bool option3, bool option4, bool option5, bool option6)
		{
			lock (LicenseValidator.SyncRoot)
			{
				DeactivationCode = "";
				new LicenseValidator().PerformLicenseValidation(
				null,
				typeof(LicenseValidator),
				null,
				true,
				false,
				true,
				false,
				LicenseValidator.BuildDeactivationPin(option1, option2, option3, option4, option5, option6),
				"",
				null,
				false,
				false,
				false);
				EvaluationMonitor.CurrentLicense.SetStatus(LicenseStatus.Deactivated);
				EvaluationMonitor.CurrentLicense.SetLockStatus(LicenseStatus.Deactivated);
				EvaluationMonitor.CurrentLicense.SetActivationStatus(LicenseStatus.Deactivated);
				return DeactivationCode;
			}
		}

		public static bool ReactivateLicense(string reactivationCode)
		{
			lock (LicenseValidator.SyncRoot)
			{
				// A non-null result counts as success; only then are all three statuses set to
				// Reactivated, otherwise the license is left unchanged.
				if (new LicenseValidator().PerformLicenseValidation(
				null,
				typeof(LicenseValidator),
				null,
				true,
				false,
				false,
				true,
				reactivationCode,
				"",
				null,
				false,
				false,
				false) != null)
				{
					EvaluationMonitor.CurrentLicense.SetStatus(LicenseStatus.Reactivated);
					EvaluationMonitor.CurrentLicense.SetLockStatus(LicenseStatus.Reactivated);
					EvaluationMonitor.CurrentLicense.SetActivationStatus(LicenseStatus.Reactivated);
					return true;
				}
				return false;
			}
		}
	}

	internal class DataSignHelper
	{
		/// <summary>
		/// Holds the output of the latest DecryptData call and is shared by all callers.
		/// </summary>
		internal static byte[] DecryptedData = new byte[0];

		public static bool VerifySignature(byte[] buffer)
		{
			lock (LicenseValidator.SyncRoot)
			{
				if (new LicenseValidator().PerformLicenseValidation(
				null,
				typeof(LicenseValidator),
				null,
				true,  // bCheckTrial
				false, // bCheckEval
				false, // bCheckISOline
				false, // bCheckReactivation
				"",  // strPIN
				"",  // strLicense
				buffer,  // license file
				false, // bUseActivationPassword
				true,  // bIsVerifySignatureRequest
				false) != null)		// bIsInternalDataRequest
				{
					return true;
				}
				return false;
			}
		}

		public static byte[] DecryptData(byte[] buffer)
		{
			// Reset before validation; if nothing replaces it, DecryptData returns an empty array.
			DecryptedData = new byte[0];
			lock (LicenseValidator.SyncRoot)
			{
				new LicenseValidator().PerformLicenseValidation(
				null,
				typeof(LicenseValidator),
				null,
				true,  // bCheckTrial
				false, // bCheckEval
				false, // bCheckISOline
				false, // bCheckReactivation
				"",  // strPIN
				"",  // strLicense
				buffer,  // license file
				false, // bUseActivationPassword
				false, // bIsVerifySignatureRequest
				true);		// bIsInternalDataRequest
			}
			return DecryptedData;
		}
	}

	internal enum LicenseLocation
	{
		Inbuilt = 0,
		ExternalAssembly = 1,
		HDD = 2
	}

	/// <summary>
	/// Values are explicit, so they stay fixed if members are reordered; Deactivated and
	/// Reactivated are the ones this file sets.
	/// </summary>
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

#pragma warning restore 1591
