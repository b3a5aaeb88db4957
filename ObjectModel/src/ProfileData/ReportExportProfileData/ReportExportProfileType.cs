namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    #region ReportExportProfileType

    /// <summary>
    /// This enumeration defines the type of report export profile.
    /// </summary>
    public enum ReportExportProfileType
    {
        /// <summary>
        /// The report will be based on the use of DNA luminant sample cartridges.
        /// </summary>
        Dna,

        /// <summary>
        /// The report will be based on the use of RNA luminant sample cartridges.
        /// </summary>
        Rna,
        
        /// <summary>
        /// The report will be based on the use of quality control DNA cartridges.
        /// </summary>
        QCCartridgeDna,
        
        /// <summary>
        /// The report will be based on the use of quality control RNA cartridges.
        /// </summary>
        QCCartridgeRna,
        
        /// <summary>
        /// The report will be based on the use of instrument quality control samples.
        /// </summary>
        QCInstrument
    }

    #endregion
}
