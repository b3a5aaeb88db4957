namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// A report export profile: what the report of a result shows and what is exported.
    /// </summary>
    [Serializable]
    public class ReportExportProfile : ElectronicRecord
    {
        /// <summary>
        /// Logical key for the type of the report export profile.
        /// </summary>
        public const string TypeKey = "ReportExportProfileType";

        private ReportExportProfileType reportExportProfileType;
        private ReportExportProfileContent reportExportProfileContent;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportExportProfile"/> class.
        /// </summary>
        public ReportExportProfile()
        {
        }

        /// <summary>
        /// Gets or sets the type of the report.
        /// </summary>
        public ReportExportProfileType ReportExportProfileType
        {
            get { return this.reportExportProfileType; }

            set
            {
                if (this.reportExportProfileType != value)
                {
                    this.reportExportProfileType = value;
                    this.OnPropertyChanged("ReportExportProfileType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the content of the report and export.
        /// </summary>
        public ReportExportProfileContent ReportExportProfileContent
        {
            get { return this.reportExportProfileContent; }

            set
            {
                if (this.reportExportProfileContent != value)
                {
                    this.reportExportProfileContent = value;
                    this.OnPropertyChanged("ReportExportProfileContent");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ReportExportProfile"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ReportExportProfile DeepClone()
        {
            return (ReportExportProfile)this.Clone();
        }

        protected override void ComplexValidation(ValidationResults results)
        {
            base.ComplexValidation(results);
            if (this.ReportExportProfileContent != null)
            {
                results.AddAllResults(this.ReportExportProfileContent.Validate());
            }
        }

        /// <summary>
        /// Gets the descriptor, with the type of the report export profile.
        /// </summary>
        /// <returns>The descriptor.</returns>
        public override EntityDescriptor GetDescriptor()
        {
            EntityDescriptor entityDescriptor = base.GetDescriptor();

            DescriptorEntry entry = new DescriptorEntry();
            entry.DescriptorKey = TypeKey;
            entry.DescriptorValue = this.ReportExportProfileType.ToString();
            entityDescriptor.LogicalKeys.Add(entry);

            return entityDescriptor;
        }
    }
}
