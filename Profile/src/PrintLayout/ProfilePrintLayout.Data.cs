namespace Welrevia.Profile.PrintLayout
{
    using System.Collections.Generic;
    using System.Globalization;

    using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;

    /// <summary>
    /// The names of the files that the print layout writes, and the data of its sample information fields.
    /// </summary>
    public partial class ProfilePrintLayout
    {
        /// <summary>
        /// Separator between the profile name and the time stamp in the file name.
        /// </summary>
        public const string FileNameSeparator = "_";

        /// <summary>
        /// Extension of the written file.
        /// </summary>
        public const string PdfFileExtension = ".pdf";

        /// <summary>
        /// Creates a List of report configuration sample information results from the ReportExportConfig object specified,
        /// in the order of the rows of the sample information fields table.
        /// </summary>
        /// <param name="reportExportConfig">ReportExportConfig object used to create the list.</param>
        /// <returns>The List of report configuration sample information results.</returns>
        private List<string> GetReportProfileSampleInformationFieldsTableData(ReportExportConfig reportExportConfig)
        {
            if (reportExportConfig == null)
            {
                return null;
            }

            var list = new List<string>();

            const int HeaderItemsCount = 12;
            ReportLayoutConfigurationSampleHeader header = reportExportConfig.ReportLayoutConfigurationSampleHeader;
            if (header != null)
            {
                list.Add(header.ShowExperimentPlateComment.ToString(CultureInfo.CurrentCulture));
                list.Add(header.ShowMethodName.ToString(CultureInfo.CurrentCulture));
                list.Add(header.ShowMethodSampleInjectionTime.ToString(CultureInfo.CurrentCulture));
                list.Add(header.ShowMethodSampleInjectionVoltage.ToString(CultureInfo.CurrentCulture));
                list.Add(header.ShowMethodSeparationTime.ToString(CultureInfo.CurrentCulture));
                list.Add(header.ShowMethodSeparationVoltage.ToString(CultureInfo.CurrentCulture));
                list.Add(header.ShowRiseTime.ToString(CultureInfo.CurrentCulture));
                list.Add(header.ShowSampleInfo.ToString(CultureInfo.CurrentCulture));
                list.Add(header.ShowSampleInjectionTime.ToString(CultureInfo.CurrentCulture));
                list.Add(header.ShowSeparationTime.ToString(CultureInfo.CurrentCulture));
                list.Add(header.ShowUserId.ToString(CultureInfo.CurrentCulture));
                list.Add(header.ShowCartridgeExpiryDate.ToString(CultureInfo.CurrentCulture));
            }
            else
            {
                AddEmptyItems(list, HeaderItemsCount);
            }

            // Sample area
            ReportLayoutConfigurationSampleArea area = reportExportConfig.ReportLayoutConfigurationSampleArea;
            if (area == null)
            {
                return list;
            }

            list.Add(area.ShowResultTable.ToString(CultureInfo.CurrentCulture));
            list.Add(area.ShowTotalConcentration.ToString(CultureInfo.CurrentCulture));
            list.Add(area.ShowAnalysisParameter.ToString(CultureInfo.CurrentCulture));
            list.Add(area.ShowElectropherogram.ToString(CultureInfo.CurrentCulture));
            list.Add(area.ShowGel.ToString(CultureInfo.CurrentCulture));
            list.Add(area.ShowReferenceMarkerTable.ToString(CultureInfo.CurrentCulture));

            var rnaArea = area as ReportLayoutConfigurationSampleAreaRna;
            list.Add(rnaArea != null ? rnaArea.ShowRnaResultRow.ToString(CultureInfo.CurrentCulture) : string.Empty);

            return list;
        }
    }
}
