namespace Welrevia.Infrastructure.Utils
{
    using System.Collections.Generic;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using System.ComponentModel;


    /// <summary>
    /// Helper class handling the conversion of EntityType values into 
    /// other values.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public class EntityTypeHelper : IEntityHelper
    {
        #region Public Interaction

        /// <summary>
        /// Constructor. Initializes a new instance of the EntityTypeHelper class.
        /// </summary>
        public EntityTypeHelper()
        {
            LicenseManager.Validate(typeof(EntityTypeHelper));
            ProtectionRuntime.Initialize();

            entityTypeExtensions = new Dictionary<EntityType, string>();
            InitializeList();
        }

        /// <summary>
        /// Returns the file extension for a specific EntityType value
        /// </summary>
        /// <param name="entityType">The entity type.</param>
        /// <returns>The file extension of EntityType specific files.</returns>
        public string GetEntityTypeFileExtension(EntityType entityType)
        {
            return entityTypeExtensions[entityType];
        }

        /// <summary>
        /// Returns a list of all supported file extensions.
        /// </summary>
        /// <returns>A list containing all supported file extensions.</returns>
        public List<string> GetFileExtensions()
        {
            return new List<string>(entityTypeExtensions.Values);
        }

        #endregion // Public Interaction

        #region Eigene Methoden

        private void InitializeList()
        {
            if (ProtectedStrings.IsUnavailable(0)) return;

            // The variables are necessary 
            // because the log message checker
            // does not understand "A.B.C"

            EntityType entityTypeKey = EntityType.AnalysisProfile;
            string extensionValue = ProtectedStrings.Get(0); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.BinaryPeakDefinitionTable;
            extensionValue = ProtectedStrings.Get(10); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.CatridgeCalibrationData;
            extensionValue = ProtectedStrings.Get(20); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.CatridgeType;
            extensionValue = ProtectedStrings.Get(30); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.InstrumentStatistics;
            extensionValue = ProtectedStrings.Get(40); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.Method;
            extensionValue = ProtectedStrings.Get(50); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.ProcessProfile;
            extensionValue = ProtectedStrings.Get(60); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.RecentlyUsedProfiles;
            extensionValue = ProtectedStrings.Get(70); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.ReferenceMarkerTable;
            extensionValue = ProtectedStrings.Get(80); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.ReportExportProfile;
            extensionValue = ProtectedStrings.Get(90); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.SizeMarker;
            extensionValue = ProtectedStrings.Get(100); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.AlignmentMarker;
            extensionValue = ProtectedStrings.Get(110); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.SystemConstants;
            extensionValue = ProtectedStrings.Get(120); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.UserAccounts;
            extensionValue = ProtectedStrings.Get(130); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.UserRole;
            extensionValue = ProtectedStrings.Get(140); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.DnaResult;
            extensionValue = ProtectedStrings.Get(150); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.RnaResult;
            extensionValue = ProtectedStrings.Get(160); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.DnaSample;
            extensionValue = ProtectedStrings.Get(170); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.RnaSample;
            extensionValue = ProtectedStrings.Get(180); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.QcSample;
            extensionValue = ProtectedStrings.Get(190); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.QcResult;
            extensionValue = ProtectedStrings.Get(200); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.CalibrationSample;
            extensionValue = ProtectedStrings.Get(210); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.CalibrationResult;
            extensionValue = ProtectedStrings.Get(220); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.SystemSettings;
            extensionValue = ProtectedStrings.Get(230); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.SettingsDeviceController;
            extensionValue = ProtectedStrings.Get(240); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.SystemVariables;
            extensionValue = ProtectedStrings.Get(250); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.SystemTest;
            extensionValue = ProtectedStrings.Get(260); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.CalibrationProcessProfile;
            extensionValue = ProtectedStrings.Get(270); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);

            entityTypeKey = EntityType.InterpolationProfile;
            extensionValue = ProtectedStrings.Get(280); // Don't change, used for serialization!
            entityTypeExtensions.Add(entityTypeKey, extensionValue);
        }

        #endregion // Eigene Methoden

        #region Private Members

        /// <summary>
        /// Dictionary which maps EntityType to the corresponding file extension 
        /// string value.
        /// </summary>
        private Dictionary<EntityType, string> entityTypeExtensions;

        #endregion // Private Members
    }
}
