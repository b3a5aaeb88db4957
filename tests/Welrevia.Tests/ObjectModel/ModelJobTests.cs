namespace Welrevia.Tests.ObjectModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
    using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
    using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;
    using Welrevia.ObjectModel.Models.ResultData;
    using Welrevia.ObjectModel.Models.ResultData.Calibration;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility.Exceptions;
    using Xunit;

    public class ModelJobTests
    {
        private static T RoundTrip<T>(T model)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                serializer.Serialize(writer, model);
                using (StringReader reader = new StringReader(writer.ToString()))
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
        }

        [Fact]
        public void ProcessProfile_SurvivesTheXmlRoundTrip_AndDeepEqualsItsClone()
        {
            ProcessProfile profile = TestModels.ProcessProfile();

            ProcessProfile loaded = RoundTrip(profile);

            Assert.True(loaded.DeepEquals(profile));
            Assert.Equal("Method", loaded.RunProfiles[0].RunProfileEntryList[0].Method.Name);
            Assert.IsType<AnalysisDna>(loaded.AnalysisInstructions[0].MarkerProfile);
            Assert.IsType<NormalReportExport>(loaded.ReportExportProfile.ReportExportProfileContent);
            ReportExportProfile qcReport = new ReportExportProfile { ReportExportProfileType = ReportExportProfileType.QCCartridgeRna, ReportExportProfileContent = new Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData.QCReportExportData.QCCartridgeRnaReportExportConfiguration { Show28S18SRatio = true } };
            Assert.True(RoundTrip(qcReport).DeepEquals(qcReport));

            ProcessProfile clone = profile.DeepClone();
            Assert.True(clone.DeepEquals(profile));
            clone.RunProfiles[0].RunProfileEntryList[0].Method.Actions[0].Duration = 1;
            Assert.False(clone.DeepEquals(profile));
        }

        [Fact]
        public void Settings_SurviveTheXmlRoundTrip_AndTheirDeepCloneIsEqualButDetached()
        {
            Settings settings = TestModels.Settings();

            Assert.True(RoundTrip(settings).DeepEquals(settings));

            Settings clone = settings.DeepClone();
            Assert.True(clone.DeepEquals(settings));
            clone.LogLevelEntries[0].LogLevel = Welrevia.Utility.Logging.LogLevel.Error;
            Assert.False(clone.DeepEquals(settings));
            Assert.Equal(Welrevia.Utility.Logging.LogLevel.Warning, settings.LogLevelEntries[0].LogLevel);
        }

        [Fact]
        public void Result_DeepCloneIsDetachedAndDeepEqual()
        {
            DnaResult result = TestModels.Result();

            Result clone = result.DeepClone();

            Assert.True(clone.DeepEquals(result));
            Assert.NotSame(result.RunPlates[0].RunRows[0].RunSamples[0], clone.RunPlates[0].RunRows[0].RunSamples[0]);
            clone.RunPlates[1].RunRows[1].RunSamples[1].TimeOffset = 2;
            Assert.False(clone.DeepEquals(result));

            CalibrationResult calibration = new CalibrationResult();
            calibration.CalibrationResultChannel.Add(new CalibrationResultChannel { ChannelId = ColumnId.Column1 });
            ((CalibrationResult)calibration.DeepClone()).CalibrationResultChannel[0].ChannelId = ColumnId.Column2;
            Assert.Equal(ColumnId.Column1, calibration.CalibrationResultChannel[0].ChannelId);
        }

        [Fact]
        public void GetDescriptor_WritesTheKeysThatTheReadersFilterOn()
        {
            SizeMarker marker = new SizeMarker { Name = "Marker", SizeMarkerType = RunMode.Rna, LastChange = new DateTime(2021, 6, 7, 8, 9, 10, DateTimeKind.Local), Ivd = true };

            EntityDescriptor descriptor = marker.GetDescriptor();

            Assert.Equal(new[] { "Name", "ModificationDate", "CreationDate", "IVD", "Ralsatra", "RunMode" }, descriptor.LogicalKeys.Select(entry => entry.DescriptorKey));
            Assert.Equal("Rna", descriptor.GetDescriptorEntry("RunMode").DescriptorValue);
            Assert.Equal("True", descriptor.GetDescriptorEntry(ElectronicRecord.IvdKey).DescriptorValue);
            Assert.False(descriptor.DoesContainEntry("SizeMarkerType"));
            Assert.Equal(marker.LastChange, ElectronicRecord.ParseDescriptorDateTime(descriptor.GetDescriptorEntry(ElectronicRecord.ModificationDateKey).DescriptorValue));
            Assert.Equal("ResultPlate", TestModels.Result().GetDescriptor().GetDescriptorEntry(Result.ResultTypeKey).DescriptorValue);
        }

        [Fact]
        public void ParseDescriptorDateTime_RejectsTextInAnotherFormat()
        {
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), ElectronicRecord.ParseDescriptorDateTime("2020-01-02 03:04:05 +00:00").ToUniversalTime());
            Assert.Throws<WelreviaParseException>(() => ElectronicRecord.ParseDescriptorDateTime("02.01.2020 03:04"));
            Assert.Throws<WelreviaParseException>(() => ElectronicRecord.ParseDescriptorDateTime(null));
        }

        [Fact]
        public void Result_FindsPlatesRowsAndSamplesByTheirCoordinates()
        {
            DnaResult result = TestModels.Result();
            SampleCoordinatesInResult coordinates = new SampleCoordinatesInResult
            {
                PlateId = "P2", RunProfileEntryIndex = 0, RepeatNumber = 1,
                Position = new SampleCoordinatesOnPlate { Row = RowId.C, Column = ColumnId.Column2 },
            };

            Assert.Same(result.RunPlates[1], result.GetRunPlate(coordinates));
            Assert.Same(result.RunPlates[1].RunRows[1], result.GetRunRow(coordinates));
            Assert.Same(result.RunPlates[1].RunRows[1].RunSamples[1], result.GetSample(coordinates));
            Assert.Same(result.RunPlates[0].RunRows[0], result.RunPlates[0].GetRow(new SampleCoordinatesOnPlate { Row = RowId.A }));
            Assert.Null(result.RunPlates[0].GetRow(new SampleCoordinatesOnPlate { Row = RowId.B }));
            Assert.Null(result.GetRunPlate("P2", 2, 0));
            Assert.Equal(8, result.GetAllSampleCoordinatesInResult().Count);

            // A plate added after a lookup is found: the cache follows the collection.
            RunPlate added = new RunPlate { PlateId = "P3", RepeatNumber = 1 };
            result.RunPlates.Add(added);
            Assert.Same(added, result.GetRunPlate("P3", 1, 0));
        }

        [Fact]
        public void MarkerTable_SortsBySizeThenConcentration_AndFindsMinAndMax()
        {
            MarkerTable table = new MarkerTable();
            foreach (int[] entry in new[] { new[] { 300, 2 }, new[] { 50, 1 }, new[] { 300, 1 }, new[] { 1000, 1 } })
            {
                table.TableEntry.Add(new MarkerTableEntry { Size = entry[0], Concentration = entry[1] });
            }

            Assert.Equal(1000, table.GetMaxEntry().Size);
            Assert.Equal(50, table.GetMinEntry().Size);
            Assert.Equal(new[] { "50/1", "300/1", "300/2", "1000/1" }, table.TableEntry.Select(entry => entry.Size + "/" + entry.Concentration));
            Assert.Null(new MarkerTable().GetMinEntry());
        }

        [Fact]
        public void SettingsDeviceController_ReplacesAnExistingValueAndAddsANewOne()
        {
            SettingsDeviceController controller = new SettingsDeviceController();
            controller.SetDeviceControllerValue("Port", "COM1");
            controller.SetDeviceControllerValue("Port", "Mock");
            controller.SetDeviceControllerValue("Baud", "9600");

            Assert.Equal("Mock", controller.GetDeviceControllerValue("Port"));
            Assert.Equal("9600", controller.GetDeviceControllerValue("Baud"));
            Assert.Null(controller.GetDeviceControllerValue("Parity"));
            Assert.Equal(2, controller.Settings.Count);
        }

        [Fact]
        public void SettingsDirectories_GetDirectoryPathByType()
        {
            SettingsDirectories directories = new SettingsDirectories();
            directories.DirectoryTable.Add(new DirectoryTableEntry { DirectoryType = Settings.ReportDefault, DirectoryPath = "/data/report" });
            directories.DirectoryTable.Add(new DirectoryTableEntry { DirectoryType = Settings.NetworkFolder, DirectoryPath = "/data/backup" });

            Assert.Equal("/data/backup", directories.GetDirectoryPath(Settings.NetworkFolder));
            Assert.Null(directories.GetDirectoryPath(Settings.Score));
        }

        [Fact]
        public void Translators_UseTheResourceStrings()
        {
            Assert.Equal(Welrevia.ObjectModel.Resources.Messages.ChannelPrefix + " 1", ColumnIdToChannelNameTranslator.Translate(ColumnId.Column1));
            Assert.Equal(Welrevia.ObjectModel.Resources.Messages.CalibrationResultType_ConditionalSuccessful, CalibrationResultTypeTranslator.Translate(CalibrationResultType.ConditionalSuccessful));
        }

        [Fact]
        public void SampleCoordinatesOnPlate_OrderRowsFirstAndAntisymmetrically()
        {
            SampleCoordinatesOnPlate b1 = new SampleCoordinatesOnPlate { Row = RowId.B, Column = ColumnId.Column1 };
            SampleCoordinatesOnPlate a2 = new SampleCoordinatesOnPlate { Row = RowId.A, Column = ColumnId.Column2 };

            Assert.Equal(1, b1.CompareTo(a2));
            Assert.Equal(-1, a2.CompareTo(b1));
            Assert.Equal(0, b1.CompareTo(new SampleCoordinatesOnPlate { Row = RowId.B, Column = ColumnId.Column1 }));
        }

        [Fact]
        public void ProfileLoadInformation_AnnouncesIvdUnderItsPropertyName()
        {
            ProfileLoadInformation information = new ProfileLoadInformation();
            List<string> changed = new List<string>();
            ((INotifyPropertyChanged)information).PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            information.Ivd = true;

            Assert.Equal(new List<string> { "Ivd" }, changed);
        }
    }
}
