/*
 * Holds the settings for a normal report export: two section flags, the report, export and gel
 * overview configurations, the number of electropherograms per page, and the order of the peak
 * table columns. Each property setter raises a change notification only when the new value differs
 * from the stored one, so assigning the same value again is silent. Validation runs on two paths:
 * the method marked SelfValidation reports repeated columns in the sequence, and the overridden
 * ComplexValidation adds the report configuration's own results after those of the base class.
 */
using System.Collections.Generic;
using System.Linq;
using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Resources;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Internationalization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System;

namespace Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData
{
    #region NormalReportExport

    /// <summary>
    /// HasSelfValidation lets the Enterprise Library validation block find and call the method
    /// marked SelfValidation below.
    /// </summary>
    [Serializable]
    [HasSelfValidation]
    public class NormalReportExport : ReportExportProfileContent
    {
        #region fields

        bool showOverviewSection;
        bool showSampleSection;

        /// <summary>
        /// The constructor creates all three configuration objects, so they start non-null, but
        /// their setters accept any value, including null.
        /// </summary>
        ReportConfiguration reportConfiguration;
        ExportConfiguration exportConfiguration;
        ReportLayoutGelOverviewConfiguration reportLayoutGelOverViewConfiguration;

        /// <summary>
        /// Starts at 4 in the constructor; the setter stores any int it is given.
        /// </summary>
        int electroperogramsPerPage;

        /// <summary>
        /// Has only a getter, so callers change the column order by editing this list in place
        /// rather than replacing it.
        /// </summary>
        WelreviaObservableList<PeakTableColumn> peakTableColumnSequence;

        #endregion

        #region construction / destruction

        /// <summary>
        /// The list is wrapped around a fresh empty List, so a new export starts with no peak table
        /// columns.
        /// </summary>
        public NormalReportExport()
        {
            reportConfiguration = new ReportConfiguration();
            exportConfiguration = new ExportConfiguration();
            reportLayoutGelOverViewConfiguration = new ReportLayoutGelOverviewConfiguration();
            electroperogramsPerPage = 4;

            peakTableColumnSequence = new WelreviaObservableList<PeakTableColumn>(new List<PeakTableColumn>());
        }

        #endregion

        #region properties

        /// <summary>
        /// Indicates whether to show the overview section in lists or not.
        /// </summary>
        public bool ShowOverviewSection
        {
            get
            { return showOverviewSection; }
            set
            {
                // Comparing first keeps listeners from hearing about a property change that
                // changed nothing.
                if (showOverviewSection != value)
                {
                    showOverviewSection = value;
                    OnPropertyChanged( "ShowOverviewSection" );
                }
            }
        }

        
        /// <summary>
        /// Indicates whether to show the parameter sets included in the analysis instructions in lists or not.
        /// </summary>
        public bool ShowSampleSection
        {
            get
            { return showSampleSection; }
            set
            {
                if (showSampleSection != value)
                {
                    showSampleSection = value;
                    OnPropertyChanged( "ShowSampleSection" );
                }
            }
        }


        /// <summary>
        /// Contains all settings in context of creating a report.
        /// </summary>
        public ReportConfiguration ReportConfiguration
        {
            get { return reportConfiguration; }
            set
            {
                if (reportConfiguration != value)
                {
                    reportConfiguration = value;
                    OnPropertyChanged( "ReportConfiguration" );
                }
            }
        }


        /// <summary>
        /// Contains all settings in context of exporting a report.
        /// </summary>
        public ExportConfiguration ExportConfiguration
        {
            get { return exportConfiguration; }
            set
            {
                if (exportConfiguration != value)
                {
                    exportConfiguration = value;
                    OnPropertyChanged( "ExportConfiguration" );
                }
            }
        }


        public ReportLayoutGelOverviewConfiguration ReportLayoutGelOverviewConfiguration
        {
            get { return reportLayoutGelOverViewConfiguration; }
            set
            {
                if (reportLayoutGelOverViewConfiguration != value)
                {
                    reportLayoutGelOverViewConfiguration = value;
                    OnPropertyChanged("ReportLayoutGelOverviewConfiguration");
                }
            }
        }


        /// <summary>
        /// Contains the amount of electropherograms to print on one page in eletropherogram section.
        /// </summary>
        public int ElectropherogramsPerPage
        {
            get { return electroperogramsPerPage; }
            set
            {
                if (electroperogramsPerPage != value)
                {
                    electroperogramsPerPage = value;
                    OnPropertyChanged( "ElectropherogramsPerPage" );
                }
            }
        }

        /// <summary>
        /// Contains the sequence of the pek table columns.
        /// </summary>
        public WelreviaObservableList<PeakTableColumn> PeakTableColumnSequence
        {
            get { return peakTableColumnSequence; }
        }

        #endregion

        #region methods

        #region public methods

        [SelfValidation]
        public void ValidateColumnsAreUniqueInSequence( ValidationResults results )
        {
            // Holds every column already seen, so each later occurrence of the same column counts
            // as a repeat.
            HashSet<PeakTableColumn> columns = new HashSet<PeakTableColumn>();
            string message;

            foreach (PeakTableColumn column in PeakTableColumnSequence)
            {
                // Whether two columns count as the same follows the HashSet's use of
                // PeakTableColumn's equality. For example, the sequence A, B, A, A gives two
                // results, both naming A, because the first A is only recorded.
                if (columns.Contains( column ))
                {
                    message = StringFormatter.Format( Messages.ReportPeakTableLayoutConfiguration_ColumnsUniqueInSequence, new object[] { column } );
                    // The result points at PeakTableColumnSequence as its key, so a caller can tie
                    // the error to that property.
                    results.AddResult( new ValidationResult( message, this, "PeakTableColumnSequence", string.Empty, null ) );
                }
                else
                    columns.Add( column );
            }
        }

        #endregion

        #region protected methods

        protected override void ComplexValidation(ValidationResults results)
        {
            // The base checks run first, so their results come before those of the report
            // configuration.
            base.ComplexValidation(results);

            // ReportConfiguration can be set to null, so its nested validation is skipped in that
            // case rather than dereferencing a missing object.
            if (null != this.ReportConfiguration)
                results.AddAllResults(this.ReportConfiguration.Validate());
        }

        #endregion

        #endregion
    }

    #endregion
}
