namespace Welrevia.Tests.CheckSignTool
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using Unity;
    using Welrevia.CommonServices.Persistence;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.Utility;
    using Xunit;

    public class CheckSignToolTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "welrevia-check-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(this.folder))
            {
                Directory.Delete(this.folder, true);
            }
        }

        private static int Run(string[] args, out string output)
        {
            MethodInfo main = typeof(NorraRix.CheckSignTool).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            TextWriter console = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                return (int)main.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
                output = writer.ToString();
            }
        }

        private PersistenceService SignedFiles()
        {
            WelreviaApplicationSettings.DataFolderPath = this.folder;
            UnityContainer container = new UnityContainer();
            PersistenceService persistence = new PersistenceService(container);
            persistence.Save(EntityType.UserRole, new UserRole { Name = "Good" }, "Good", false);
            return persistence;
        }

        [Fact]
        public void AFolderOfValidFiles_PassesWithExitCodeZero()
        {
            this.SignedFiles();
            string output;

            Assert.Equal(0, Run(new[] { this.folder }, out output));
            Assert.Contains("Good.role", output);
        }

        [Fact]
        public void TamperedNonXmlAndSideSignedFiles_AreSortedIntoTheThreeLists()
        {
            PersistenceService persistence = this.SignedFiles();
            string roles = persistence.GetEntityDir(EntityType.UserRole);
            persistence.Save(EntityType.UserRole, new UserRole { Name = "Bad" }, "Bad", false);
            string bad = Path.Combine(roles, "Bad.role");
            File.WriteAllText(bad, File.ReadAllText(bad).Replace("<Name>Bad</Name>", "<Name>Evil</Name>"));
            File.WriteAllText(Path.Combine(roles, "Broken.role"), "not xml at all");
            string library = Path.Combine(roles, "Plugin.dll");
            File.WriteAllBytes(library, new byte[] { 0, 1, 2, 3 });
            File.WriteAllText(library + ".txt", Convert.ToBase64String(persistence.GetSign(library)));
            string locked = Path.Combine(roles, "Locked.role");
            File.Copy(Path.Combine(roles, "Good.role"), locked);
            string output;

            using (new FileStream(locked, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.Equal(1, Run(new[] { this.folder }, out output));
            }

            string[] sections = output.Split(new[] { "Files with invalid signature:", "Files failing otherwise:" }, StringSplitOptions.None);
            Assert.Equal(3, sections.Length);
            Assert.Contains("Good.role", sections[0]);
            Assert.Contains("Plugin.dll", sections[0]);
            Assert.Contains("Bad.role", sections[1]);
            Assert.Contains("Broken.role", sections[2]);
            Assert.Contains("Locked.role", sections[2]);
        }

        [Fact]
        public void AMissingArgumentOrABadPath_PrintsTheUsage()
        {
            string output;
            Assert.Equal(1, Run(new string[0], out output));
            Assert.Contains("Parameter: [filename]", output);
            Assert.Equal(1, Run(new[] { Path.Combine(this.folder, "nowhere") }, out output));
            Assert.Contains("neither a file nor a directory", output);
        }

        [Fact]
        public void StartedAsUsersStartIt_TheToolRefusesAtTheLicenceCheck()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "CheckSignTool.exe " + Path.GetTempPath())
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Path.GetDirectoryName(typeof(CheckSignToolTests).Assembly.Location)
            };
            using (Process process = Process.Start(start))
            {
                string error = process.StandardError.ReadToEnd() + process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.NotEqual(0, process.ExitCode);
                Assert.Contains("LicenseException", error);
                Assert.Contains("not licensed", error);
            }
        }
    }
}
