namespace IntelliLock.Licensing
{
#if LICENSE
	internal class EvaluationMonitor
	{
		static License currentLicense = new License();

		static public License CurrentLicense
		{
			get
			{
				return currentLicense;
			}
			set
			{
				currentLicense = value;
			}
		}

		static public byte[] GetCurrentLicenseAsByteArray()
		{
			return LicenseCore.Engine.decryptedData;
		}

		public static void LoadLicense(string encryptedLicenseInformation)
		{
			lock (LicenseCore.Engine.syncRoot)
			{
				new LicenseCore.Engine().Process(null,
					typeof(EvaluationMonitor),
					null,
					true, true,
					false,
					false,
					string.Empty,
					encryptedLicenseInformation, null, false, false, false);
			}
		}

		public static void LoadLicense(byte[] byLicenseData)
		{
			lock (LicenseCore.Engine.syncRoot)
			{
				new LicenseCore.Engine().Process(null,
					typeof(EvaluationMonitor),
					null,
					true, true,
					false,
					false,
					string.Empty,
					string.Empty, byLicenseData, false, false, false);
			}
		}
	}
#endif
}
