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
                    base.OnPropertyChanged(R.Str_4a1b4e03de);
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
                    OnPropertyChanged(R.Str_596f72cae7);        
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
                    OnPropertyChanged(R.Str_5ad6f6100d);                    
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
                    OnPropertyChanged(R.Str_ba5167dad3);      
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
                    OnPropertyChanged(R.Str_a93536da75);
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
                OnPropertyChanged(R.Str_357bef457b);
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
                OnPropertyChanged(R.Str_a5ee876f6f);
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
                OnPropertyChanged(R.Str_69e1722935);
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
                OnPropertyChanged(R.Str_873a9ad1d2);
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
                OnPropertyChanged(R.Str_1fc1ae40b4);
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
                OnPropertyChanged(R.Str_981cb0fc6a);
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
                OnPropertyChanged(R.Str_0e163e76a1);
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
                OnPropertyChanged(R.Str_5e2ae3bfaf);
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
                OnPropertyChanged(R.Str_cfce96e2cc);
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
                OnPropertyChanged(R.Str_b7fc7b117b);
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
                OnPropertyChanged(R.Str_e49febf375);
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
                OnPropertyChanged(R.Str_fea6aedcfe);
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
                string message = StringFormatter.Format(format,R.Str_e864f79d01);
                results.AddResult(new ValidationResult(message, this, R.Str_ab3ca181c6, string.Empty, null));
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
                string message = StringFormatter.Format(format,R.Str_a0be8e85e7);
                results.AddResult(new ValidationResult(message, this, R.Str_2167bd4d85, string.Empty, null));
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
                string message = StringFormatter.Format(format,R.Str_f448d80ad5);
                results.AddResult(new ValidationResult(message, this, R.Str_c583456af4, string.Empty, null));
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
            key.DescriptorKey = R.Str_e4e94df780;
            key.DescriptorValue = Name;
            descriptor.LogicalKeys.Add(key);
            return descriptor;
        }
    }
}
