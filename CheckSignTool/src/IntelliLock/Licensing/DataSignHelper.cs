using Licensing;

namespace IntelliLock.Licensing {
using IntelliLock.Licensing;

internal class DataSignHelper
{
	/// <summary>
	/// Holds the result of the most recent DecryptData call and is shared by all callers.
	/// DecryptData clears it and then returns it after ValidateLicense runs.
	/// </summary>
	internal static byte[] DecryptedData = new byte[0];

	/// <summary>
	/// Verify signature of given data. Signature is verified for both licensed version and evaluation version. 
	/// </summary>
	/// <param name="signature">byte array containing signature as tored in license file</param>
	/// <returns>true if signature is verified</returns>
	public static bool VerifySignature(byte[] signature)
	{
		lock(DesignTimeLicenseProvider.SyncRoot) {
			// Only a non-null result from ValidateLicense counts as a verified signature. A null
			// result gives false.
			if (new DesignTimeLicenseProvider().ValidateLicense(
				null,
				System.Reflection.MethodBase.GetCurrentMethod().DeclaringType,
				null,
				true,
				false,
				false,
				false,
				"",
				"",
				signature,
				false,
				true,
				false) != null) return true;
		}

		return false;
	}

	/// <summary>
	/// Verify signature and decrypt the given encoded data. Signature is verified for both licensed version and evaluation version.
	/// </summary>
	/// <param name="encodedData">byte array containing encoded data and signature as tored in license file</param>
	/// <returns>decrypted data as byte array</returns>
	public static byte[] DecryptData(byte[] encodedData)
	{
		// Cleared first, so a call that sets nothing returns an empty array rather than the
		// previous call's data.
		DecryptedData = new byte[0];

		lock(DesignTimeLicenseProvider.SyncRoot) {
			// The return value is ignored and the result is read from DecryptedData. The flags
			// differ from VerifySignature only in the last two arguments.
			new DesignTimeLicenseProvider().ValidateLicense(
				null,
				System.Reflection.MethodBase.GetCurrentMethod().DeclaringType,
				null,
				true,
				false,
				false,
				false,
				"",
				"",
				encodedData,
				false,
				false,
				true);
		}

		return DecryptedData;
	}
}
}
