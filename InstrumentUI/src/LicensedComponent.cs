/// <summary>
/// Ties the .NET component licensing attribute to ComponentLicenseProvider and holds one static
/// string-to-integer map.
/// </summary>
[System.ComponentModel.LicenseProviderAttribute(typeof(Welrevia.InstrumentUI.Licensing.ComponentLicenseProvider))]
internal class LicensedComponent
{
    internal static System.Collections.Generic.Dictionary<string, int> stringSwitchMap;
}
