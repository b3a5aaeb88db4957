using System;
using System.Collections.Generic;
using System.ComponentModel;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.InterfaceObjects;
using Welrevia.ObjectModel.Models.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Welrevia.Utility.Internationalization;
using Messages = Welrevia.ObjectModel.Resources.Messages;

namespace Welrevia.ObjectModel.Models.UserData
{
    /// <summary>
    /// Represents a the most recently used profiles and the mode.
    /// </summary>
    [Serializable]
    [LicenseProviderAttribute(typeof(SharedLicenseProvider))]
    [HasSelfValidation]
    public class RecentlyUsedProfilesAndMode : ModelBase, IPersistable
    {
        private const string NameKey = "Name";
        /// <summary>
        /// Initializes a new instance of the <see cref="RecentlyUsedProfilesAndMode"/> class.
        /// </summary>
        public RecentlyUsedProfilesAndMode()
        {
            LicenseManager.Validate(typeof(RecentlyUsedProfilesAndMode));

            namesRecentlyUsedProcessProfiles = new System.Collections.Generic.List<string>();
            namesRecentlyUsedAnalysisProfiles = new System.Collections.Generic.List<string>();
            namesRecentlyUsedReportExportProfiles = new System.Collections.Generic.List<string>();
            namesRecentlyUsedBinaryPeakTableProfiles = new System.Collections.Generic.List<string>();
            namesRecentlyUsedExperiments = new System.Collections.Generic.List<string>();
            namesRecentlyUsedPlates = new System.Collections.Generic.List<string>();
        }

        private string name;
        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        /// <value>The Name.</value>
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                if (value != name)
                {
                    name = value;
                    base.OnPropertyChanged(R.Name);
                }
            }
        }


        private List<string> namesRecentlyUsedProcessProfiles;
        /// <summary>
        /// Gets the names recently used process profiles.
        /// </summary>
        /// <value>The names recently used process profiles.</value>
        public List<string> NamesRecentlyUsedProcessProfiles
        {
            get { return namesRecentlyUsedProcessProfiles; }
        }

        private List<string> namesRecentlyUsedAnalysisProfiles;
        /// <summary>
        /// Gets the names recently used analysis profiles.
        /// </summary>
        /// <value>The names recently used analysis profiles.</value>
        public List<string> NamesRecentlyUsedAnalysisProfiles
        {
            get { return namesRecentlyUsedAnalysisProfiles; }
        }

        private List<string> namesRecentlyUsedReportExportProfiles;
        /// <summary>
        /// Gets the names recently used report export profiles.
        /// </summary>
        /// <value>The names recently used report export profiles.</value>
        public List<string> NamesRecentlyUsedReportExportProfiles
        {
            get { return namesRecentlyUsedReportExportProfiles; }
        }

        private List<string> namesRecentlyUsedBinaryPeakTableProfiles;
        /// <summary>
        /// Gets the names recently used binary peak table profiles.
        /// </summary>
        /// <value>The names recently used binary peak table profiles.</value>
        public List<string> NamesRecentlyUsedBinaryPeakTableProfiles
        {
            get { return namesRecentlyUsedBinaryPeakTableProfiles; }
        }

        private List<string> namesRecentlyUsedExperiments;
        /// <summary>
        /// Gets the names recently used experiments.
        /// </summary>
        /// <value>The names recently used experiments.</value>
        public List<string> NamesRecentlyUsedExperiments
        {
            get { return namesRecentlyUsedExperiments; }
        }

        private List<string> namesRecentlyUsedPlates;
        /// <summary>
        /// Gets the names recently used plates.
        /// </summary>
        /// <value>The names recently used plates.</value>
        public List<string> NamesRecentlyUsedPlates
        {
            get { return namesRecentlyUsedPlates; }
        }

        private RunMode lastUsedMode;
        /// <summary>
        /// Gets or sets the last used mode.
        /// </summary>
        /// <value>The last used mode.</value>
        public RunMode LastUsedMode
        {
            get
            {
                return lastUsedMode;
            }

            set
            {
                if (lastUsedMode != value)
                {
                    lastUsedMode = value;
                    OnPropertyChanged(R.LastUsedMode);        
                }
            }
        }

        private string lastAlignmentMarker;
        /// <summary>
        /// Gets or sets the last alignment marker.
        /// </summary>
        /// <value>The last alignment marker.</value>
        public string LastAlignmentMarker
        {
            get
            {
                return lastAlignmentMarker;
            }

            set
            {
                if (lastAlignmentMarker != value)
                {
                    lastAlignmentMarker = value;
                    OnPropertyChanged(R.LastAlignmentMarker);                    
                }
            }
        }

        private ProfileLotInformation lastAlignmentMarkerLot;
        /// <summary>
        /// Gets or sets the last used alignment marker lot.
        /// </summary>
        /// <value>The last used alignment marker lot.</value>
        public ProfileLotInformation LastAlignmentMarkerLot
        {
            get
            {
                return lastAlignmentMarkerLot;
            }

            set
            {
                if (lastAlignmentMarkerLot != value)
                {
                    lastAlignmentMarkerLot = value;
                    OnPropertyChanged(R.LastAlignmentMarkerLot);      
                }
            }
        }

        private ProfileLotInformation lastSizeMarkerLot;
        /// <summary>
        /// Gets or sets the last size marker lot.
        /// </summary>
        /// <value>The last size marker lot.</value>
        public ProfileLotInformation LastSizeMarkerLot
        {
            get
            {
                return lastSizeMarkerLot;
            }

            set
            {
                if (lastSizeMarkerLot != value)
                {
                    lastSizeMarkerLot = value;
                    OnPropertyChanged(R.LastSizeMarkerLot);
                }
            }
        }

        private string lastWashBuffer;
        public string LastWashBuffer
        {
            get
            {
                return lastWashBuffer;
            }

            set
            {
                if (lastWashBuffer == value)
                {
                    return;
                }

                lastWashBuffer = value;
                OnPropertyChanged(R.LastWashBuffer);
            }
        }

        private string lastDilutionBuffer;
        public string LastDilutionBuffer
        {
            get
            {
                return lastDilutionBuffer;
            }

            set
            {
                if (lastDilutionBuffer == value)
                {
                    return;
                }

                lastDilutionBuffer = value;
                OnPropertyChanged(R.LastDilutionBuffer);
            }
        }

        private string lastSeperationBuffer;
        /// <summary>
        /// Gets or sets the last seperation buffer.
        /// </summary>
        /// <value>The last seperation buffer.</value>
        public string LastSeperationBuffer
        {
            get
            {
                return lastSeperationBuffer;
            }

            set
            {
                if (lastSeperationBuffer == value)
                {
                    return;
                }

                lastSeperationBuffer = value;
                OnPropertyChanged(R.LastSeperationBuffer);
            }
        }

        private string lastMaterialNumber;
        /// <summary>
        /// Gets or sets the last used material number.
        /// </summary>
        /// <value>The last material number.</value>
        public string LastMaterialNumber
        {
            get
            {
                return lastMaterialNumber;
            }

            set
            {
                if (lastMaterialNumber == value)
                {
                    return;
                }

                lastMaterialNumber = value;
                OnPropertyChanged(R.LastMaterialNumber);
            }
        }

        private string lastMeasurementNumber;
        /// <summary>
        /// Gets or sets the last used measurement number.
        /// </summary>
        /// <value>The last measurement number.</value>
        public string LastMeasurementNumber
        {
            get
            {
                return lastMeasurementNumber;
            }

            set
            {
                if (lastMeasurementNumber == value)
                {
                    return;
                }

                lastMeasurementNumber = value;
                OnPropertyChanged(R.LastMeasurementNumber);
            }
        }

        private string lastTemperature;

        /// <summary>
        /// Gets or sets the last used temperature.
        /// </summary>
        /// <value>The last temperature.</value>
        public string LastTemperature
        {
            get
            {
                return lastTemperature;
            }

            set
            {
                if (lastTemperature == value)
                {
                    return;
                }

                lastTemperature = value;
                OnPropertyChanged(R.LastTemperature);
            }
        }

        private string labHumidity;
        /// <summary>
        /// Gets or sets the last Lab Humidity.
        /// </summary>
        /// <value>The last lab humidity.</value>
        public string LabHumidity
        {
            get
            {
                return labHumidity;
            }
            set
            {
                if (labHumidity == value)
                {
                    return;
                }

                labHumidity = value;
                OnPropertyChanged(R.LabHumidity);
            }
        }

        private SettingsType lastUsedSettingsType;
        /// <summary>
        /// Gets or sets the last used settings type (normal or detailed).
        /// </summary>
        /// <value>The last used settings type.</value>
        public SettingsType LastUsedSettingsType
        {
            get
            {
                return lastUsedSettingsType;
            }

            set
            {
                if (lastUsedSettingsType == value)
                {
                    return;
                }

                lastUsedSettingsType = value;
                OnPropertyChanged(R.LastUsedSettingsType);
            }
        }

        private ExperimentExplorerSessionInformation lastDnaExperimentExplorerSessionInformation;
        /// <summary>
        /// Gets or sets the DNA experiment explorer session information.
        /// </summary>
        /// <value>The experiment explorer session info.</value>
        public ExperimentExplorerSessionInformation LastDnaExperimentExplorerSessionInformation
        {
            get
            {
                return lastDnaExperimentExplorerSessionInformation;
            }

            set
            {
                if (lastDnaExperimentExplorerSessionInformation == value)
                {
                    return;
                }

                lastDnaExperimentExplorerSessionInformation = value;
                OnPropertyChanged(R.LastDnaExperimentExplorerSessionInformation);
            }
        }

        private ExperimentExplorerSessionInformation lastRnaExperimentExplorerSessionInformation;
        /// <summary>
        /// Gets or sets the RNA experiment explorer session information.
        /// </summary>
        /// <value>The experiment explorer session info.</value>
        public ExperimentExplorerSessionInformation LastRnaExperimentExplorerSessionInformation
        {
            get
            {
                return lastRnaExperimentExplorerSessionInformation;
            }

            set
            {
                if (lastRnaExperimentExplorerSessionInformation == value)
                {
                    return;
                }

                lastRnaExperimentExplorerSessionInformation = value;
                OnPropertyChanged(R.LastRnaExperimentExplorerSessionInformation);
            }
        }

        private bool exportCsv;
        /// <summary>
        /// Export to csv file.
        /// </summary>
        public bool ExportCsv
        {
            get
            {
                return exportCsv;
            }

            set
            {
                if (exportCsv == value)
                {
                    return;
                }

                exportCsv = value;
                OnPropertyChanged(R.ExportCsv);
            }
        }

        private bool exportXml;
        /// <summary>
        /// Export to xml file.
        /// </summary>
        public bool ExportXml
        {
            get
            {
                return exportXml;
            }

            set
            {
                if (exportXml == value)
                {
                    return;
                }

                exportXml = value;
                OnPropertyChanged(R.ExportXml);
            }
        }

        /// <summary>
        /// Allows the clone to be copied.
        /// </summary>
        /// <returns>The clone.</returns>
        public RecentlyUsedProfilesAndMode DeepClone()
        {
            return (RecentlyUsedProfilesAndMode) Clone();
        }


        /// <summary>
        /// Self Validation for count checks
        /// </summary>
        /// <param name="results"></param>
        [SelfValidation]
        public void ValidateNumberOfNamesRecentlyUsedAnalysisProfiles(ValidationResults results)
        {          
            if (namesRecentlyUsedAnalysisProfiles.Count > 20)
            {
                string format = Messages.RecentlyUsedProfiles_NamesRecentlyUsedProfiles;
                string message = StringFormatter.Format(format,R.NamesRecentlyUsedAnalysisProfiles);
                results.AddResult(new ValidationResult(message, this, R.NamesRecentlyUsedAnalysisProfilesKey, string.Empty, null));
            }
        }

        /// <summary>
        /// Self Validation for count checks
        /// </summary>
        /// <param name="results"></param>
        [SelfValidation]
        public void ValidateNumberOfNamesRecentlyUsedReportExportProfiles(ValidationResults results)
        {        
            if (namesRecentlyUsedReportExportProfiles.Count > 20)
            {
                string format = Messages.RecentlyUsedProfiles_NamesRecentlyUsedProfiles;
                string message = StringFormatter.Format(format,R.NamesRecentlyUsedReportExportProfiles);
                results.AddResult(new ValidationResult(message, this, R.NamesRecentlyUsedReportExportProfilesKey, string.Empty, null));
            }
        }

        /// <summary>
        /// Self Validation for count checks
        /// </summary>
        /// <param name="results"></param>
        [SelfValidation]
        public void ValidateNumberOfNamesRecentlyUsedProcessProfiles(ValidationResults results)
        {   
            if (namesRecentlyUsedProcessProfiles.Count > 20)
            {
                string format = Messages.RecentlyUsedProfiles_NamesRecentlyUsedProfiles;
                string message = StringFormatter.Format(format,R.NamesRecentlyUsedProcessProfiles);
                results.AddResult(new ValidationResult(message, this, R.NamesRecentlyUsedProcessProfilesKey, string.Empty, null));
            }
        }


        /// <summary>
        /// Gets the descriptor.
        /// </summary>
        /// <returns>EntityDescriptor </returns>
        public virtual EntityDescriptor GetDescriptor()
        {
            EntityDescriptor descriptor = new EntityDescriptor();
            DescriptorEntry key = new DescriptorEntry();
            key.DescriptorKey = R.NameKey;
            key.DescriptorValue = Name;
            descriptor.LogicalKeys.Add(key);
            return descriptor;
        }
    }
}
