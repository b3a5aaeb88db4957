namespace Welrevia.Tests.ObjectModel
{
    using System;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
    using Welrevia.ObjectModel.Models.ProfileData.MethodData;
    using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
    using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;
    using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
    using Welrevia.ObjectModel.Models.ResultData;
    using Welrevia.ObjectModel.Models.SystemSettings;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// Builds the models that the object model tests work on.
    /// </summary>
    internal static class TestModels
    {
        public static Settings Settings()
        {
            Settings settings = new Settings
            {
                Name = "Settings",
                Settings21Part11 = new Settings21Part11 { AutoLogOffTime = 10, MaxNumberOfAllowedFailedAttempts = 3 },
                SettingsDirectories = new SettingsDirectories(),
                SettingsInstrument = new SettingsInstrument { DataFrequence = 10, ComChannel = "Mock" },
                SettingsPlateIdGeneration = new SettingsPlateIdGeneration { UseDate = true, PlateIdUniquenessAddon = PlateIdUniquenessAddon.Counter },
                SettingsVisualization = new SettingsVisualization { PeakLabelType = PeakLabelType.Basepairs },
                SettingsLoggingOptions = new SettingsLoggingOptions { MaxLogFileSize = 1000, MaxNoOfLogFiles = 5 },
                SettingsOrder = new SettingsOrder { CanUserProvideSampleInformation = true },
                SettingsProcess = new SettingsProcess { RiseTime = 1.5 },
            };
            settings.SettingsDirectories.DirectoryTable.Add(new DirectoryTableEntry { DirectoryType = Welrevia.ObjectModel.Models.SystemSettings.Settings.ReportDefault });
            settings.LogLevelEntries.Add(new LogLevelEntry { LogCategory = LogCategory.Instrument, LogLevel = LogLevel.Warning });
            return settings;
        }

        public static ProcessProfile ProcessProfile()
        {
            Method method = new Method { Name = "Method", SampleInjectionTime = 10, RequiredCartridgeType = new CartridgeType { Name = "DNA cartridge", RunMode = RunMode.Dna } };
            method.Actions.Add(new MethodAction { Action = ActionType.Separate, Position = Position.Buf, Voltage = 5, Duration = 300 });
            RunProfileEntry entry = new RunProfileEntry { Method = method, Repeats = 2 };
            entry.SelectedRows.Add(RowId.A);
            RunProfile runProfile = new RunProfile { IsRowSelectionAllowedForStandardUser = true };
            runProfile.RunProfileEntryList.Add(entry);

            ProcessProfile profile = new ProcessProfile
            {
                Name = "Profile",
                Comment = "comment",
                CreationDate = new DateTime(2020, 1, 2, 3, 4, 5),
                LastChange = new DateTime(2021, 6, 7, 8, 9, 10),
                Ivd = true,
                ProcessProfileType = ProcessProfileType.Dna,
                RequiredCartridgeType = method.RequiredCartridgeType,
                ApplyAnalysisProfile = true,
                BinaryPeakDefinitionTable = new BinaryPeakDefinitionTable { Name = "Binary", BinaryPeakTableType = BinaryPeakTableType.Size },
                ReportExportProfile = new ReportExportProfile { Name = "Report", ReportExportProfileType = ReportExportProfileType.Dna, ReportExportProfileContent = new NormalReportExport() },
            };
            profile.BinaryPeakDefinitionTable.PeakList.Add(new BinaryPeakDefinitionSizeEntry { Size = 150 });
            profile.RunProfiles.Add(runProfile);
            profile.AnalysisInstructions.Add(new AnalysisInstructions { AnalysisProfile = new AnalysisProfile { Name = "Analysis" }, MarkerProfile = new AnalysisDna { MarkerMode = MarkerMode.NoMarker } });
            return profile;
        }

        public static DnaResult Result()
        {
            DnaResult result = new DnaResult { Name = "Result", ResultType = ResultType.ResultPlate };
            foreach (string plateId in new[] { "P1", "P2" })
            {
                RunPlate plate = new RunPlate { PlateId = plateId, RunProfileEntryIndex = 0, RepeatNumber = 1, RiseTime = 1 };
                foreach (RowId rowId in new[] { RowId.A, RowId.C })
                {
                    RunRow row = new RunRow { RowId = rowId };
                    foreach (ColumnId columnId in new[] { ColumnId.Column1, ColumnId.Column2 })
                    {
                        row.RunSamples.Add(new RunSample { ColumnId = columnId, RawData = new RawData { Frequency = 10 } });
                    }

                    plate.RunRows.Add(row);
                }

                result.RunPlates.Add(plate);
            }

            return result;
        }
    }
}
