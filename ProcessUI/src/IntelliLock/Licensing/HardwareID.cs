/*
 * Builds a hardware identifier string by passing six ignore flags to a static helper and returning
 * that helper's result unchanged.
 */
namespace IntelliLock.Licensing
{
    internal class HardwareID
    {
        // Methods
        public static string GetHardwareID(bool ignoreProcessorID, bool ignoreBIOSSerialNumber, bool ignoreMotherboardSerialNumber, bool ignoreMacAddress, bool ignoreAdapters, bool ignoreHardDriveSerialNumber)
        {
            // The flags are forwarded in a different order from the parameter list: the
            // motherboard flag goes second and the BIOS flag goes fourth.
            return iCFXCAGQcK2p8IyoU6.snd5hxL6SKiL9H8g8w.mhLMmufbo(ignoreProcessorID, ignoreMotherboardSerialNumber, ignoreMacAddress, ignoreBIOSSerialNumber, ignoreAdapters, ignoreHardDriveSerialNumber);
        }

        public HardwareID()
        {
            BmPGJKTmnOSi4UZGSH.yvlUlhYI2iCwI8t8s6.SLV0fFIsptsZtjvFft17();
        }
    }

}
