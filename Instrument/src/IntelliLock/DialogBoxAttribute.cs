using System;
namespace IntelliLock
{
 [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
 internal sealed class DialogBoxAttribute : Attribute
 {
  /// <summary>
  /// Creates a new DialogBoxAttribute.
  /// </summary>
  public DialogBoxAttribute()
  {
   // The static call runs every time an instance is built, including when reflection reads the
   // attribute.
   BmPGJKTmnOSi4UZGSH.yvlUlhYI2iCwI8t8s6.SLV0fFIsptsZtjvFft17();
  }
 }
}
