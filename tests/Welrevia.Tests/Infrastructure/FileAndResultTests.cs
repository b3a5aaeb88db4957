namespace Welrevia.Tests.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Unity;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.Infrastructure.GlobalDialogs.FileOrDirectoryChooseDialog;
    using Welrevia.Infrastructure.ResultCaching;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Xunit;

    public class FileAndResultTests
    {
        [Fact]
        public void TheAccessorListsFoldersAndTheFilesThatMatchThePattern()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(folder, "Results"));
            File.WriteAllText(Path.Combine(folder, "run.xml"), "<Run />");
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "notes");
            try
            {
                IFileOrDirectoryChooseAccessor accessor = new FileOrDirectoryAccessor();

                Assert.Equal(new List<string> { "Results" }, accessor.GetDirectories(folder).Select(Path.GetFileName).ToList());
                Assert.Equal(new List<string> { "run.xml" }, accessor.GetFiles(folder, "*.xml").Select(Path.GetFileName).ToList());
                Assert.True(accessor.DirectoryExists(Path.Combine(folder, "Results")));
                Assert.False(accessor.FileExists(Path.Combine(folder, "Results")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheResultCacheIsClearedWhenTheSessionEnds()
        {
            using (InfrastructureContext context = new InfrastructureContext())
            {
                ISessionController session = context.Container.Resolve<ISessionController>();
                TestSession.LogOnAdministrator(context.Container);

                ResultCache cache = context.Container.Resolve<ResultCache>();
                cache.ResultQueue.Enqueue("result 1");
                Assert.True(session.EndSession());

                Assert.Empty(cache.ResultQueue);
            }
        }
    }
}
