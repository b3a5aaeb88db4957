// Stand-in for Enterprise Library Common, which no registry serves: resource strings and the configuration
// attribute that the formatters carry.
namespace Microsoft.Practices.EnterpriseLibrary.Common
{
    using System.Reflection;
    using System.Resources;

    /// <summary>Loads strings from the resources of an assembly.</summary>
    public static class ResourceStringLoader
    {
        /// <summary>Loads the string <paramref name="resourceName"/> of the resources <paramref name="baseName"/>; an empty string when it is missing.</summary>
        public static string LoadString(string baseName, string resourceName, Assembly asm)
        {
            if (string.IsNullOrEmpty(baseName) || string.IsNullOrEmpty(resourceName) || asm == null)
            {
                return string.Empty;
            }

            try
            {
                return new ResourceManager(baseName, asm).GetString(resourceName) ?? string.Empty;
            }
            catch (MissingManifestResourceException)
            {
                return string.Empty;
            }
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    using System;

    /// <summary>Names the configuration type of a configurable object.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ConfigurationElementTypeAttribute : Attribute
    {
        /// <summary>Initializes a new instance of the <see cref="ConfigurationElementTypeAttribute"/> class.</summary>
        public ConfigurationElementTypeAttribute(Type configurationType)
        {
            this.ConfigurationType = configurationType;
        }

        /// <summary>Gets the configuration type.</summary>
        public Type ConfigurationType { get; private set; }
    }
}
