namespace Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData
{
    #region ProcessProfileType

    /// <summary>
    /// Type of process profile.
    /// This enumeration is used to define the type of a process profile.
    /// </summary>
    public enum ProcessProfileType
    {
        /// <summary>
        /// When the value of this set to Rna, then the settings are only meant for samples, which are prepared for processing RNA.
        /// </summary>
        Rna,

        /// <summary>
        /// When the value of this set to Dna, then the settings are only meant for samples, which are prepared for processing DNA.
        /// </summary>
        Dna,

        /// <summary>
        /// When the value of this set to Quality Control DNA, then the settings are only meant for the cartridge quality control samples, which are prepared for processing DNA.
        /// </summary>
        CartridgeDnaQC,

        /// <summary>
        /// When the value of this set to Quality Control RNA, then the settings are only meant for the cartridge quality control samples, which are prepared for processing RNA.
        /// </summary>
        CartridgeRnaQC,

        /// <summary>
        /// When the value of this set to Instrument Quality Control, then the settings are only meant for the instrument quality control samples.
        /// </summary>
        InstrumentQC,

        /// <summary>
        /// When the value of this set to Calibration, then the settings are only meant for the instrument calibration.
        /// </summary>
        CalibrationAnalysis,

        /// <summary>
        /// Undefined process profile (e.g. used for non-Ralsatra cartridges until the user has assigned a process profile type).
        /// </summary>
        NotDefined
    }

    #endregion
}
