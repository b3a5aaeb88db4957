/*
 * Offers a static hardware ID lookup that passes six flags to
 * iCFXCAGQcK2p8IyoU6.snd5hxL6SKiL9H8g8w.mhLMmufbo and returns the string it gives back.
 */
using IntelliLock;

namespace IntelliLock.Licensing
{
	class HardwareID
	{
		public static string GetHardwareID(bool processorInfo, bool motherboardInfo, bool serialNo, bool macAddress, bool cpuInfo, bool isRemoteCheck)
		{
			// The arguments are reordered: motherboardInfo goes fourth, after serialNo and
			// macAddress, so the callee's parameter order differs from this signature.
			return iCFXCAGQcK2p8IyoU6.snd5hxL6SKiL9H8g8w.mhLMmufbo(processorInfo, serialNo, macAddress, motherboardInfo, cpuInfo, isRemoteCheck);
		}

		public HardwareID()
		{
			BmPGJKTmnOSi4UZGSH.yvlUlhYI2iCwI8t8s6.SLV0fFIsptsZtjvFft17();
		}
	}
}
