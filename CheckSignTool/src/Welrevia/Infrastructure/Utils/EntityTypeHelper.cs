namespace Welrevia.Infrastructure.Utils
{
    using System;
    using System.Collections.Generic;
    using Welrevia.Infrastructure.Interfaces.CommonServices;

    /// <summary>
    /// Provides methods that generates the entity file extensions.
    /// </summary>
    /// <example>
    /// The following sample helps to get the file extensions.
    /// <code>
    ///     var result = this.GetFileExtensions();
    /// </code>
    /// The result is the entity type file extensions.
    /// </example>
    public class EntityTypeHelper : IEntityHelper
    {
        /// <summary>
        /// Initializes a new instance of the EntityTypeHelper class.
        /// </summary>
        public EntityTypeHelper()
        {
            // The map must exist before InitializeList runs, because that method reads its Count
            // and adds to it.
            _listOfEntityTypeToFileExtension = new Dictionary<EntityType, string>();
            this.InitializeList();
        }

        /// <summary>
        /// Initializes the entity type to file extensions.
        /// </summary>
        private void InitializeList()
        {
            // The constructor has just created an empty map, so this guard only matters if the
            // method runs again. Without it the Add calls below would throw ArgumentException on
            // keys already present.
            if (_listOfEntityTypeToFileExtension.Count > 0)
            {
                return;
            }

            var type = EntityType.AnalysisProfile;
            var fileExtension = string.Empty;

            // Analysis Configuration
            type = EntityType.AnalysisProfile;
            // Every extension is stored with its leading dot and in lower case, the same form
            // Path.GetExtension returns, for example ".aconf".
            fileExtension = ".aconf";
            // Dictionary.Add throws ArgumentException on a duplicate key, so each EntityType may
            // appear only once in this list. A repeated entry makes the constructor throw.
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Binary Peak Definition Table
            type = EntityType.BinaryPeakDefinitionTable;
            fileExtension = ".bpdt";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Catridge Calibration Profile
            type = EntityType.CatridgeCalibrationData;
            fileExtension = ".cpr";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Catridge Type
            type = EntityType.CatridgeType;
            fileExtension = ".ct";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Instrument Statistics
            type = EntityType.InstrumentStatistics;
            fileExtension = ".stat";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Method
            type = EntityType.Method;
            fileExtension = ".method";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Process Profile
            type = EntityType.ProcessProfile;
            fileExtension = ".pconf";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Recently Used Profile
            type = EntityType.RecentlyUsedProfiles;
            fileExtension = ".rup";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Reference Marker Table
            type = EntityType.ReferenceMarkerTable;
            fileExtension = ".rmt";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Report Export Profile
            type = EntityType.ReportExportProfile;
            fileExtension = ".rpt";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Size Marker
            type = EntityType.SizeMarker;
            fileExtension = ".sm";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Alignment Marker
            type = EntityType.AlignmentMarker;
            fileExtension = ".am";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // System Constants
            type = EntityType.SystemConstants;
            fileExtension = ".syscst";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // User Accounts
            type = EntityType.UserAccounts;
            fileExtension = ".user";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // User Role
            type = EntityType.UserRole;
            fileExtension = ".role";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Dna Result
            type = EntityType.DnaResult;
            fileExtension = ".dnares";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Rna Result
            type = EntityType.RnaResult;
            fileExtension = ".rnares";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // DNA Sample
            type = EntityType.DnaSample;
            fileExtension = ".dnasample";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Rna Sample
            type = EntityType.RnaSample;
            fileExtension = ".rnasample";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // DNA Qc Sample
            type = EntityType.QcSample;
            fileExtension = ".qcsample";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Qc Result
            type = EntityType.QcResult;
            fileExtension = ".qcres";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Calibration Sample
            type = EntityType.CalibrationSample;
            fileExtension = ".cmfsample";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Calibration Result
            type = EntityType.CalibrationResult;
            fileExtension = ".cmfres";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // System Settings
            type = EntityType.SystemSettings;
            fileExtension = ".syst";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Settings Device Controller
            type = EntityType.SettingsDeviceController;
            fileExtension = ".devs";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // System Variables
            type = EntityType.SystemVariables;
            fileExtension = ".syscfg";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // System Test
            type = EntityType.SystemTest;
            fileExtension = ".test";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Calibration Process Profile
            type = EntityType.CalibrationProcessProfile;
            fileExtension = ".calibconf";
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);

            // Interpolation Profile
            type = EntityType.InterpolationProfile;
            fileExtension = ".interpol";
            // Only the types added above have an entry. GetEntityTypeFileExtension throws
            // KeyNotFoundException for any other EntityType value, including one added to the enum
            // later without a line here.
            this._listOfEntityTypeToFileExtension.Add(type, fileExtension);
        }

        /// <summary>
        /// Dictionary list of entity types to file extensions.
        /// </summary>
        private Dictionary<EntityType, string> _listOfEntityTypeToFileExtension;

        /// <summary>
        /// Gets the entity type file extension.
        /// </summary>
        /// <param name="entityType">The entity type.</param>
        /// <returns>The file extension for entity type.</returns>
        public string GetEntityTypeFileExtension(EntityType entityType) =>
            this._listOfEntityTypeToFileExtension[entityType];

        /// <summary>
        /// Gets the file extensions.
        /// </summary>
        /// <returns>The collection of file extensions.</returns>
        public List<string> GetFileExtensions()
        {
            // The list is a new copy, so callers can change it without altering the map. Its order
            // follows the dictionary's enumeration, which Dictionary does not promise to match
            // insertion order. With the 28 entries above it holds 28 extensions, and no two of
            // them are equal.
            List<string> fileExtensions = new List<string>(_listOfEntityTypeToFileExtension.Values);
            return fileExtensions;
        }
    }
}
