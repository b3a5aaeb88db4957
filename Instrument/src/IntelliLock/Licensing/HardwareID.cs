using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using iCFXCAGQcK2p8IyoU6;
namespace IntelliLock.Licensing
{
 internal class HardwareID
 {
  public static string GetHardwareID(bool e, bool @as, bool by, bool @do, bool ev, bool id)
  {
   // The argument order differs from this method's own: @as is passed fourth, and by and @do each
   // move up one place.
   return snd5hxL6SKiL9H8g8w.mhLMmufbo(e, by, @do, @as, ev, id);
  }

  public HardwareID()
  {
   BmPGJKTmnOSi4UZGSH.yvlUlhYI2iCwI8t8s6.SLV0fFIsptsZtjvFft17();
  }
 }
}
