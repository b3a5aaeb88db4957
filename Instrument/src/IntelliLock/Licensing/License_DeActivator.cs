namespace IntelliLock.Licensing
{
#if LICENSE
	/// <summary>
	/// Call static method 'DeactivateLicense()' to deactivate the current license on the machine.
	/// </summary>
	internal class License_DeActivator
	{
		static internal string deactivationResponse = string.Empty;

		public static bool DeactivateLicenseViaLicenseServer()
		{
			LicenseCore.Engine.ShowMessage(Localization.Strings.msg_021);
			return false; 
		}

		public static bool ReactivateLicenseViaLicenseServer()
		{
			LicenseCore.Engine.ShowMessage(Localization.Strings.msg_022);
			return false;
		}

		public static string DeactivateLicense()
		{
			lock (LicenseCore.Engine.syncRoot)
			{
				deactivationResponse = string.Empty;

				new LicenseCore.Engine().Process(null,
					typeof(EvaluationMonitor),
					null,
					true, false,
					true,
					false,
					string.Empty,
					string.Empty, null, false, false, false);
				
				EvaluationMonitor.CurrentLicense.OnLicenseStatusChanged(LicenseStatus.Deactivated);
				EvaluationMonitor.CurrentLicense.OnLicenseStatusChangedASync(LicenseStatus.Deactivated);
				EvaluationMonitor.CurrentLicense.OnLicenseStatusChangedExternal(LicenseStatus.Deactivated);

				return deactivationResponse;
			}
		}
		public static string DeactivateLicense(bool saveFiles, bool showResult, bool clearLicenseInfoInEventArg, bool clearDeactivationResponseInEventArgs, bool clearDeactivationRequest, bool clearDeactivationResult)
		{
			lock (LicenseCore.Engine.syncRoot)
			{
				deactivationResponse = string.Empty;

				new LicenseCore.Engine().Process(null,
					typeof(EvaluationMonitor),
					null,
					true, false,
					true,
					false, 
					LicenseCore.Engine.BuildDeactivationOptions(saveFiles, showResult, clearLicenseInfoInEventArg, clearDeactivationResponseInEventArgs, clearDeactivationRequest, clearDeactivationResult), string.Empty, null, false, false, false);

				EvaluationMonitor.CurrentLicense.OnLicenseStatusChanged(LicenseStatus.Deactivated);
				EvaluationMonitor.CurrentLicense.OnLicenseStatusChangedASync(LicenseStatus.Deactivated);
				EvaluationMonitor.CurrentLicense.OnLicenseStatusChangedExternal(LicenseStatus.Deactivated);

				return deactivationResponse;
			}
		}

		/// <summary>
		/// Call static method 'ReactivateLicense()' to reactivate the last deactivated license information on the machine to avoid loss of possible license transfers.
		/// </summary>
		/// <param name="encryptedLicenseInformation">Encrypted licensing information string</param>
		public static bool ReactivateLicense(string encryptedLicenseInformation)
		{
			lock (LicenseCore.Engine.syncRoot)
			{
				if (new LicenseCore.Engine().Process(null,
					typeof(EvaluationMonitor),
					null,
					true, false,
					false,
					true,
					encryptedLicenseInformation,
					string.Empty, null, false, false, false) != null)
				{
					EvaluationMonitor.CurrentLicense.OnLicenseStatusChanged(LicenseStatus.Reactivated);
					EvaluationMonitor.CurrentLicense.OnLicenseStatusChangedASync(LicenseStatus.Reactivated);
					EvaluationMonitor.CurrentLicense.OnLicenseStatusChangedExternal(LicenseStatus.Reactivated);
					return true;
				}
				else
					return false;
			}
		}
	}
#endif
}
