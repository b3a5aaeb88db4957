using Licensing;

namespace IntelliLock.Licensing {
using IntelliLock.Licensing;
/// <summary>
/// Evaluation monitor, that allows managing migration of evaluation and fully licensed versions.
/// </summary>

internal class EvaluationMonitor
{
	/// <summary>
	/// Variable that holds reference to the IntelliLock licanse object.
	/// </summary>
	private static License licenseitem = new License();

	/// <summary>
	/// Gets the IntelliLock licanse object.
	/// </summary>
	/// <returns>The license item.</returns>
	public static License GetCurrentLicense()
	{
		// Starts as a new License, so this is not null unless SetCurrentLicense stored null.
		return licenseitem;
	}

	/// <summary>
	/// Sets the IntelliLock licanse object.
	/// </summary>
	/// <param name="license">The license item.</param>
	public static void SetCurrentLicense(License license)
	{
		// Stores the reference as given. The status updates made by License_DeActivator act on
		// whatever instance is stored here.
		licenseitem = license;
	}

	/// <summary>
	/// Gets the current licanse file as byte array.
	/// </summary>
	/// <returns>license file as byte array</returns>
	public static byte[] GetCurrentLicenseAsByteArray()
	{
		// Returns the provider's static bytes as the provider last set them. This method does not
		// read or copy them itself.
		return DesignTimeLicenseProvider.LicenseBytes;
	}

	/// <summary>
	/// Loads the license from license file.
	/// </summary>
	/// <param name="licenseFile">license file to load</param>
	public static void LoadLicense(string licenseFile)
	{
		lock(DesignTimeLicenseProvider.SyncRoot) {
			// Loads from a file: the path goes in the ninth argument and the byte array argument
			// is null.
			new DesignTimeLicenseProvider().ValidateLicense(
				null,
				System.Reflection.MethodBase.GetCurrentMethod().DeclaringType,
				null,
				true,
				true,
				false,
				false,
				"",
				licenseFile,
				null,
				false,
				false,
				false);
		}
	}

	/// <summary>
	/// Loads the license from byte array.
	/// </summary>
	/// <param name="licenseArray">license as byte array</param>
	public static void LoadLicense(byte[] licenseArray)
	{
		lock(DesignTimeLicenseProvider.SyncRoot) {
			// Same flags as the file overload. Only the source differs: the bytes go in the tenth
			// argument and the path is empty.
			new DesignTimeLicenseProvider().ValidateLicense(
				null,
				System.Reflection.MethodBase.GetCurrentMethod().DeclaringType,
				null,
				true,
				true,
				false,
				false,
				"",
				"",
				licenseArray,
				false,
				false,
				false);
		}
	}
}
}
