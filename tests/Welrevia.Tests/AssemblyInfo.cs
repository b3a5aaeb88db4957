[assembly: Xunit.TestFramework("Welrevia.Tests.LicensedTestFramework", "Welrevia.Tests")]
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
