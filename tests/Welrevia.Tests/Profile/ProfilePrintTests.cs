namespace Welrevia.Tests.Profile
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using iTextSharp.text.pdf;
    using Welrevia.Infrastructure.Interfaces.Profile;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
    using Welrevia.ObjectModel.Models.ProfileData.MethodData;
    using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Profile.Resources;
    using Welrevia.Utility;
    using Xunit;

    public class ProfilePrintTests : IDisposable
    {
        private readonly ProfileContext context = new ProfileContext();

        private readonly string name = "Print " + Guid.NewGuid().ToString("N").Substring(0, 8);

        public ProfilePrintTests()
        {
            // The code's own switch that keeps Print.PrintDocument from starting the print verb during tests.
            Print.IsTestMode = true;
        }

        public void Dispose()
        {
            Print.IsTestMode = false;
            foreach (string file in Directory.GetFiles(Path.GetTempPath(), this.name + "_*"))
            {
                File.Delete(file);
            }

            this.context.Dispose();
        }

        /// <summary>
        /// Reads the PDF that the print of the profile wrote: its page count and the strings its pages show.
        /// </summary>
        private string PrintedText(out int pages)
        {
            string file = Directory.GetFiles(Path.GetTempPath(), this.name + "_*").Single();
            Assert.EndsWith(".pdf", file);
            File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose(); // the print has closed it
            PdfReader reader = new PdfReader(file);
            pages = reader.NumberOfPages;
            StringBuilder text = new StringBuilder();
            for (int page = 1; page <= pages; page++)
            {
                string content = Encoding.GetEncoding(1252).GetString(reader.GetPageContent(page));
                foreach (Match shown in Regex.Matches(content, @"\(((?:\\.|[^\\)])*)\)\s*Tj"))
                {
                    text.AppendLine(Regex.Unescape(shown.Groups[1].Value));
                }
            }

            reader.Close();
            return text.ToString();
        }

        [Fact]
        public void PrintingAMethod_WritesItsPdf_AndHandsItToPrint()
        {
            this.context.LogOn("ann", "Administrator", RunMode.Dna);
            Method method = new Method { Name = this.name, UserId = "ann", RequiredCartridgeType = new CartridgeType { Name = "DNA cartridge" } };
            method.Actions.Add(new MethodAction { Voltage = 5, Duration = 20 });

            this.context.Resolve<IMethodService>().CreatePrintLayout(method, "Released");

            int pages;
            string text = this.PrintedText(out pages);
            Assert.Equal(1, pages);
            foreach (string shown in new[] { Messages.Report_Method, this.name, "DNA cartridge", Messages.Report_Actions, Messages.Report_Status, "Released" })
            {
                Assert.Contains(shown, text);
            }
        }

        [Fact]
        public void PrintingAnRnaQualityControlProcessProfile_ShowsItsAnalysisTheRatioLimitAndItsReportFields()
        {
            this.context.LogOn("ann", "Administrator", RunMode.Rna);
            IProcessProfileService service = this.context.Resolve<IProcessProfileService>();
            ProcessProfile profile = service.NewProcessProfile(new CartridgeType { Name = "RNA cartridge" }, ProcessProfileType.CartridgeRnaQC);
            profile.Name = this.name;
            profile.ApplyAnalysisProfile = true;
            profile.ApplyReportProfile = true;

            service.CreatePrintLayout(profile, "Released");

            int pages;
            string text = this.PrintedText(out pages);
            Assert.True(pages >= 2);
            foreach (string shown in new[] { Messages.Report_ProcessProfile, Messages.CartQC, Messages.Report_AnalysisProfileHeader, Messages.QualityControlCartridge, Messages.Ratio28S18SLimit, Messages.Report_ReportExportProfileHeader, Messages.Report_28S18SRatio, "Released" })
            {
                Assert.Contains(shown, text);
            }
        }

        [Fact]
        public void PrintingADnaReferenceMarkerTable_ShowsItsStatus()
        {
            this.context.LogOn("ann", "Administrator", RunMode.Dna);
            ReferenceMarkerTable table = new ReferenceMarkerTable { Name = this.name, MethodName = "PCR", CartridgeId = "C1", ReferenceMarkerTableType = RunMode.Dna };
            table.TableEntry.Add(new ReferenceMarkerTableEntry { RelTime = 12.5, Size = 100, Concentration = 2 });

            this.context.Resolve<IReferenceMarkerTableService>().CreatePrintLayout(table, "Released");

            int pages;
            string text = this.PrintedText(out pages);
            Assert.Contains("12" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "50", text);
            Assert.Contains("Released", text);
        }
    }
}
