/*
 * Declares per-user recall of recently used items: name lists for process, report export and
 * analysis profiles, binary peak tables, experiments and plates, each with a setter for the latest
 * one; loaders that return the last profiles and tables as objects; and last entered strings such
 * as marker lots, buffers, material and measurement numbers, temperature and humidity, plus export
 * format flags, run mode and settings type.
 */
using System.Collections.Generic;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.InterfaceObjects;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;
using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.ObjectModel.Models.UserData;

namespace Welrevia.Infrastructure.Interfaces.CommonServices
{
    public interface IUserLruService : IService
    {
        /// <summary>
        /// The Get lists return names as strings, while LoadLastProcessProfile and the other Load
        /// methods return loaded objects.
        /// </summary>
        List<string> GetRecentlyUsedProcessProfiles();

        void SetLastUsedProcessProfile(string processProfile);

        List<string> GetRecentlyUsedReportExportProfiles();

        void SetLastUsedReportExportProfile(string reportExportProfile);

        List<string> GetRecentlyUsedAnalysisProfiles();

        void SetLastUsedAnalysisProfile(string analysisProfile);

        List<string> GetRecentlyUsedBinaryPeakTable();

        void SetLastUsedBinaryPeakTable(string binaryPeakTable);

        List<string> GetRecentlyUsedExperiments();

        void SetLastUsedExperiment(string experiment);

        /// <summary>
        /// Unlike the other lists, its setter SetLastUsedPlate is declared further down, after the
        /// export flags.
        /// </summary>
        List<string> GetRecentlyUsedPlates();
        
        bool GetLastUsedExportCsv();

        bool GetLastUsedExportXml();

        void SetLastExportCsv(bool lastUsedExportCsv);

        void SetLastExportXml(bool lastUsedExportXml);

        void SetLastUsedPlate(string plate);

        ExperimentExplorerSessionInformation LoadExperimentExplorerSessionInformation();

        void SaveExperimentExplorerSessionInformation(ExperimentExplorerSessionInformation experimentExplorerSessionInformation);

        /// <summary>
        /// Takes a cartridge type and a process profile type, while the analysis profile and binary
        /// peak table loaders take no arguments.
        /// </summary>
        ProcessProfile LoadLastProcessProfile(CartridgeType cartridgeType, ProcessProfileType processProfileType);

        AnalysisProfile LoadLastAnalysisProfile();

        ReportExportProfile LoadLastReportExportProfile(ReportExportProfileType reportExportProfileType);

        BinaryPeakDefinitionTable LoadLastBinaryPeakDefinitionTable();

        /// <summary>
        /// Marker lots are keyed by a marker type string, so the matching setters take the type
        /// along with the lot.
        /// </summary>
        string GetLastAlignmentMarkerLot(string alignmentMarkerType);

        string GetLastSizeMarkerLot(string sizeMarkerType);
        string GetLastAlignmentMarker();

        string GetLastWashBuffer();

        string GetLastDilutionBuffer();

        string GetLastSeperationBuffer();

        string GetLastMaterialNumber();

        string GetLastMeasurementNumber();

        string GetLastTemperature();

        /// <summary>
        /// The getter and setter names omit Last, unlike the other remembered strings.
        /// </summary>
        string GetLabHumidity();

        RunMode GetLastUsedMode();

        void SetLastAlignmentMarker(string lastAlignmentMarker);

        void SetLastWashBuffer(string lastWashBuffer);

        void SetLastDilutionBuffer(string lastDilutionBuffer);

        void SetLastSeperationBuffer(string lastSeperationBuffer);

        void SetLastMaterialNumber(string lastMaterialNumber);

        void SetLastMeasurementNumber(string lastMeasurementNumber);

        void SetLastTemperature(string lastTemperature);

        void SetLabHumidity(string labHumidity);

        void SetLastSizeMarkerLot(string sizeMarkerLot, string sizeMarkerType);

        void SetLastAlignmentMarkerLot(string alignmentMarkerLot, string alignmentMarkerType);

        /// <summary>
        /// The settings editor service declares a query with this same name and return type.
        /// </summary>
        SettingsType GetLastUsedSettingsType();

        void SetLastUsedSettingsType(SettingsType settingsType);

        void SetLastUsedMode(RunMode runMode);
    }
}
