namespace Welrevia.Tests.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Unity;
    using Welrevia.Infrastructure.Events;
    using Welrevia.Infrastructure.GlobalDialogs.FileOrDirectoryChooseDialog;
    using Welrevia.Infrastructure.ResultCaching;
    using Welrevia.Utility;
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
        public void TheResultCacheIsClearedWhenTheSessionHasFinished()
        {
            using (InfrastructureContext context = new InfrastructureContext())
            {
                ResultCache cache = context.Container.Resolve<ResultCache>();
                cache.ResultQueue.Enqueue("result 1");

                context.EventAggregator.GetEvent<SessionEndingEvent>().Publish(EmptyEventArgument.Empty);
                Assert.Single(cache.ResultQueue);

                context.EventAggregator.GetEvent<SessionFinishedEvent>().Publish(EmptyEventArgument.Empty);
                Assert.Empty(cache.ResultQueue);
            }
        }
    }
}
