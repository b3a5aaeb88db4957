namespace Welrevia.Utility.Licensing
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;

    internal partial class InternalLicenseProvider : LicenseProvider
    {
    }
}
