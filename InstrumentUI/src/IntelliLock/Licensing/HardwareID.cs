/*
 * Wraps a static helper that builds a hardware identifier string from option flags.
 */
using System.Management;

namespace IntelliLock.Licensing;

internal class HardwareID
{
	public HardwareID()
	{
		BmPGJKTmnOSi4UZGSH.yvlUlhYI2iCwI8t8s6.SLV0fFIsptsZtjvFft17();
	}

	public static string GetHardwareID(bool returnAsBase64String, bool useMotherboard, bool useProcessorId, bool useNetworkInterfaceCards, bool useHardDrives, bool useOnlyPhysical)
	{
		// Flags are passed in a different order than declared here; the motherboard flag follows
		// the network-card flag.
		return iCFXCAGQcK2p8IyoU6.snd5hxL6SKiL9H8g8w.mhLMmufbo(returnAsBase64String, useProcessorId, useNetworkInterfaceCards, useMotherboard, useHardDrives, useOnlyPhysical);
	}
}
