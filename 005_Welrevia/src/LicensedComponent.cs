[System.ComponentModel.LicenseProviderAttribute(typeof(IntelliLock.Licensing.LicenseProvider))]
internal class LicensedComponent
{
    internal static System.Collections.Generic.Dictionary<string, int> stringSwitchMap;
}
