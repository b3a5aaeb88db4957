namespace Welrevia.Tests
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Xunit.Abstractions;
    using Xunit.Sdk;

    /// <summary>
    /// The test framework of this assembly. Before any test runs, it puts a provider that grants into
    /// <see cref="LicenseManager"/>'s private cache of provider instances (<c>s_providerInstances</c>, keyed by
    /// provider type) for every licence provider type of the project, for this test process alone, so that the
    /// tests begin behind the licence check. Nothing in the product can do this.
    /// </summary>
    public class LicensedTestFramework : XunitTestFramework
    {
        public LicensedTestFramework(IMessageSink messageSink)
            : base(messageSink)
        {
            GrantAllProviders();
        }

        /// <summary>
        /// Seeds the provider-instance cache of the current application domain.
        /// </summary>
        public static void GrantAllProviders()
        {
            FieldInfo field = typeof(LicenseManager).GetField("s_providerInstances", BindingFlags.Static | BindingFlags.NonPublic);
            Hashtable instances = (Hashtable)field.GetValue(null);
            if (instances == null)
            {
                instances = new Hashtable();
                field.SetValue(null, instances);
            }

            foreach (Type type in ProjectTypes().Where(IsProvider))
            {
                instances[type] = new GrantingProvider();
            }
        }

        /// <summary>
        /// Gets the types of the project's assemblies (Welrevia.*.dll, CheckSignTool.exe) in the test output that load.
        /// </summary>
        internal static IEnumerable<Type> ProjectTypes()
        {
            string folder = Path.GetDirectoryName(typeof(LicensedTestFramework).Assembly.Location);
            foreach (string file in Directory.GetFiles(folder, "Welrevia.*.dll").Concat(Directory.GetFiles(folder, "CheckSignTool.exe")))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    // Types that need WPF, which Mono lacks, do not load; the others do.
                    types = ex.Types.Where(type => type != null).ToArray();
                }

                foreach (Type type in types)
                {
                    yield return type;
                }
            }
        }

        private static bool IsProvider(Type type)
        {
            try
            {
                return type.IsSubclassOf(typeof(LicenseProvider)) && !type.IsAbstract;
            }
            catch (TypeLoadException)
            {
                // A type that needs WPF, which Mono lacks, is no provider.
                return false;
            }
        }

        private sealed class GrantingProvider : LicenseProvider
        {
            public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
            {
                return new GrantedLicense();
            }
        }

        private sealed class GrantedLicense : License
        {
            public override string LicenseKey
            {
                get { return "tests"; }
            }

            public override void Dispose()
            {
            }
        }
    }
}
