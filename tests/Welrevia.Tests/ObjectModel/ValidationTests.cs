namespace Welrevia.Tests.ObjectModel
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Welrevia.ObjectModel.Models.OrderData.ExternalObjects;
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
    using Welrevia.ObjectModel.Models.ResultData;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.Utilities;
    using M = Welrevia.ObjectModel.Resources.Messages;
    using Xunit;

    public class ValidationTests
    {
        private static List<string> MessagesOf(ValidationResults results)
        {
            return results.Select(result => result.Message).ToList();
        }

        private static MarkerTableEntry Entry(int size, bool isAlignmentMarkerEntry = false)
        {
            return new MarkerTableEntry { Size = size, Concentration = 1, IsAlignmentMarkerEntry = isAlignmentMarkerEntry };
        }

        [Fact]
        public void SizeMarker_FlagsDuplicateDescendingAndOutOfBoundarySizes_OnTheirEntries()
        {
            SizeMarker marker = new SizeMarker { OriginalConcentration = 1 };
            marker.SizeMarkerTable.TableEntry.AddRange(new[] { Entry(15, true), Entry(100), Entry(100), Entry(10), Entry(3000, true) });

            ValidationResults results = marker.Validate();

            Assert.Equal(new List<string> { M.Str_Duplicates_NotAllowed }, MessagesOf(marker.SizeMarkerTable.TableEntry[1].Validate()));
            Assert.Contains(M.Str_SizeMarker_MonotonicallyIncreasing, MessagesOf(marker.SizeMarkerTable.TableEntry[2].Validate()));
            Assert.Contains(M.Str_AlignmentMarker_Limit_Exceeded, MessagesOf(marker.SizeMarkerTable.TableEntry[3].Validate()));
            Assert.Empty(marker.SizeMarkerTable.TableEntry[0].Validate());
            Assert.Equal(5, results.Count);

            marker.SizeMarkerTable.TableEntry.RemoveAt(2);
            marker.SizeMarkerTable.TableEntry.RemoveAt(2);
            Assert.Empty(marker.Validate());
        }

        [Fact]
        public void SizeMarker_RequiresAConcentrationWhenTheTableHasOne()
        {
            SizeMarker marker = new SizeMarker();
            marker.SizeMarkerTable.TableEntry.Add(Entry(100));

            Assert.Equal(new List<string> { M.Str_Zero_Conc_NotAllowed }, MessagesOf(marker.Validate()));
        }

        [Fact]
        public void AlignmentMarker_ChecksTheSizeOfItsMarkerTable()
        {
            AlignmentMarker marker = new AlignmentMarker { AlignmentMarkerType = Peaks.TwoPeaks, MarkerTable = new MarkerTable() };
            marker.MarkerTable.TableEntry.Add(Entry(15, true));

            Assert.Equal(
                new List<string> { string.Format(M.AlignmentMarker_TwoPeaksMismatchTableSize, Peaks.TwoPeaks, 1) },
                MessagesOf(marker.Validate()));

            marker.MarkerTable.TableEntry.Add(Entry(1000));
            Assert.Equal(
                new List<string> { string.Format(M.AlignmentMarker_MarkerEntryNotMarkedAsAlignmentMarkerEntry, 2) },
                MessagesOf(marker.Validate()));
        }

        [Fact]
        public void Settings_CollectTheRangeErrorsOfTheirParts()
        {
            Settings settings = TestModels.Settings();
            Assert.Empty(settings.Validate());

            settings.Settings21Part11.AutoLogOffTime = -1;
            settings.SettingsInstrument.DataFrequence = -2;
            settings.SettingsProcess.RiseTime = 20;

            Assert.Equal(
                new List<string> { M.Settings21Part11_AutoLogOffTime, M.SettingsInstrument_DataFrequency, M.RunProfile_RiseTime },
                MessagesOf(settings.Validate()));
        }

        [Fact]
        public void RunPlate_RangeRulesAndRowsAreValidated()
        {
            RunPlate plate = TestModels.Result().RunPlates[0];
            Assert.Empty(plate.Validate());

            plate.CopyNumber = -1;
            plate.RiseTime = 0;
            plate.RunRows[0].RunSamples[0].RawData = null;

            Assert.Equal(
                new List<string> { M.RunPlate_CopyNumber, M.RunPlate_RiseTime, M.RunSample_RawDataIsNull },
                MessagesOf(plate.Validate()));
        }

        [Fact]
        public void InfoRow_BothPartsValidate_LabelAndColumns()
        {
            InfoRow row = new InfoRow { RowId = RowId.B, RowLabel = "a label longer than twelve" };
            foreach (ColumnId column in new[] { ColumnId.Column1, ColumnId.Column1 })
            {
                row.ImportSampleInfos.Add(new ImportSampleInfo { ColumnId = column });
            }

            List<string> messages = MessagesOf(row.Validate());

            Assert.Contains("The row label must not be longer than 12 characters", messages);
            Assert.Contains(string.Format(M.InfoRow_ColumnIsNotUnique, ColumnId.Column1, RowId.B), messages);
            Assert.Contains(string.Format(M.InfoRow_ColumnDoesNotExist, ColumnId.Column2, RowId.B), messages);
        }

        [Fact]
        public void FileNameContext_ReportsEachBrokenRule()
        {
            FileNameContext context = new FileNameContext(new List<string> { "Existing" }, "Name", new List<string> { "CON" }, true);
            Assert.Empty(context.Validate());

            context.FileName = "existing";
            Assert.Equal(new List<string> { M.FileNameContext_NameInExclusionList }, MessagesOf(context.Validate()));

            context.FileName = "con.txt";
            Assert.Equal(new List<string> { M.FileNameContext_ReservedWord }, MessagesOf(context.Validate()));

            context.FileName = " a\0b";
            Assert.Equal(
                new List<string> { M.FileNameContext_ContainsLeadingOrTrailingSpace, string.Format(M.FileNameContext_InvalidCharacters, "\0") },
                MessagesOf(context.Validate()));

            context.FileName = " /Name";
            Assert.Equal(new List<string> { M.FileNameContext_FolderNameEmpty }, MessagesOf(context.Validate()));

            context.FileName = new string('n', 256);
            Assert.Equal(new List<string> { string.Format(M.FileNameContext_NameTooLong, 1, 255) }, MessagesOf(context.Validate()));
        }
    }
}
