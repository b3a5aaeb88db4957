namespace Welrevia.ObjectModel
{
    /// <summary>
    /// The property names and keys that the object model's obfuscated files refer to.
    /// </summary>
    internal static class R
    {
        internal const string Name = "Name";
        internal const string NameKey = "Name";
        internal const string LastUsedMode = "LastUsedMode";
        internal const string LastAlignmentMarker = "LastAlignmentMarker";
        internal const string LastAlignmentMarkerLot = "LastAlignmentMarkerLot";
        internal const string LastSizeMarkerLot = "LastSizeMarkerLot";
        internal const string LastWashBuffer = "LastWashBuffer";
        internal const string LastDilutionBuffer = "LastDilutionBuffer";
        internal const string LastSeperationBuffer = "LastSeperationBuffer";
        internal const string LastMaterialNumber = "LastMaterialNumber";
        internal const string LastMeasurementNumber = "LastMeasurementNumber";
        internal const string LastTemperature = "LastTemperature";
        internal const string LabHumidity = "LabHumidity";
        internal const string LastUsedSettingsType = "LastUsedSettingsType";
        internal const string LastDnaExperimentExplorerSessionInformation = "LastDnaExperimentExplorerSessionInformation";
        internal const string LastRnaExperimentExplorerSessionInformation = "LastRnaExperimentExplorerSessionInformation";
        internal const string ExportCsv = "ExportCsv";
        internal const string ExportXml = "ExportXml";
        internal const string NamesRecentlyUsedAnalysisProfiles = "NamesRecentlyUsedAnalysisProfiles";
        internal const string NamesRecentlyUsedAnalysisProfilesKey = "NamesRecentlyUsedAnalysisProfiles";
        internal const string NamesRecentlyUsedReportExportProfiles = "NamesRecentlyUsedReportExportProfiles";
        internal const string NamesRecentlyUsedReportExportProfilesKey = "NamesRecentlyUsedReportExportProfiles";
        internal const string NamesRecentlyUsedProcessProfiles = "NamesRecentlyUsedProcessProfiles";
        internal const string NamesRecentlyUsedProcessProfilesKey = "NamesRecentlyUsedProcessProfiles";
        internal const string TypeKey = "Type";
        internal const string BinaryPeakTableType = "BinaryPeakTableType";
        internal const string PeakListSizeKey = "PeakList";
        internal const string PeakListReltimeKey = "PeakList";
        internal const string WindowLengthValue = "WindowLengthValue";
        internal const string Kind = "Kind";
        internal const string ChannelId = "ChannelId";
    }
}
