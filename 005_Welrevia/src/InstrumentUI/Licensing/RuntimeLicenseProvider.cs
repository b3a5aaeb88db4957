using System.ComponentModel;
namespace InstrumentUI.Licensing
{
	[DesignTimeVisible(false)]
	internal partial class RuntimeLicenseProvider : LicenseProvider
	{
	}
}
