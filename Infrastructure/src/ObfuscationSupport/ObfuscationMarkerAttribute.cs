/*
 * Defines an attribute that carries three boolean marks, each read and written through a pair of
 * getter and setter methods rather than properties. It can be applied many times to assemblies,
 * types, members, parameters and delegates, and it is not inherited.
 */
using System;
using System.Runtime.InteropServices;

namespace ObfuscationSupport
{
	[ComVisible(true)]
	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | 
		AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface |
		AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = true, Inherited = false)]
	internal sealed class ObfuscationMarkerAttribute : Attribute
	{
		private bool markedForStringDecryption;
		private bool markedForRenamingSpecialNames;
		private bool markedForRenamingType;

		public bool IsMarkedForStringDecryption()
		{
			return markedForStringDecryption;
		}
		public void SetMarkedForStringDecryption(bool value)
		{
			markedForStringDecryption = value;
		}

		public bool IsMarkedForRenamingSpecialNames()
		{
			return markedForRenamingSpecialNames;
		}
		public void SetMarkedForRenamingSpecialNames(bool value)
		{
			markedForRenamingSpecialNames = value;
		}

		public bool IsMarkedForRenamingType()
		{
			return markedForRenamingType;
		}
		public void SetMarkedForRenamingType(bool value)
		{
			markedForRenamingType = value;
		}

		public ObfuscationMarkerAttribute()
		{
			BmPGJKTmnOSi4UZGSH.yvlUlhYI2iCwI8t8s6.SLV0fFIsptsZtjvFft17();
			// All three marks start as true, so a mark is cleared only when a caller passes false
			// to its setter.
			markedForStringDecryption = true;
			markedForRenamingSpecialNames = true;
			markedForRenamingType = true;
		}
	}
}
