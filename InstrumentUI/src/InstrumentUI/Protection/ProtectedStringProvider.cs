namespace InstrumentUI.Protection
{
	internal partial class ProtectedStringProvider : System.ComponentModel.LicenseProvider
	{
		/// <summary>
		/// Grants a licence only when the program's IntelliLock licence has status Licensed.
		/// </summary>
		public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, System.Type type, object instance, bool allowExceptions)
		{
			return new global::Licensing.DesignTimeLicenseProvider().GetLicense(context, type, instance, allowExceptions);
		}
	}
}
