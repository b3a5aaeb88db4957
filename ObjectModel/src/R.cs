namespace Welrevia.ObjectModel
{
    /// <summary>
    /// The property names and keys that the object model's obfuscated files refer to.
    /// </summary>
    internal static class R
    {
        internal const string Str_4a1b4e03de = "Name";
        internal const string Str_e4e94df780 = "Name";
        internal const string Str_596f72cae7 = "LastUsedMode";
        internal const string Str_5ad6f6100d = "LastAlignmentMarker";
        internal const string Str_ba5167dad3 = "LastAlignmentMarkerLot";
        internal const string Str_a93536da75 = "LastSizeMarkerLot";
        internal const string Str_357bef457b = "LastWashBuffer";
        internal const string Str_a5ee876f6f = "LastDilutionBuffer";
        internal const string Str_69e1722935 = "LastSeperationBuffer";
        internal const string Str_873a9ad1d2 = "LastMaterialNumber";
        internal const string Str_1fc1ae40b4 = "LastMeasurementNumber";
        internal const string Str_981cb0fc6a = "LastTemperature";
        internal const string Str_0e163e76a1 = "LabHumidity";
        internal const string Str_5e2ae3bfaf = "LastUsedSettingsType";
        internal const string Str_cfce96e2cc = "LastDnaExperimentExplorerSessionInformation";
        internal const string Str_b7fc7b117b = "LastRnaExperimentExplorerSessionInformation";
        internal const string Str_e49febf375 = "ExportCsv";
        internal const string Str_fea6aedcfe = "ExportXml";
        internal const string Str_e864f79d01 = "NamesRecentlyUsedAnalysisProfiles";
        internal const string Str_ab3ca181c6 = "NamesRecentlyUsedAnalysisProfiles";
        internal const string Str_a0be8e85e7 = "NamesRecentlyUsedReportExportProfiles";
        internal const string Str_2167bd4d85 = "NamesRecentlyUsedReportExportProfiles";
        internal const string Str_f448d80ad5 = "NamesRecentlyUsedProcessProfiles";
        internal const string Str_c583456af4 = "NamesRecentlyUsedProcessProfiles";
        internal const string Str_1ca93829f2 = "Type";
        internal const string Str_e908e0cd0b = "BinaryPeakTableType";
        internal const string Str_bf03b4eed6 = "PeakList";
        internal const string Str_b4a95a14b0 = "PeakList";
        internal const string Str_bf40af1229 = "WindowLengthValue";
        internal const string Str_69adf5a695 = "Kind";
        internal const string Str_2a02235afb = "ChannelId";
    }
}
