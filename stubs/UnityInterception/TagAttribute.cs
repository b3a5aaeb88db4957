// Stand-in for Unity Interception's TagAttribute, which no registry serves: it only marks members with a tag;
// no interception policy reads it here.
namespace Microsoft.Practices.Unity.InterceptionExtension
{
    using System;

    /// <summary>Marks a member with a tag that interception policies can match.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Interface, AllowMultiple = true)]
    public sealed class TagAttribute : Attribute
    {
        /// <summary>Initializes a new instance of the <see cref="TagAttribute"/> class.</summary>
        public TagAttribute(string tag)
        {
            this.Tag = tag;
        }

        /// <summary>Gets the tag.</summary>
        public string Tag { get; private set; }
    }
}
