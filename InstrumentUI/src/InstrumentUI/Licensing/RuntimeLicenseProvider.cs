using System.ComponentModel;
namespace Welrevia.InstrumentUI.Licensing
{
	[DesignTimeVisible(false)]
	internal partial class ComponentLicenseProvider : LicenseProvider
	{
		/// <summary>
		/// Grants a licence only when the program's IntelliLock licence has status Licensed.
		/// </summary>
		public override License GetLicense(LicenseContext context, System.Type type, object instance, bool allowExceptions)
		{
			return new global::Licensing.DesignTimeLicenseProvider().GetLicense(context, type, instance, allowExceptions);
		}
	}
}
