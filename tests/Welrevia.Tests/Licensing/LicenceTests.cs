namespace Welrevia.Tests.Licensing
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Welrevia.Infrastructure;
    using Xunit;

    public class LicenceTests
    {
        [Fact]
        public void WithoutTheTestsGrant_ALicensedStartIsRefused()
        {
            AppDomain domain = AppDomain.CreateDomain("unlicensed", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(StartUnlicensed);
                Assert.Contains("not licensed", (string)domain.GetData("refusal"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void WithoutALicence_NoLicensedClassOfTheProjectIsGranted()
        {
            AppDomain domain = AppDomain.CreateDomain("unlicensed", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(ValidateAllUnlicensed);
                Assert.True((int)domain.GetData("checked") > 100);
                Assert.Equal(string.Empty, (string)domain.GetData("granted"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void StartUnlicensed()
        {
            try
            {
                new InfrastructureModule(null, null);
                AppDomain.CurrentDomain.SetData("refusal", "granted");
            }
            catch (LicenseException ex)
            {
                AppDomain.CurrentDomain.SetData("refusal", ex.Message);
            }
        }

        /// <summary>
        /// Asks LicenseManager for every type of the project that names a licence provider (those Mono can load).
        /// </summary>
        private static void ValidateAllUnlicensed()
        {
            List<string> granted = new List<string>();
            int checkedTypes = 0;
            foreach (Type type in LicensedTestFramework.ProjectTypes())
            {
                try
                {
                    if (type.IsGenericTypeDefinition || !type.IsDefined(typeof(LicenseProviderAttribute), true))
                    {
                        continue;
                    }

                    checkedTypes++;
                    if (LicenseManager.IsValid(type))
                    {
                        granted.Add(type.FullName);
                    }
                }
                catch (TypeLoadException)
                {
                    // A type that needs WPF, which Mono lacks, cannot be asked here.
                }
            }

            AppDomain.CurrentDomain.SetData("checked", checkedTypes);
            AppDomain.CurrentDomain.SetData("granted", string.Join(", ", granted));
        }
    }
}
