namespace Welrevia.ObjectModel
{
    using System.ComponentModel;

    /// <summary>
    /// The licence provider of the object model's licensed classes.
    /// </summary>
    internal partial class SharedLicenseProvider : LicenseProvider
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
