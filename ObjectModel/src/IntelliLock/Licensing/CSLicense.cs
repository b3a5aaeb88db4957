/*
 * Defines two integer-backed enumerations: the outcomes a license check can report, and where a
 * license is kept. Explicit values keep stored or compared integers stable if members are
 * reordered.
 */
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace IntelliLock.Licensing
{       
    internal enum LicenseStatus : int 
	{
        NotChecked = 0,
        Licensed = 1,
        EvaluationMode = 2,
        EvaluationExpired = 3,
        LicenseFileNotFound = 4,
        HardwareNotMatched = 5,
        InvalidSignature = 6,
        ServerValidationFailed = 7,
        Deactivated = 8,
        Reactivated = 9
    }
    
    internal enum LicenseLocation : int
    {
        Inbuilt = 0,
        ExternalAssembly = 1,
        HDD = 2
    }
}
