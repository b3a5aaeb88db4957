namespace InstrumentUI.Protection
{
	internal partial class ProtectedStringProvider : System.ComponentModel.LicenseProvider
	{
	}
}
