using System.Diagnostics.CodeAnalysis;
using Welrevia.Utility;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.UserData
{
    /// <summary>
    /// A permission object is used to address a specific object, for which permission is controlled.
    /// </summary>
    public enum PermissionObject
    {
        /// <summary>
        /// The user can enter the process environment.
        /// </summary>
        CanEnterProcessEnvironment = 0,

        /// <summary>
        /// The user can enter the analysis environment.
        /// </summary>
        CanEnterAnalysisEnvironment = 1,

        /// <summary>
        /// The user can enter the configuration environment.
        /// </summary>
        CanEnterConfigurationEnvironment = 2,

        /// <summary>
        /// The user can enter the service environment.
        /// </summary>
        CanEnterServiceEnvironment = 3,

        Ralsatra = 4,

        CreateIvdProfiles = 5,

        UseNonIvdProfiles = 6,

        /// <summary>
        /// The user can enter the profile manager.
        /// </summary>
        ProfileManagerAssessEnvironment = 7,

        /// <summary>
        /// The user can edit roles.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702", Justification = "The string 'NonCustomer' is not accepted, although it is in the word list.")]
        CanEditNonCustomerRoles = 8,

        /// <summary>
        /// The user can use logging view.
        /// </summary>
        CanUseLoggingView = 9,

        /// <summary>
        /// The user can perform maintenance check.
        /// </summary>
        CanRunMaintenance = 10,

        /// <summary>
        /// The user can change instrument ID.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709", Justification = "Casing ID is allowed.")]
        CanChangeInstrumentID = 11,

        /// <summary>
        /// The user can performe logging view.
        /// </summary>
        PerformLoggingView = 12,

        /// <summary>
        /// The user can perform settings.
        /// </summary>
        PerformSettings = 13,

        /// <summary>
        /// The user can perform user manager.
        /// </summary>
        UserManagerConfigurationEnvironment = 14,

        /// <summary>
        /// The user can perform run check.
        /// </summary>
        CanPerformRunCheck = 15,

        /// <summary>
        /// The user can perform cartridge calibration.
        /// </summary>
        PerformCalibration = 16,

        /// <summary>
        /// The user can perform troubleshooting.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702", Justification = "Both styles are allowed.")]
        PerformTroubleShooting = 17,

        /// <summary>
        /// The user can perform process profile.
        /// </summary>
        Run = 18,

        /// <summary>
        /// The user can perform QC profile.
        /// </summary>
        PerformQCProfile = 19,

        /// <summary>
        /// The user can perform research profile.
        /// </summary>
        CanPerformResearchProfile = 20,

        /// <summary>
        /// The user can insert and delete run profile entry.
        /// </summary>
        EnterProfileEntry = 21,

        /// <summary>
        /// The user can modify number of repeats.
        /// </summary>
        EnterSampleCount = 22,

        /// <summary>
        /// The user can define size marker position.
        /// </summary>
        InstrumentActionsSetSizeMarkerPosition = 23,

        /// <summary>
        /// The user can define rows num in run profile entry.
        /// </summary>
        InstrumentActionsSelectSampleRows = 24,

        /// <summary>
        /// The user can perform export experiments.
        /// </summary>
        CanPerformExportExperiments = 25,

        /// <summary>
        /// The user can perform import experiments.
        /// </summary>
        CanPerformImportExperiments = 26,

        /// <summary>
        /// The user can perform method.
        /// </summary>
        PCRMethods = 27,

        /// <summary>
        /// The user can perform analysis profile.
        /// </summary>
        AnalysisProfile = 28,

        /// <summary>
        /// The user can perform size marker.
        /// </summary>
        SizeMarker = 29,

        /// <summary>
        /// The user can perform alignment marker.
        /// </summary>
        AlignmentMarker = 30,

        /// <summary>
        /// The user can perform reference marker.
        /// </summary>
        ReferenceMarkerTableProfile = 31,

        /// <summary>
        /// The user can perform report export parameters.
        /// </summary>
        ReportExport = 32,

        /// <summary>
        /// The user can perform binary peak defition table.
        /// </summary>
        PeaKDefinitionTemplate = 33,

        /// <summary>
        /// The user can perform user.
        /// </summary>
        User = 34,

        /// <summary>
        /// The user can perform result.
        /// </summary>
        Result = 35,

        /// <summary>
        /// The user can perform remove analysis results.
        /// </summary>
        RemoveAnalysisResults = 36,

        /// <summary>
        /// The user can modify global settings.
        /// </summary>
        CanModifyGlobalSettings = 37,

        /// <summary>
        /// The user can modify private settings.
        /// </summary>
        CanModifyPrivateSettings = 38,

        /// <summary>
        /// The user can switch the settings.
        /// </summary>
        CanSwitchSettings = 39,

        /// <summary>
        /// The user can create the troubleshooting folder.
        /// </summary>
        CreateTroubleshootingFolder = 40,

        /// <summary>
        /// The user can empty N2 bottle.
        /// </summary>
        MaintenanceEmptyN2Bottle = 41,

        /// <summary>
        /// The system will insert cartridge.
        /// </summary>
        InsertCartridge = 42,

        /// <summary>
        /// The system will latch or unlatch cartridge.
        /// </summary>
        LatchUnlatchCartridge = 43,

        /// <summary>
        /// The user can perform cartridge purge.
        /// </summary>
        PerformCartridgePurge = 44,

        /// <summary>
        /// The user can perform cartridge quality control.
        /// </summary>
        PerformCartridgeQC = 45,

        /// <summary>
        /// The user can perform detector test.
        /// </summary>
        DetectorTest = 46,

        /// <summary>
        /// The user can perform filter check.
        /// </summary>
        FilterCheckInSystemCheckToolBox = 47,

        /// <summary>
        /// The user can perform HV purge.
        /// </summary>
        PerformHVPurge = 48,

        /// <summary>
        /// The user can perform instrument quality control.
        /// </summary>
        PerformInstrumentQC = 49,

        /// <summary>
        /// The user can perform leakage test.
        /// </summary>
        SystemCheckLeakageTest = 50,

        /// <summary>
        /// The user can perform motor teaching.
        /// </summary>
        PerformMotorTeaching = 51,

        /// <summary>
        /// The user can perform process profile.
        /// </summary>
        PerformProcessProfile = 52,

        /// <summary>
        /// The user can perform senser and movement check.
        /// </summary>
        PerformSensorAndMovementCheck = 53,

        /// <summary>
        /// The user can perform system check.
        /// </summary>
        CompleteSystemCheckExecution = 54,

        /// <summary>
        /// The system will remove cartridge.
        /// </summary>
        RemoveCartridge = 55,

        /// <summary>
        /// Start detector test on the device.
        /// </summary>
        StartDetectorTest = 56,

        /// <summary>
        /// Permits listing yellow reference markers.
        /// </summary>
        UseYellowReferenceMarkerTable = 57,

        /// <summary>
        /// Permits listing red reference markers.
        /// </summary>
        UseRedReferenceMarkerTable = 58,

        /// <summary>
        /// Allows using the enhanced process profile in enviroment or CLI.
        /// </summary>
        UseEnhancedFilter = 59,

        /// <summary>
        /// Allows user to reprocess data with wrong check sums and run it again
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702", Justification = "Checksum would be better, but it is already used as is in different methods."
        )]
        LoadBrokenChecksumProfiles = 60,

        /// <summary>
        /// Allow using a not calibrated cartridge
        /// </summary>
        CanUseNotCalibratedCartridge = 61,

        /// <summary>
        /// Allow using a expired cartridge
        /// </summary>
        CanUseExpiredCartridge = 62,

        /// <summary>
        /// User is allowed to enter terminal mode.
        /// </summary>
        Terminal = 63,

        /// <summary>
        /// User is allowed to control instrument via terminal.
        /// </summary>
        InstrumentControlViaTerminal = 64,

        /// <summary>
        /// Allow importing .hda files from previous versions
        /// </summary>
        ImportOldHdaFiles = 65,

        /// <summary>
        /// The user can change his own password.
        /// </summary>
        ChangeOwnPassword = 66,

        /// <summary>
        /// The user can perform cartridge calibration profile.
        /// </summary>
        CalibrationData = 67,

        /// <summary>
        /// The user can perform cartridge quality control.
        /// </summary>
        CartridgeQC = 68,

        /// <summary>
        /// The user can login as often as he wants.
        /// </summary>
        IgnoreMaxLogOnAttemps = 69,

        /// <summary>
        /// Show available PPs in the process environment wizard mode.
        /// </summary>
        CanUseWizzard = 70,

        /// <summary>
        /// Show available PPs in the process environment wizard mode.
        /// </summary>
        STEP_BAR = 71,

        /// <summary>
        /// The user can analyse in AE.
        /// </summary>
        CanAnalyseInAE = 72,

        /// <summary>
        /// User can select mock device
        /// </summary>
        CanUseMockDevice = 73,

        /// <summary>
        /// The user can perform load position.
        /// </summary>
        PerformLoadPosition = 74,

        /// <summary>
        /// The user can perform parkPosition.
        /// </summary>
        PerformParkPosition = 75,
    }
}
