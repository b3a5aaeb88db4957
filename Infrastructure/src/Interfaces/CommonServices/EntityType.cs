namespace Welrevia.Infrastructure.Interfaces.CommonServices
{
    ///<summary>
    /// An enumeration that stands for all persistable entity types in the system.
    ///<remarks>
    /// Please keep the entries in the given number order, when adding/changing them!
    /// In most cases the enumeration is used directly for file paths.
    ///</remarks>
    ///</summary>
    public enum EntityType
    {
        #region generic types used by: E&H, clients, Result Explorer, Analysis Service, ProcessFlow

        /// <summary>
        /// Values are explicit and the type is used for file paths. Keep existing numbers unchanged
        /// and append new entries with the next free value.
        /// </summary>
        DnaResult = 0,
        RnaResult = 1,
        QcResult = 2,
        CalibrationResult = 3,
        ProcessProfile = 4,
        AnalysisProfile = 5,   

        #endregion

        #region generic types used by: clients, EH, Process Profile Editor, Analysis Editor

        ReportExportProfile= 6,
        Method = 7,
        SizeMarker = 8,
        AlignmentMarker = 9,
        ReferenceMarkerTable = 10,
        BinaryPeakDefinitionTable = 11,

        #endregion

        #region generic types used by: client and User&SystemSettingsComponent

        UserRole = 12,
        UserAccounts = 13,
    
        #endregion

        #region generic types used by: client (RecentlyUsedService and Importer)

        CatridgeCalibrationData = 14,        
        InstrumentStatistics = 15,
        RecentlyUsedProfiles = 16,

        #endregion

        #region generic types used by: client and User&SystemSettingsComponent

        SystemConstants = 17,
        CatridgeType = 18,
        SystemSettings = 19,

        #endregion
     
        #region generic types used by: client and E&H

        SettingsDeviceController = 20,

        #endregion

        #region <undefined usage>

        SystemVariables = 21,

        #endregion

        #region generic Sampletype (not to be used, if not explicitly said)
        SystemTest = 22,
        #endregion

        #region Sampletype generic types (i.e. used for export), used by: client, processing layer
        /// <summary>
        /// Sample types 23 to 26 follow the same DNA, RNA, QC, calibration order as result types 0
        /// to 3.
        /// </summary>
        DnaSample = 23,
        RnaSample = 24,
        QcSample = 25,
        CalibrationSample = 26,
        #endregion  
        #region Calibration Specific generic types
        CalibrationProcessProfile = 27, //calibrationprofiles are saved as processprofile... but are not available in process profile editor.
        #endregion //they are just used internally, defined by user at startup of calibration service

        #region AlignmentMarkerInterpolation Specific generic Types
        /// <summary>
        /// Highest value so far, so the next new entry would take 29.
        /// </summary>
        InterpolationProfile = 28,
        #endregion
    }
}
