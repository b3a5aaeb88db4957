/*
 * Attribute holding three flags, all true by default, that may be applied several times to most
 * code elements; each value is read and written only through a Get/Set method pair.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Protection;

[AttributeUsage(
    AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate,
    AllowMultiple = true,
    Inherited = false)]
[ComVisible(true)]
internal sealed class ObfuscationOptionsAttribute : Attribute
{
	private bool exclude;

	private bool stripAfterObfuscation;

	private bool applyToMembers;

	/// <summary>
	/// Runs the same static call as the other constructors here, then sets all three flags, so new
	/// instances start fully enabled.
	/// </summary>
	public ObfuscationOptionsAttribute()
	{
		BmPGJKTmnOSi4UZGSH.yvlUlhYI2iCwI8t8s6.SLV0fFIsptsZtjvFft17();
		exclude = true;
		stripAfterObfuscation = true;
		applyToMembers = true;
	}

	[SpecialName]
	public bool GetExclude()
	{
		return exclude;
	}

	[SpecialName]
	public void SetExclude(bool value)
	{
		exclude = value;
	}

	[SpecialName]
	public bool GetStripAfterObfuscation()
	{
		return stripAfterObfuscation;
	}

	[SpecialName]
	public void SetStripAfterObfuscation(bool value)
	{
		stripAfterObfuscation = value;
	}

	[SpecialName]
	public bool GetApplyToMembers()
	{
		return applyToMembers;
	}

	[SpecialName]
	public void SetApplyToMembers(bool value)
	{
		applyToMembers = value;
	}
}
