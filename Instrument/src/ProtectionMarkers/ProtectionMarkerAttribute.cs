using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ProtectionMarkers
{
 [AttributeUsage(
  AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum |
  AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event |
  AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = true,
  Inherited = false)]
 [ComVisible(true)]
 internal sealed class ProtectionMarkerAttribute : Attribute
 {
  public ProtectionMarkerAttribute()
  {
   BmPGJKTmnOSi4UZGSH.yvlUlhYI2iCwI8t8s6.SLV0fFIsptsZtjvFft17();
   // All three flags start true, so a marker that never has a setter called reads true for each.
   firstFlag = true;
   secondFlag = true;
   thirdFlag = true;
  }

  private bool firstFlag;

  /// <summary>
  /// These flags sit in private fields behind methods, so attribute syntax cannot set them as named
  /// arguments; only a setter call changes them.
  /// </summary>
  [SpecialName]
  public bool GetFirstFlag()
  {
   return firstFlag;
  }

  [SpecialName]
  public void SetFirstFlag(bool value)
  {
   this.firstFlag = value;
  }

  private bool secondFlag;

  [SpecialName]
  public bool GetSecondFlag()
  {
   return secondFlag;
  }

  [SpecialName]
  public void SetSecondFlag(bool value)
  {
   secondFlag = value;
  }

  private bool thirdFlag;

  [SpecialName]
  public bool GetThirdFlag()
  {
   return thirdFlag;
  }

  [SpecialName]
  public void SetThirdFlag(bool value)
  {
   thirdFlag = value;
  }
 }
}
