/*
 * Names three places a license can be read from, with fixed values 0, 1 and 2; none of the shown
 * code reads it.
 */
using System.Xml.Serialization;
using IntelliLock.Obfuscation;
using System.Windows;
using System.Reflection;

namespace IntelliLock.Licensing
{
    [Obfuscation(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
    enum LicenseLocation
    {
        [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
        Inbuilt = 0,
        [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
        ExternalAssembly = 1,
        [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
        HDD = 2
    }
}
