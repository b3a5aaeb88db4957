namespace Welrevia.Infrastructure.Interfaces.CommonServices
{
    using System.Collections.Generic;

    /// <summary>
    /// Enum EntityType
    /// </summary>
    public enum EntityType
    {
        /// <summary>
        /// The DNA result
        /// </summary>
        DnaResult,

        /// <summary>
        /// The RNA result
        /// </summary>
        RnaResult,

        /// <summary>
        /// The qc result
        /// </summary>
        QcResult,

        /// <summary>
        /// The calibration result
        /// </summary>
        CalibrationResult,

        /// <summary>
        /// The process profile
        /// </summary>
        ProcessProfile,

        /// <summary>
        /// The analysis profile
        /// </summary>
        AnalysisProfile,

        /// <summary>
        /// The report export profile
        /// </summary>
        ReportExportProfile,

        /// <summary>
        /// The method
        /// </summary>
        Method,

        /// <summary>
        /// The size marker
        /// </summary>
        SizeMarker,

        /// <summary>
        /// The alignment marker
        /// </summary>
        AlignmentMarker,

        /// <summary>
        /// The reference marker table
        /// </summary>
        ReferenceMarkerTable,

        /// <summary>
        /// The Binary Peak Definition table
        /// </summary>
        BinaryPeakDefinitionTable,

        /// <summary>
        /// The user role
        /// </summary>
        UserRole,

        /// <summary>
        /// The user accounts
        /// </summary>
        UserAccounts,

        /// <summary>
        /// The catridge calibration data
        /// </summary>
        CatridgeCalibrationData,

        /// <summary>
        /// The instrument statistics
        /// </summary>
        InstrumentStatistics,

        /// <summary>
        /// The recently used profiles
        /// </summary>
        RecentlyUsedProfiles,

        /// <summary>
        /// The system constants
        /// </summary>
        SystemConstants,

        /// <summary>
        /// The catridge type
        /// </summary>
        CatridgeType,

        /// <summary>
        /// The system settings
        /// </summary>
        SystemSettings,

        /// <summary>
        /// The settings device controller
        /// </summary>
        SettingsDeviceController,

        /// <summary>
        /// The system variables
        /// </summary>
        SystemVariables,

        /// <summary>
        /// The system test
        /// </summary>
        SystemTest,

        /// <summary>
        /// The DNA sample
        /// </summary>
        DnaSample,

        /// <summary>
        /// The RNA sample
        /// </summary>
        RnaSample,

        /// <summary>
        /// The qc sample
        /// </summary>
        QcSample,

        /// <summary>
        /// The calibration sample
        /// </summary>
        CalibrationSample,

        /// <summary>
        /// The calibration process profile
        /// </summary>
        CalibrationProcessProfile,

        /// <summary>
        /// The interpolation profile
        /// </summary>
        InterpolationProfile,
    }

    /// <summary>
    /// Entity Helper Interface
    /// </summary>
    public interface IEntityHelper
    {
        /// <summary>
        /// Gets the file extension.
        /// </summary>
        /// <param name="entityType">Type of the entity.</param>
        /// <returns>The file extension</returns>
        string GetEntityTypeFileExtension(EntityType entityType);

        /// <summary>
        /// Gets a list of all database file extensions
        /// </summary>
        /// <returns>A list of all database file extensions</returns>
        List<string> GetFileExtensions();
    }
}
