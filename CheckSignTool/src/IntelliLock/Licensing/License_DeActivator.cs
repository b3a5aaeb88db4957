using Licensing;

namespace IntelliLock.Licensing {
using IntelliLock.Licensing;

internal class License_DeActivator
{
	/// <summary>
	/// Cleared under the lock before each deactivation and returned as the deactivated license
	/// text.
	/// </summary>
	internal static string DeactivationResult = "";

	public static bool DeactivateLicenseViaLicenseServer()
	{
		// Both server methods always show this message and return false, and neither calls
		// ValidateLicense.
		DesignTimeLicenseProvider.ShowMessage(@"This method is no longer supported !");

		return false;
	}

	public static bool ReactivateLicenseViaLicenseServer()
	{
		DesignTimeLicenseProvider.ShowMessage(@"This method is no longer supported !");

		return false;
	}

	/// <summary>
	/// Deactivates the license and returns deactivated license file as string
	/// </summary>
	/// <returns>the string</returns>
	public static string DeactivateLicense()
	{
		// The lock covers the provider call and all three status updates, so other calls locking
		// on SyncRoot never see them half applied.
		lock(DesignTimeLicenseProvider.SyncRoot) {
			DeactivationResult = "";
			new DesignTimeLicenseProvider().ValidateLicense(
				null,
				System.Reflection.MethodBase.GetCurrentMethod().DeclaringType,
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

			// Current, pending and last status are all set to Deactivated whatever the provider
			// call did.
			EvaluationMonitor.GetCurrentLicense().SetStatus(LicenseStatus.Deactivated);
			EvaluationMonitor.GetCurrentLicense().SetPendingStatus(LicenseStatus.Deactivated);
			EvaluationMonitor.GetCurrentLicense().SetLastStatus(LicenseStatus.Deactivated);

			return DeactivationResult;
		}
	}

	/// <summary>
	/// Deactivates the license and returns deactivated license file as string. Before that the hardware information or hostname of license server can be altered.
	/// </summary>
	/// <returns></returns>
	/// <param name="enableIpAddress">set this to false to prevent MAC-Address from beeing encrypted in deactivated license</param>
	/// <param name="enableHostname">set this to false to prevent HostName from beeing encrypted in deactivated license</param>
	/// <param name="enableHardDriveInfo">set this to false to prevent Harddrive Serial number from beeing encrypted in deactivated license</param>
	/// <param name="enableMotherBoardInfo">set this to false to prevent Motherboard Id from beeing encrypted in deactivated license</param>
	/// <param name="removeServerDetails">set removeServerDetails to true to reset license server hostname stored in deactivated license</param>
	/// <param name="removeHardwareLockDetails">set removeHardwareLockDetails to true to reset hardware lock details stored in deactivated license</param>
	public static string DeactivateLicense(
		bool enableIpAddress,
		bool enableHostname,
		bool enableHardDriveInfo,
		bool enableMotherBoardInfo,
		bool removeServerDetails,
		bool removeHardwareLockDetails)
	{
		lock(DesignTimeLicenseProvider.SyncRoot) {
			DeactivationResult = "";
			// The ninth argument carries license text built by GetLicenseFileWithoutHardwareInfo
			// from the six flags.
			new DesignTimeLicenseProvider().ValidateLicense(
				null,
				System.Reflection.MethodBase.GetCurrentMethod().DeclaringType,
				null,
				true,
				false,
				true,
				false,
				DesignTimeLicenseProvider.GetLicenseFileWithoutHardwareInfo(enableIpAddress, enableHostname, enableHardDriveInfo, enableMotherBoardInfo, removeServerDetails, removeHardwareLockDetails),
				"",
				null,
				false,
				false,
				false);

			EvaluationMonitor.GetCurrentLicense().SetStatus(LicenseStatus.Deactivated);
			EvaluationMonitor.GetCurrentLicense().SetPendingStatus(LicenseStatus.Deactivated);
			EvaluationMonitor.GetCurrentLicense().SetLastStatus(LicenseStatus.Deactivated);

			return DeactivationResult;
		}
	}

	/// <summary>
	/// Reactivates the license that was deactivated earlier.
	/// </summary>
	/// <param name="licenseData">The license data.</param>
	/// <returns>true if license re-activation is successful</returns>
	public static bool ReactivateLicense(string licenseData)
	{
		lock(DesignTimeLicenseProvider.SyncRoot) {
			// Only a non-null result marks all three statuses Reactivated. On null the statuses
			// stay as they were and false is returned.
			if (new DesignTimeLicenseProvider().ValidateLicense(
				null,
				System.Reflection.MethodBase.GetCurrentMethod().DeclaringType,
				null,
				true,
				false,
				false,
				true,
				licenseData,
				"",
				null,
				false,
				false,
				false) != null)
			{
				EvaluationMonitor.GetCurrentLicense().SetStatus(LicenseStatus.Reactivated);
				EvaluationMonitor.GetCurrentLicense().SetPendingStatus(LicenseStatus.Reactivated);
				EvaluationMonitor.GetCurrentLicense().SetLastStatus(LicenseStatus.Reactivated);

				return true;
			}
		}

		return false;
	}
}
}
