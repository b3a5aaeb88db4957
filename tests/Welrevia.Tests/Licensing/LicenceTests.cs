namespace Welrevia.Tests.Licensing
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using Welrevia.Infrastructure;
    using Welrevia.Utility.Logging;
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
        public void WithTheTestsGrant_TheGuardedCodeRuns()
        {
            Assert.NotNull(new LogFileFormatter(new NameValueCollection()));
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
    }
}
