namespace Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Environment;
    using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
    using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;
    using Welrevia.ObjectModel.Models.ProfileData.RunProfileData;
    using Welrevia.Utility.Collections;

    /// <summary>
    /// A process profile: the run, analysis, binary peak calling and report of a process, for one cartridge type.
    /// </summary>
    [Serializable]
    public class ProcessProfile : ElectronicRecord
    {
        private ProcessProfileType processProfileType;
        private CartridgeType requiredCartridgeType;
        private readonly WelreviaObservableList<RunProfile> runProfiles;
        private readonly WelreviaObservableList<AnalysisInstructions> analysisInstructions;
        private BinaryPeakDefinitionTable binaryPeakDefinitionTable;
        private ReportExportProfile reportExportProfile;
        private bool applyAnalysisProfile;
        private bool applyBinaryPeakCalling;
        private bool applyReportProfile;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessProfile"/> class.
        /// </summary>
        public ProcessProfile()
        {
            this.runProfiles = new WelreviaObservableList<RunProfile>(new List<RunProfile>());
            this.analysisInstructions = new WelreviaObservableList<AnalysisInstructions>(new List<AnalysisInstructions>());
        }

        /// <summary>
        /// Gets or sets the type of the process.
        /// </summary>
        public ProcessProfileType ProcessProfileType
        {
            get { return this.processProfileType; }

            set
            {
                if (this.processProfileType != value)
                {
                    this.processProfileType = value;
                    this.OnPropertyChanged("ProcessProfileType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the cartridge type that the process requires.
        /// </summary>
        public CartridgeType RequiredCartridgeType
        {
            get { return this.requiredCartridgeType; }

            set
            {
                if (this.requiredCartridgeType != value)
                {
                    this.requiredCartridgeType = value;
                    this.OnPropertyChanged("RequiredCartridgeType");
                }
            }
        }

        /// <summary>
        /// Gets the run profiles.
        /// </summary>
        public WelreviaObservableList<RunProfile> RunProfiles
        {
            get { return this.runProfiles; }
        }

        /// <summary>
        /// Gets the analysis instructions.
        /// </summary>
        public WelreviaObservableList<AnalysisInstructions> AnalysisInstructions
        {
            get { return this.analysisInstructions; }
        }

        /// <summary>
        /// Gets or sets the binary peak definition table.
        /// </summary>
        public BinaryPeakDefinitionTable BinaryPeakDefinitionTable
        {
            get { return this.binaryPeakDefinitionTable; }

            set
            {
                if (this.binaryPeakDefinitionTable != value)
                {
                    this.binaryPeakDefinitionTable = value;
                    this.OnPropertyChanged("BinaryPeakDefinitionTable");
                }
            }
        }

        /// <summary>
        /// Gets or sets the report export profile.
        /// </summary>
        public ReportExportProfile ReportExportProfile
        {
            get { return this.reportExportProfile; }

            set
            {
                if (this.reportExportProfile != value)
                {
                    this.reportExportProfile = value;
                    this.OnPropertyChanged("ReportExportProfile");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the process analyzes the samples.
        /// </summary>
        public bool ApplyAnalysisProfile
        {
            get { return this.applyAnalysisProfile; }

            set
            {
                if (this.applyAnalysisProfile != value)
                {
                    this.applyAnalysisProfile = value;
                    this.OnPropertyChanged("ApplyAnalysisProfile");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the process calls binary peaks.
        /// </summary>
        public bool ApplyBinaryPeakCalling
        {
            get { return this.applyBinaryPeakCalling; }

            set
            {
                if (this.applyBinaryPeakCalling != value)
                {
                    this.applyBinaryPeakCalling = value;
                    this.OnPropertyChanged("ApplyBinaryPeakCalling");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the process reports and exports.
        /// </summary>
        public bool ApplyReportProfile
        {
            get { return this.applyReportProfile; }

            set
            {
                if (this.applyReportProfile != value)
                {
                    this.applyReportProfile = value;
                    this.OnPropertyChanged("ApplyReportProfile");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ProcessProfile"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ProcessProfile DeepClone()
        {
            return (ProcessProfile)this.Clone();
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            foreach (RunProfile runProfile in this.RunProfiles)
            {
                results.AddAllResults(runProfile.Validate());
            }

            foreach (AnalysisInstructions instructions in this.AnalysisInstructions)
            {
                results.AddAllResults(instructions.Validate());
            }

            if (this.BinaryPeakDefinitionTable != null)
            {
                results.AddAllResults(this.BinaryPeakDefinitionTable.Validate());
            }

            if (this.ReportExportProfile != null)
            {
                results.AddAllResults(this.ReportExportProfile.Validate());
            }
        }
    }
}
