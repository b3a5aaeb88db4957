#if LICENSE

namespace IntelliLock.Licensing
{
	/// <summary>
	/// Helper class to do basic data signing
	/// </summary>
	internal class DataSignHelper
	{
		static internal byte[] decryptedData = new byte[0];

		#region public methods

		/// <summary>
		/// Verifies the signature of given byte array using the embedded content signing public key. 
		/// </summary>
		/// <param name="byData"></param>
		/// <returns>True, if signature is valid, false otherwise</returns>
		public static bool VerifySignature(byte[] byData)
		{
			lock (LicenseCore.Engine.syncRoot)
			{
				return new LicenseCore.Engine().Process(null,
					typeof(EvaluationMonitor),
					null,
					true, false,
					false,
					false,
					string.Empty, string.Empty, byData, false, true, false) == null ? false : true;
			}
		}

		/// <summary>
		/// Decrypts the given data using embedded 'Data encryption key'. 
		/// </summary>
		/// <param name="byData"></param>
		/// <returns>decrypted data</returns>
		public static byte[] DecryptData(byte[] byData)
		{
			decryptedData = new byte[0];

			lock (LicenseCore.Engine.syncRoot)
			{
				new LicenseCore.Engine().Process(null,
					typeof(EvaluationMonitor),
					null,
					true, false,
					false,
					false,
					string.Empty, string.Empty, byData, false, false, true);
			}

			return decryptedData;
		}
		#endregion
	}
}
#endif
