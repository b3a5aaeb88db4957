namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// OrderValidationType enum.
    /// </summary>
    public enum OrderValidationType
    {
        /// <summary>
        /// Run Check about checking that pressure limit is exceeded.
        /// </summary>
        RunCheckPressureLimitExceeded = 0,

        /// <summary>
        /// Run Check about checking that the cartridge door is closed.
        /// </summary>
        RunCheckCartridgeDoorOpen = 1,

        /// <summary>
        /// Run Check about checking that the sample door is closed.
        /// </summary>
        RunCheckSampleDoorOpen = 2,

        /// <summary>
        /// Run Check about checking that the instrument is connected.
        /// </summary>
        RunCheckNotConnected = 3,

        /// <summary>
        /// Run Check about checking that a cartridge is inserted.
        /// </summary>
        RunCheckNoCartridge = 4,

        /// <summary>
        /// Run Check about checking that the cartridge is latched.
        /// </summary>
        RunCheckCartridgeLatched = 5,

        /// <summary>
        /// Run Check about checking that the cartridge is calibrated.
        /// </summary>
        RunCheckCartridgeCalibrated = 6,

        /// <summary>
        /// Run Check about checking that cartridge is not expired.
        /// </summary>
        RunCheckCartridgeExpired = 7,

        /// <summary>
        /// Run Check about checking the cartridge type.
        /// </summary>
        RunCheckCartridgeType = 8,

        /// <summary>
        /// Run Check about checking instrument id.
        /// </summary>
        RunCheckInstrumentId = 9,

        /// <summary>
        /// Run Check about checking number of runs.
        /// </summary>
        RunCheckNoRunsLeft = 10,

        /// <summary>
        /// Run Check about checking that there is exactly one alignment marker.
        /// </summary>
        RunCheckAlignmentMarker = 11,

        /// <summary>
        /// Run Check about checking that the alignment marker fits the rows addressed.
        /// </summary>
        RunCheckMarkerCompatibility = 12,

        /// <summary>
        /// Run Check about checking if there are rows for the run.
        /// </summary>
        RunCheckNoRowsForRun = 13,

        /// <summary>
        /// Run Check about checking that the calibration profile is not null.
        /// </summary>
        RunCheckCalibrationProfile = 14,

        /// <summary>
        /// Run Check about checking that the calibration profile signature is valid.
        /// </summary>
        RunCheckCalibrationProfileSignature = 15,

        /// <summary>
        /// Run Check about checking that alignment marker are in right position at the end of row
        /// </summary>
        RunCheckSizeMarkerPosition = 16,

        /// <summary>
        /// Run Check about checking that QC cartridges are operated with appropriate separation times only.
        /// </summary>
        RunCheckQCSeparationTime = 17,

        /// <summary>
        /// Run Check about checking that sample information text is only ASCII and less than 64 length
        /// </summary>
        RunCheckSampleInformationTextTooLong = 18
    }
}
