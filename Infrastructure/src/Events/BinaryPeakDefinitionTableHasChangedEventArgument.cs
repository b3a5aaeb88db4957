namespace Welrevia.Infrastructure.Events
{
    using System.ComponentModel;
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;

    /// <summary>
    /// The arguments for the <see cref="BinaryPeakDefinitionEvent"/>.
    /// </summary>
    public class BinaryPeakDefinitionTableHasChangedEventArgument
    {
        #region Members
        /// <summary>
        /// Stored exactly as passed in; the constructor does not reject null.
        /// </summary>
        private BinaryPeakDefinitionTable table;
        #endregion // Members

        #region Methods
        /// <summary>
        /// Initializes a new instance of the <see cref="BinaryPeakDefinitionTableHasChangedEventArgument"/> class.
        /// </summary>
        /// <param name="table">The table.</param>
        public BinaryPeakDefinitionTableHasChangedEventArgument(BinaryPeakDefinitionTable table)
        {
            // Check for runtime license.
            LicenseManager.Validate(typeof(BinaryPeakDefinitionTableHasChangedEventArgument));

            // The license check runs first, so an unlicensed call throws before any table is
            // stored.
            this.table = table;
        }
        #endregion // Methods

        #region Properties
        /// <summary>
        /// Returns whatever the constructor received, which may be null.
        /// </summary>
        public BinaryPeakDefinitionTable BinaryPeakDefinitionTable
        {
            get { return this.table; }
        }
        #endregion // Properties
    }
}
