/*
 * Defines an attribute with three boolean settings that all start as true. It may be placed many
 * times on nearly any kind of code element, including the assembly itself, and is not inherited by
 * derived types.
 */
namespace IntelliLock.Framework
{
    using System;
    using System.Runtime.InteropServices;

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple=true, Inherited=false)]
    [ComVisible(true)]
    internal sealed class ObfuscationAttribute : Attribute
    {
        public bool StripAfterObfuscation
        {
            get { return this.stripAfterObfuscation; }
            set { this.stripAfterObfuscation = value; }
        }

        public bool Exclude
        {
            get { return this.exclude; }
            set { this.exclude = value; }
        }

        public bool ApplyToMembers
        {
            get { return this.applyToMembers; }
            set { this.applyToMembers = value; }
        }

        private bool stripAfterObfuscation;
        private bool exclude;
        private bool applyToMembers;

        /// <summary>
        /// The constructor makes an external static call first, then turns on every flag. An
        /// instance written with no named arguments therefore has all three set to true, and any
        /// named arguments are assigned afterwards through the setters.
        /// </summary>
        public ObfuscationAttribute()
        {
            BmPGJKTmnOSi4UZGSH.yvlUlhYI2iCwI8t8s6.SLV0fFIsptsZtjvFft17();
            this.stripAfterObfuscation = true;
            this.exclude = true;
            this.applyToMembers = true;
        }
    }
}
