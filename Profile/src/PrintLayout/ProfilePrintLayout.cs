/*
 * Renders profile configuration objects into a PDF as iTextSharp tables and then hands the
 * finished file to the printing helper. A caller constructs the layout, which validates the
 * license, clears the temporary directory and opens the document. It then calls one or more public
 * Create...PrintLayout methods to append tables, and finally calls FinalizeDocument to close and
 * print. The process-profile layout recurses into the run, binary-peak, analysis, marker and
 * report-export layouts for the profiles it references. Private Get...TableData helpers flatten
 * model collections into row-major cell lists that the inherited FillTable consumes, and most
 * builders rethrow failures wrapped in the profile service exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using iTextSharp.text;

using Welrevia.ObjectModel.BaseClasses;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData.QCAnalysisData;
using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;
using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData.QCReportExportData;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Profile.Resources;
using Welrevia.Utility;
using Welrevia.Utility.Collections;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Internationalization;

namespace Welrevia.Profile.PrintLayout
{
    /// <summary>
    /// This class implements the PrintLayout for the profile module
    /// </summary>
    [LicenseProvider(typeof(ProfileLicenseProvider))]
    public partial class ProfilePrintLayout : WritePdf
    {
        #region Types

        /// <summary>
        /// Selects which value column of a three-column field table the private FillTable overload
        /// writes into. Report maps to column 1 and Export to column 2, matching the Report and
        /// Export headings that AddContentSelectionTable places over those columns.
        /// </summary>
        private enum ReportExportType
        {
            Report,
            Export
        }

        #endregion

        #region Fields

        #region Tables Column Widths

        // "Export Options" table.
        private readonly int[] TablesColumnsWidth1 = { 45, 100 };

        /// <summary>
        /// Relative widths for the three-column field tables in the content selection section: a
        /// wide label column followed by equal Report and Export columns. Only the ratios matter,
        /// so 100:40:40 gives the label about 56 % of the width and each value column about 22 %.
        /// The two-column tables use the 45:100 set declared just above.
        /// </summary>
        private readonly int[] TablesColumnsWidth2 = { 100, 40, 40 };

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="fileName">file name to be saved in </param>
        public ProfilePrintLayout(string fileName)
            : base(fileName)
        {
            // LicenseManager.Validate consults the ProfileLicenseProvider named in the class
            // attribute and throws a LicenseException when no valid license is granted. Because it
            // runs first, an unlicensed caller gets that exception before any temporary-directory
            // cleanup or document opening happens.
            LicenseManager.Validate(typeof(ProfilePrintLayout));
            // The inherited cleanup runs before OpenDocument on every construction. The public
            // Create... methods that follow add their tables through Add without opening anything
            // themselves, so a constructed instance is the expected starting point for them.
            CleanTempDir();
            OpenDocument();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Calls print.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Must catch general exceptions here.")]
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands",
            Justification = "Not a security risk here.")]
        private void PrintFile()
        {
            // The path passed on comes from GetPdfFileName. This method is only reached from
            // FinalizeDocument, after CloseDocument has returned, so the file is handed over only
            // once the document has been closed.
            Print.PrintDocument(GetPdfFileName());
        }

        /// <summary>
        /// Closes the document and prints it.
        /// </summary>
        public void FinalizeDocument()
        {
            // Order matters here: CloseDocument runs before PrintFile. If closing throws,
            // PrintFile is never called, so nothing is sent to the printer for a document that
            // failed to close.
            try
            {
                CloseDocument();
                PrintFile();
            }
            catch (WelreviaApplicationNotFoundException)
            {
                // A missing-application exception is rethrown unchanged so callers see the
                // original type. The file-not-found and print failures below are instead wrapped
                // in the profile service exception with an empty message and the original as inner
                // exception. Exceptions of any other type are not caught here and propagate as
                // they are.
                throw;
            }
            catch (WelreviaFileNotFoundException ex)
            {
                throw new WelreviaProfileServiceException(string.Empty, ex);
            }
            catch (WelreviaPrintException ex)
            {
                throw new WelreviaProfileServiceException(string.Empty, ex);
            }
        }

        /// <summary>
        /// Creates the print layout BinaryPeakDefinitionTable
        /// </summary>
        public void CreateBinaryPeakDefinitionTablePrintLayout(BinaryPeakDefinitionTable entity, string status)
        {
            // Guard used by most builders: a null entity, or one whose Name is null or empty,
            // produces no output at all, not even the status row, and the method returns without
            // error.
            if (entity == null || String.IsNullOrEmpty(entity.Name))
            {
                return;
            }

            try
            {
                // Two columns and five rows: the header in row 0, name, last change and user in
                // rows 1 to 3, and row 4 reserved for the nested peak list when it has content. In
                // iTextSharp's Table(columns, rows) the column count comes first.
                var table = new Table(2, 5);
                SetTableProperties(table);

                AddHeaderType1(table, Messages.Report_BinaryPeakDefinitionTableHeader, 0, 0);
                AddCell(table, Messages.Report_Name, 1, 0);
                AddCell(table, entity.Name, 1, 1);
                AddCell(table, Messages.Report_LastModificationDate, 2, 0);
                // LastChange is formatted with the current culture, so the printed date and time
                // layout follows the regional settings of the machine producing the report. The
                // same convention is used for every date in this class.
                AddCell(table, entity.LastChange.ToString(CultureInfo.CurrentCulture), 2, 1);
                AddCell(table, Messages.Report_User, 3, 0);
                AddCell(table, entity.UserId, 3, 1);

                // create PeakList table
                var table2 = new Table(3);
                // Relative widths for the nested peak table's name, position and tolerance
                // columns. With 50:25:50 the total is 125, so the middle column gets 20 % of the
                // nested table's width and the outer two 40 % each.
                float[] tablesColumnsWidth = { 50, 25, 50 };
                table2.Widths = tablesColumnsWidth;
                AddColumnHeader(table2, Messages.Report_Name, 0, 0);
                // The middle heading is the enum name of BinaryPeakTableType rather than a
                // localized message. GetBinaryPeakDefinitionTableData fills that column with
                // either a size in bp or a relative time, switching on the same
                // BinaryPeakTableType value, so heading and content stay consistent.
                AddColumnHeader(table2, entity.BinaryPeakTableType.ToString(), 0, 1);
                AddColumnHeader(table2, Messages.Report_Tolerance, 0, 2);

                // The label and the nested peak table go into row 4 only when FillTable returns
                // true for the getter's result. Otherwise nothing is placed in row 4, and the
                // outer table is added with only its first four rows written.
                if (FillTable(table2, GetBinaryPeakDefinitionTableData(entity)))
                {
                    AddCell(table, Messages.Report_PeakList, 4, 0);
                    InsertTable(table, table2, 4, 1);
                }

                // The main table is added before the optional status table, so in this method the
                // status row prints below the profile details.
                Add(table);
                // Add status entry
                if (!string.IsNullOrEmpty(status))
                {
                    // Status is a separate two-column table appended after everything else. A null
                    // or empty status skips it, which is how CreateProcessProfilePrintLayout keeps
                    // the nested profile printouts from repeating a status row: it passes
                    // string.Empty for each of them.
                    var table3 = new Table(2);
                    SetTableProperties(table3);
                    AddCell(table3, Messages.Report_Status, 0, 0);
                    AddCell(table3, status, 0, 1);
                    Add(table3);
                }
            }
            catch (Exception ex)
            {
                // Any failure while building is rethrown as the profile service exception with an
                // empty message, keeping the original as inner exception. Tables already passed to
                // Add before the failure stay in the document, because nothing here removes them.
                throw new WelreviaProfileServiceException(string.Empty, ex);
            }
        }

        /// <summary>
        /// Creates the print layout AnalysisProfile
        /// </summary>    
        public void CreateAnalysisProfilePrintLayout(AnalysisProfile analysisProfile, string status)
        {
            if (analysisProfile == null || String.IsNullOrEmpty(analysisProfile.Name))
            {
                return;
            }

            try
            {
                // Unlike the binary-peak layout, this header table is added on its own right away,
                // and every parameter set below follows as an independent table with its own
                // section title.
                var table = new Table(2);
                SetTableProperties(table);

                AddHeaderType1(table, Messages.Report_AnalysisProfileHeader, 0, 0);
                AddCell(table, Messages.Report_Name, 1, 0);
                AddCell(table, analysisProfile.Name, 1, 1);
                AddCell(table, Messages.Report_LastModificationDate, 2, 0);
                AddCell(table, analysisProfile.LastChange.ToString(CultureInfo.CurrentCulture), 2, 1);
                AddCell(table, Messages.Report_User, 3, 0);
                AddCell(table, analysisProfile.UserId, 3, 1);
                Add(table);
                
                // create BaselineFilter table
                var table2 = new Table(2);
                SetTableProperties(table2);
                // Section title in row 0 and column headings in row 1. The data from
                // GetAnalysisProfileBaselineFilterTableData supplies pairs of start time in
                // minutes and window in seconds.
                AddHeaderType2(table2, Messages.Report_BaseLineFilter, 0, 0);                
                AddColumnHeader(table2, Messages.Report_Start, 1, 0);
                AddColumnHeader(table2, Messages.Report_Window, 1, 1);
                
                // The baseline filter section, title included, is added only when FillTable
                // returns true for the getter's result. The getter returns null when
                // ParameterSetBaselineFilter has no entries.
                if (FillTable(table2, GetAnalysisProfileBaselineFilterTableData(analysisProfile)))
                {
                    Add(table2);
                }

                // create PositiveThreshold table
                var table3 = new Table(2);
                SetTableProperties(table3);
                AddHeaderType2(table3, Messages.Report_PositiveThreshold, 0, 0);
                AddColumnHeader(table3, Messages.Report_Start, 1, 0);
                AddColumnHeader(table3, Messages.Report_Value, 1, 1);
                
                // Threshold values carry a unit chosen from the first entry's threshold type (RFU,
                // percentage or signal-to-noise text), as worked out in
                // GetAnalysisProfilePositiveThresholdTableData. The section is added only when
                // FillTable returns true.
                if (FillTable(table3, GetAnalysisProfilePositiveThresholdTableData(analysisProfile)))
                {
                    Add(table3);
                }

                // create MinimumDistance table
                var table4 = new Table(2);
                SetTableProperties(table4);
                AddHeaderType2(table4, Messages.Report_MinimumDistance, 0, 0);
                AddColumnHeader(table4, Messages.Report_Start, 1, 0);
                AddColumnHeader(table4, Messages.Report_Value, 1, 1);
                
                // Minimum distance rows pair a start time in minutes with a distance in seconds.
                // As with the sections above, the section is added only when FillTable returns
                // true for the getter's result.
                if (FillTable(table4, GetAnalysisProfileMinimumDistanceTableData(analysisProfile)))
                {
                    Add(table4);
                }

                // create SuspendIntegration table
                var table5 = new Table(2);
                SetTableProperties(table5);
                AddHeaderType2(table5, Messages.Report_SuspendIntegration, 0, 0);                
                AddColumnHeader(table5, Messages.Report_Start, 1, 0);
                AddColumnHeader(table5, Messages.Report_End, 1, 1);
                
                // Suspend integration rows show a start and an end, both in minutes. The getter
                // returns null when there are no entries, and the section is added only when
                // FillTable returns true.
                if (FillTable(table5, GetAnalysisProfileSuspendIntegrationTableData(analysisProfile)))
                {
                    Add(table5);
                }

                // create filter table
                var table6 = new Table(2);
                SetTableProperties(table6);
                AddHeaderType2(table6, Messages.Report_Miscellaneous, 0, 0);
                AddCell(table6, Messages.Report_DataSmoothingFilter, 1, 0);

                // Stays empty when there is no smoothing filter, so the value cell beside the
                // label is still written and the row keeps both of its cells.
                string cellContent = String.Empty;
                if (analysisProfile.ParameterDataSmoothingFilter != null)
                {
                    // EnumTranslator turns the WindowLength value into its display text, and only
                    // the Translation string of the result is printed.
                    var windowLengthTranslator = new EnumTranslator<WindowLength>();
                    cellContent = windowLengthTranslator.Translate(analysisProfile.ParameterDataSmoothingFilter.WindowLengthValue).Translation;
                }

                // Written with the numeric cell helper, like the other measured values in this
                // layout, even when the content is the empty string set above.
                AddNumericCell(table6, cellContent, 1, 1);                

                Add(table6);
                 
                // status
                if (!string.IsNullOrEmpty(status))
                {
                    // The optional status table goes last, after every parameter-set section that
                    // was added.
                    var table7 = new Table(2);
                    SetTableProperties(table7);
                    AddCell(table7, Messages.Report_Status, 0, 0);
                    AddCell(table7, status, 0, 1);
                    Add(table7);
                }
            }
            catch (Exception ex)
            {
                // Wrapped the same way as in the other builders: empty message, original exception
                // as inner exception.
                throw new WelreviaProfileServiceException(string.Empty, ex);
            }
        }        

        /// <summary>
        /// Creates the print layout AlignmentMarkerTable
        /// </summary>
        public void CreateAlignmentMarkerPrintLayout(AlignmentMarker entity, string status)
        {
            if (entity == null || String.IsNullOrEmpty(entity.Name))
            {
                return;
            }

            try
            {
                var table = new Table(2);
                SetTableProperties(table);

                AddHeaderType1(table, Messages.AlignmentMarkerTable, 0, 0);
                AddCell(table, Messages.Report_Name, 1, 0);
                AddCell(table, entity.Name, 1, 1);
                AddCell(table, Messages.AlignmentMarkerType, 2, 0);
                // The marker type prints as its enum name. The same AlignmentMarkerType decides in
                // GetAlignmentMarkerTableData whether sizes are labelled with the nt unit
                // (TwoPeaks) or with bp (any other value).
                AddCell(table, entity.AlignmentMarkerType.ToString(), 2, 1);                

                // create MarkerTable table
                var table2 = new Table(2);
                // The size column is one and a half times the concentration column: 75:50 gives 60
                // % and 40 % of the nested table's width.
                float[] markerWidths = { 75, 50 };
                table2.Widths = markerWidths;
                AddColumnHeader(table2, Messages.Report_Size, 0, 0);
                AddColumnHeader(table2, Messages.Report_Conc, 0, 1);

                // Rows of size and concentration come from MarkerTable entries. With no
                // MarkerTable or no entry list the getter returns null, and the Table label in row
                // 3 is written only when FillTable returns true.
                if (FillTable(table2, GetAlignmentMarkerTableData(entity)))
                {
                    AddCell(table, Messages.Report_Table, 3, 0);
                    InsertTable(table, table2, 3, 1);                    
                }

                // The outer table is added whether or not the nested marker table was inserted, so
                // the header, name and type rows always print for a named marker.
                Add(table);
                // Add status entry
                if (!string.IsNullOrEmpty(status))
                {
                    var table3 = new Table(2);
                    SetTableProperties(table3);
                    AddCell(table3, Messages.Report_Status, 0, 0);
                    AddCell(table3, status, 0, 1);
                    Add(table3);
                }
            }
            catch (Exception ex)
            {
                throw new WelreviaProfileServiceException(string.Empty, ex);
            }
        }

        /// <summary>
        /// Creates the print layout SizeMarker
        /// </summary>
        public void CreateSizeMarkerPrintLayout(SizeMarker entity, string status)
        {
            if (entity == null || String.IsNullOrEmpty(entity.Name))
            {
                return;
            }

            try
            {
                var table = new Table(2);
                SetTableProperties(table);

                AddHeaderType1(table, Messages.Report_SizeMarkerTableHeader, 0, 0);
                AddCell(table, Messages.Report_Name, 1, 0);
                AddCell(table, entity.Name, 1, 1);
                AddCell(table, Messages.Report_TotalConcentration, 2, 0);
                // OriginalConcentration is joined to the unit with default string conversion, not
                // formatted with "0.00" like the per-entry concentrations in the marker table
                // below.
                AddNumericCell(table, entity.OriginalConcentration + " " + Messages.Report_concUnit, 2, 1);

                // Only RNA size markers with expected peaks get rows 3 to 5: the alignment-marker
                // tolerance and two nested tables for the 18S and 28S peaks, each a single row of
                // size and tolerance. DNA markers, and RNA markers without RnaExpectedPeaks, go
                // straight to adding the table with rows 0 to 2.
                if (entity.SizeMarkerType == RunMode.Rna)
                {
                    if (entity.RnaExpectedPeaks != null)
                    {
                        AddCell(table, Messages.AlignmentMarkerTolerancePercentage, 3, 0);
                        AddNumericCell(table, entity.RnaExpectedPeaks.AlignmentMarkerTolerancePercent + " " + Messages.Report_Percentage, 3, 1);
                        AddCell(table, Messages.eighteenS, 4, 0);

                        // Nested table placed in column 1 of row 4, beside the 18S label: headings
                        // in row 0 and the size (nt unit) and tolerance (percentage unit) values
                        // in row 1.
                        var table2 = new Table(2);
                        SetTableProperties(table2);
                        AddColumnHeader(table2, Messages.Report_Size, 0, 0);
                        AddColumnHeader(table2, Messages.Report_Tolerance, 0, 1);
                        AddNumericCell(table2, entity.RnaExpectedPeaks.Peak18SSize + " " + Messages.nt, 1, 0);
                        AddNumericCell(table2, entity.RnaExpectedPeaks.Peak18STolerancePercent + " " + Messages.Report_Percentage, 1, 1);
                        InsertTable(table, table2, 4, 1);

                        // Same nested layout as for 18S, placed in row 5 for the 28S peak.
                        AddCell(table, Messages.twentyEightS, 5, 0);
                        var table3 = new Table(2);
                        SetTableProperties(table3);
                        AddColumnHeader(table3, Messages.Report_Size, 0, 0);
                        AddColumnHeader(table3, Messages.Report_Tolerance, 0, 1);
                        AddNumericCell(table3, entity.RnaExpectedPeaks.Peak28SSize + " " + Messages.nt, 1, 0);
                        AddNumericCell(table3, entity.RnaExpectedPeaks.Peak28STolerancePercent + " " + Messages.Report_Percentage, 1, 1);
                        InsertTable(table, table3, 5, 1);
                    }
                }

                // Added before the marker table so the marker's details print above its size and
                // concentration list.
                Add(table);

                // create MarkerTable table
                var table4 = new Table(2);
                SetTableProperties(table4);
                AddCell(table4, Messages.Report_Table, 0, 0);

                var table5 = new Table(2);
                SetTableProperties(table5);
                // 75:50 split, the same proportions as the alignment marker's nested table: 60 %
                // size and 40 % concentration.
                float[] markerWidths = { 75, 50 };
                table5.Widths = markerWidths;
                AddColumnHeader(table5, Messages.Report_Size, 0, 0);
                AddColumnHeader(table5, Messages.Report_Conc, 0, 1);

                // GetSizeMarkerTableData picks bp for DNA markers and the nt unit otherwise, and
                // formats concentrations with two decimals.
                if (FillTable(table5, GetSizeMarkerTableData(entity)))
                {
                    InsertTable(table4, table5, 0, 1);
                    Add(table4);
                }

                // Add status entry
                if (!string.IsNullOrEmpty(status))
                {
                    var table6 = new Table(2);
                    SetTableProperties(table6);
                    AddCell(table6, Messages.Report_Status, 0, 0);
                    AddCell(table6, status, 0, 1);
                    Add(table6);
                }
            }
            catch (Exception ex)
            {
                throw new WelreviaProfileServiceException(string.Empty, ex);
            }
        }

        /// <summary>
        /// Creates the print layout ReferenceMarkerTable
        /// </summary>
        public void CreateReferenceMarkerPrintLayout(ReferenceMarkerTable entity, string status)
        {
            if (entity == null || String.IsNullOrEmpty(entity.Name))
            {
                return;
            }

            try
            {
                var table = new Table(2);
                SetTableProperties(table);

                // Rows 1 to 7 of this eight-row header table carry name, last change, user,
                // cartridge ID, run date, method name and alignment marker.
                AddHeaderType1(table, Messages.Report_ReferenceMarkerTableHeader, 0, 0);
                AddCell(table, Messages.Report_Name, 1, 0);
                AddCell(table, entity.Name, 1, 1);
                AddCell(table, Messages.Report_LastModificationDate, 2, 0);
                AddCell(table, entity.LastChange.ToString(CultureInfo.CurrentCulture), 2, 1);
                AddCell(table, Messages.Report_User, 3, 0);
                AddCell(table, entity.UserId, 3, 1);
                AddCell(table, Messages.Report_CartridgeID, 4, 0);
                AddCell(table, entity.CartridgeId, 4, 1);
                AddCell(table, Messages.Report_RunDate, 5, 0);
                // RunDate is printed with current-culture formatting, the same way as LastChange.
                AddCell(table, entity.RunDate.ToString(CultureInfo.CurrentCulture), 5, 1);
                AddCell(table, Messages.Report_MethodName, 6, 0);
                AddCell(table, entity.MethodName, 6, 1);
                AddCell(table, Messages.Report_AlignmentMarker, 7, 0);

                // Row 7 gets a value cell on both branches, an empty one when there is no
                // alignment marker, so the label in column 0 is never left without a value cell.
                if (entity.AlignmentMarker != null)
                {
                    AddCell(table, entity.AlignmentMarker.Name, 7, 1);
                }
                else
                {
                    AddCell(table, string.Empty, 7, 1);
                }

                Add(table);

                // create ReferenceMarkerTable table
                var table2 = new Table(2);
                SetTableProperties(table2);
                AddCell(table2, Messages.Report_Table, 0, 0);

                // Four equal columns of 25 each, one quarter of the width apiece, for relative
                // time, normalized area, size and concentration, matching the four cells per entry
                // emitted by GetReferenceMarkerTableData.
                var table3 = new Table(4);
                SetTableProperties(table3);
                float[] widths = { 25, 25, 25, 25 };
                table3.Widths = widths;
                AddColumnHeader(table3, Messages.Report_Rel, 0, 0);
                AddColumnHeader(table3, Messages.Report_NA, 0, 1);
                AddColumnHeader(table3, Messages.Report_Size, 0, 2);
                AddColumnHeader(table3, Messages.Report_Conc, 0, 3);

                // The table's own ReferenceMarkerTableType is passed as the mode, so DNA tables
                // label sizes with bp and any other mode with the nt unit. A null or empty entry
                // list gives a null result, and the wrapper with the Table label is added only
                // when FillTable returns true.
                if (FillTable(table3, GetReferenceMarkerTableData(entity, entity.ReferenceMarkerTableType)))
                {
                    InsertTable(table2, table3, 0, 1);
                    Add(table2);
                }

                // create RnaExpectedPeaks table
                if (entity.ReferenceMarkerTableType == RunMode.Rna)
                {
                    // Expected-peak times print only for RNA reference tables that carry
                    // RnaExpectedPeaksWithTimes. How the rows are laid out then depends on whether
                    // the nested RnaExpectedPeaks is present.
                    if (entity.RnaExpectedPeaksWithTimes != null)
                    {
                        // if there is "RnaExpectedPeaks" 
                        // add "RnaExpectedPeaksWithTimes" and "RnaExpectedPeaks" tables
                        var table4 = new Table(2);
                        SetTableProperties(table4);
                        RnaExpectedPeaks rnaExpectedPeaks = entity.RnaExpectedPeaksWithTimes.RnaExpectedPeaks;
                        // With expected peaks the table has eight rows: the alignment marker's
                        // time and tolerance in rows 0 and 1, then for each of the 18S and 28S
                        // peaks three rows in the order size, estimated relative time, tolerance
                        // (rows 2 to 4 and 5 to 7). This branch writes only the three time rows,
                        // at 0, 3 and 6.
                        if (rnaExpectedPeaks != null)
                        {
                            AddCell(table4, Messages.AlignmentMarkerEstimatedAbsoluteTime, 0, 0);
                            // "0.00" rounds to two decimals with the current culture's separator,
                            // e.g. 12.3456 prints as 12.35.
                            AddNumericCell(table4, entity.RnaExpectedPeaksWithTimes.AlignmentMarkerEstimatedAbsoluteTime.ToString("0.00", CultureInfo.CurrentCulture), 0, 1);
                            AddCell(table4, Messages.Peak18SEstimatedReltime, 3, 0);
                            AddNumericCell(table4, entity.RnaExpectedPeaksWithTimes.Peak18SEstimatedReltime.ToString("0.00", CultureInfo.CurrentCulture), 3, 1);
                            AddCell(table4, Messages.Peak28SEstimatedReltime, 6, 0);
                            AddNumericCell(table4, entity.RnaExpectedPeaksWithTimes.Peak28SEstimatedReltime.ToString("0.00", CultureInfo.CurrentCulture), 6, 1);
                        }
                        else
                        {
                            // if there is no "RnaExpectedPeaks" 
                            // add "RnaExpectedPeaksWithTimes" table
                            AddCell(table4, Messages.AlignmentMarkerEstimatedAbsoluteTime, 0, 0);
                            // Without expected peaks only the three times print, in rows 0 to 2,
                            // and with three decimals instead of two, e.g. 12.3456 prints as
                            // 12.346.
                            AddNumericCell(table4, entity.RnaExpectedPeaksWithTimes.AlignmentMarkerEstimatedAbsoluteTime.ToString("0.000", CultureInfo.CurrentCulture), 0, 1);
                            AddCell(table4, Messages.Peak18SEstimatedReltime, 1, 0);
                            AddNumericCell(table4, entity.RnaExpectedPeaksWithTimes.Peak18SEstimatedReltime.ToString("0.000", CultureInfo.CurrentCulture), 1, 1);
                            AddCell(table4, Messages.Peak28SEstimatedReltime, 2, 0);
                            AddNumericCell(table4, entity.RnaExpectedPeaksWithTimes.Peak28SEstimatedReltime.ToString("0.000", CultureInfo.CurrentCulture), 2, 1);
                        }

                        // Cells are addressed by explicit row and column, so adding these after
                        // the time cells still places them in the rows left open above: 1, 2, 4, 5
                        // and 7. Sizes get the nt unit and tolerances the percentage unit.
                        if (rnaExpectedPeaks != null)
                        {
                            AddCell(table4, Messages.AlignmentMarkerTolerancePercent, 1, 0);
                            AddNumericCell(table4, rnaExpectedPeaks.AlignmentMarkerTolerancePercent + " " + Messages.Report_Percentage, 1, 1);
                            AddCell(table4, Messages.Peak18SSize, 2, 0);
                            AddNumericCell(table4, rnaExpectedPeaks.Peak18SSize + " " + Messages.nt, 2, 1);
                            AddCell(table4, Messages.Peak18STolerancePercent, 4, 0);
                            AddNumericCell(table4, rnaExpectedPeaks.Peak18STolerancePercent + " " + Messages.Report_Percentage, 4, 1);
                            AddCell(table4, Messages.Peak28SSize, 5, 0);
                            AddNumericCell(table4, rnaExpectedPeaks.Peak28SSize + " " + Messages.nt, 5, 1);
                            AddCell(table4, Messages.Peak28STolerancePercent, 7, 0);
                            AddNumericCell(table4, rnaExpectedPeaks.Peak28STolerancePercent + " " + Messages.Report_Percentage, 7, 1);
                        }

                        // Added in both branches once its rows are written. The status table below
                        // still comes last.
                        Add(table4);
                    }
                }

                // Add status entry
                if (!string.IsNullOrEmpty(status))
                {
                    var table5 = new Table(2);
                    SetTableProperties(table5);
                    AddCell(table5, Messages.Report_Status, 0, 0);
                    AddCell(table5, status, 0, 1);
                    Add(table5);
                }
            }
            catch (Exception ex)
            {
                throw new WelreviaProfileServiceException(string.Empty, ex);
            }
        }

        /// <summary>
        /// Creates the print layout Method
        /// </summary>
        public void CreateMethodProfilePrintLayout(ObjectModel.Models.ProfileData.MethodData.Method entity, string status)
        {
            if (entity == null || String.IsNullOrEmpty(entity.Name))
            {
                return;
            }

            try
            {
                var table = new Table(2);
                SetTableProperties(table);

                AddHeaderType1(table, Messages.Report_Method, 0, 0);
                AddCell(table, Messages.Report_MethodName, 1, 0);
                AddCell(table, entity.Name, 1, 1);
                AddCell(table, Messages.Report_LastModificationDate, 2, 0);
                AddCell(table, entity.LastChange.ToString(CultureInfo.CurrentCulture), 2, 1);
                AddCell(table, Messages.Report_User, 3, 0);
                AddCell(table, entity.UserId, 3, 1);
                AddCell(table, Messages.Report_CartridgeType, 4, 0);
                AddCell(table, entity.RequiredCartridgeType.Name, 4, 1);

                // create MethodActions table
                var table2 = new Table(4);
                // Four equal columns for action, voltage, duration and position, matching the four
                // cells per action produced by GetMethodProfileTableData.
                float[] widths = { 25, 25, 25, 25 };
                table2.Widths = widths;
                AddColumnHeader(table2, Messages.Report_Action, 0, 0);
                AddColumnHeader(table2, Messages.Report_Voltage, 0, 1);
                AddColumnHeader(table2, Messages.Report_Duration, 0, 2);
                AddColumnHeader(table2, Messages.Report_Position, 0, 3);

                // Row 5 holds the Actions label and the nested actions table only when FillTable
                // returns true. The getter returns null for a null or empty action list, in which
                // case only rows 0 to 4 carry content.
                if (FillTable(table2, GetMethodProfileTableData(entity)))
                {
                    AddCell(table, Messages.Report_Actions, 5, 0);
                    InsertTable(table, table2, 5, 1);
                }

                Add(table);

                // Add status entry
                if (!string.IsNullOrEmpty(status))
                {
                    var table3 = new Table(2);
                    SetTableProperties(table3);
                    AddCell(table3, Messages.Report_Status, 0, 0);
                    AddCell(table3, status, 0, 1);
                    Add(table3);
                }
            }
            catch (Exception ex)
            {
                throw new WelreviaProfileServiceException(string.Empty, ex);
            }
        }

        /// <summary>
        /// Creates the print layout ProcessProfile
        /// </summary>
        public void CreateProcessProfilePrintLayout(ObjectModel.Models.ProfileData.ProcessProfileData.ProcessProfile entity, string status)
        {
            if (entity == null || String.IsNullOrEmpty(entity.Name))
            {
                return;
            }

            try
            {
                var table = new Table(2);
                SetTableProperties(table);

                AddHeaderType1(table, Messages.Report_ProcessProfile, 0, 0);
                AddCell(table, Messages.Report_Name, 1, 0);
                AddCell(table, entity.Name, 1, 1);
                AddCell(table, Messages.Report_LastModificationDate, 2, 0);
                AddCell(table, entity.LastChange.ToString(CultureInfo.CurrentCulture), 2, 1);
                AddCell(table, Messages.Report_User, 3, 0);
                AddCell(table, entity.UserId, 3, 1);
                AddCell(table, Messages.Report_CartridgeType, 4, 0);
                AddCell(table, entity.RequiredCartridgeType.Name, 4, 1);
                AddCell(table, Messages.Report_ProcessProfileType, 5, 0);
                // Both cartridge QC process types print one shared localized label. Every other
                // process type prints its enum name.
                if (entity.ProcessProfileType == ObjectModel.Models.ProfileData.ProcessProfileData.ProcessProfileType.CartridgeDnaQC ||
                    entity.ProcessProfileType == ObjectModel.Models.ProfileData.ProcessProfileData.ProcessProfileType.CartridgeRnaQC)
                {
                    AddCell(table, Messages.CartQC, 5, 1);
                }
                else
                {
                    AddCell(table, entity.ProcessProfileType.ToString(), 5, 1);
                }

                AddCell(table, Messages.Report_Stepstobeexecuted, 6, 0);

                // create steps table
                var table2 = new Table(2);
                SetTableProperties(table2);
                float[] widths = { 50, 50 };
                table2.Widths = widths;                
                AddCell(table2, Messages.Run, 0, 0);
                AddCell(table2, Messages.Report_Yes, 0, 1);
                AddCell(table2, Messages.Report_Analysis, 1, 0);
                AddCell(table2, entity.ApplyAnalysisProfile.ToString(CultureInfo.CurrentCulture), 1, 1);
                AddCell(table2, Messages.Report_BinaryPeakCalling, 2, 0);
                AddCell(table2, entity.ApplyBinaryPeakCalling.ToString(CultureInfo.CurrentCulture), 2, 1);
                AddCell(table2, Messages.Report_Report, 3, 0);
                AddCell(table2, entity.ApplyReportProfile.ToString(CultureInfo.CurrentCulture), 3, 1);

                // The step table goes into column 1 of row 6, beside the steps label written
                // earlier.
                InsertTable(table, table2, 6, 1);                
                Add(table);

                // create note table
                var table3 = new Table(2);
                SetTableProperties(table3);

                AddCell(table3, Messages.Report_Note, 0, 0);
                if (entity.Comment != null)
                {
                    AddCell(table3, entity.Comment, 0, 1);
                }

                Add(table3);

                // add related class tables
                if (entity.RunProfiles.Count > 0)
                {
                    // Only the first run profile is printed, with an empty status so no extra
                    // status row appears. This and the nested layouts below add their tables after
                    // the process profile's own tables, in the order run, binary peak, analysis
                    // with markers, report export.
                    CreateRunProfilePrintLayout(entity.RunProfiles[0], string.Empty);
                }

                if (entity.ApplyBinaryPeakCalling)
                {
                    // Printed only when binary peak calling is applied. The nested call returns
                    // without output for a null table or one without a name.
                    CreateBinaryPeakDefinitionTablePrintLayout(entity.BinaryPeakDefinitionTable, string.Empty);
                }

                // Analysis content comes from the first analysis instruction only, and only when
                // ApplyAnalysisProfile is set.
                if (entity.ApplyAnalysisProfile && entity.AnalysisInstructions[0] != null)
                {
                    // The analysis profile prints first, followed by the marker profile of that
                    // same instruction, cast to the type that the process profile type implies.
                    CreateAnalysisProfilePrintLayout(entity.AnalysisInstructions[0].AnalysisProfile, string.Empty);

                    if (entity.ProcessProfileType == ObjectModel.Models.ProfileData.ProcessProfileData.ProcessProfileType.CartridgeDnaQC
                        || entity.ProcessProfileType == ObjectModel.Models.ProfileData.ProcessProfileData.ProcessProfileType.CartridgeRnaQC
                        || entity.ProcessProfileType == ObjectModel.Models.ProfileData.ProcessProfileData.ProcessProfileType.InstrumentQC)
                    {
                        // The three QC process types (both cartridge kinds and instrument) read
                        // MarkerProfile as a QCAnalysis and pass the process type on, so the QC
                        // layout can choose its title and the RNA-only ratio row.
                        CreateCartridgeQualityControlPrintLayout((QCAnalysis)entity.AnalysisInstructions[0].MarkerProfile, entity.ProcessProfileType);
                    }
                    else
                    {
                        // All other process types read it as a NormalAnalysis, whose MarkerMode
                        // then chooses between side-by-side markers and a reference marker table.
                        CreateNormalAnalysisPrintLayout((NormalAnalysis)entity.AnalysisInstructions[0].MarkerProfile);
                    }
                }

                if (entity.ApplyReportProfile)
                {
                    // The report export layout returns without output for a null or unnamed
                    // profile, so a set flag with no usable profile prints nothing here.
                    CreateReportExportProfilePrintLayout(entity.ReportExportProfile, string.Empty);
                }

                // Add status entry
                if (!string.IsNullOrEmpty(status))
                {
                    // This status row comes after every nested profile table, so it closes the
                    // whole process profile printout.
                    var table4 = new Table(2);
                    SetTableProperties(table4);
                    AddCell(table4, Messages.Report_Status, 0, 0);
                    AddCell(table4, status, 0, 1);
                    Add(table4);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the nested builders arrive here already wrapped by them and are
                // wrapped a second time, so the original failure sits two levels down in
                // InnerException.
                throw new WelreviaProfileServiceException(string.Empty, ex);
            }
        }

        /// <summary>
        /// Creates the NormalAnalysis table
        /// </summary>
        public void CreateNormalAnalysisPrintLayout(NormalAnalysis normalAnalysis)
        {
            // Returns quietly on null. This builder has no try/catch of its own; the nested
            // builders it calls wrap their own failures.
            if (normalAnalysis == null)
            {
                return;
            }

            // MarkerMode values other than the two handled cases print nothing.
            switch (normalAnalysis.MarkerMode)
            {
                case MarkerMode.SideBySide:
                    {
                        // Side-by-side mode prints the size marker before the alignment marker.
                        // Each is skipped by its own guard when it is null or has no name.
                        CreateSizeMarkerPrintLayout(normalAnalysis.SizeMarker, string.Empty);
                        CreateAlignmentMarkerPrintLayout(normalAnalysis.AlignmentMarker, string.Empty);
                        break;
                    }               
                case MarkerMode.ReferencMarkerTable:
                    {
                        // Reference-table mode prints only the matched reference marker table,
                        // with the same null and name guard applied inside.
                        CreateReferenceMarkerPrintLayout(normalAnalysis.MatchedReferenceMarkerTable, string.Empty);
                        break;
                    }
            } // switch (normalAnalysis.MarkerMode)
        }

        /// <summary>
        /// Creates the print layout QCAnalysis
        /// </summary>
        public void CreateCartridgeQualityControlPrintLayout(QCAnalysis entity, ObjectModel.Models.ProfileData.ProcessProfileData.ProcessProfileType processProfileType)
        {
            if (entity == null)
            {
                return;
            }

            // The title table holds the title in row 0 and the pass/fail section label in row 1.
            // It is added before the criteria table is built, so it prints first.
            var table = new Table(2);
            SetTableProperties(table);

            string header = string.Empty;
            // Cartridge DNA and RNA types get the cartridge title; any other value, including
            // InstrumentQC, gets the instrument title.
            if (processProfileType == ObjectModel.Models.ProfileData.ProcessProfileData.ProcessProfileType.CartridgeDnaQC
                    || processProfileType == ObjectModel.Models.ProfileData.ProcessProfileData.ProcessProfileType.CartridgeRnaQC)
            {
                header = Messages.QualityControlCartridge;
            }
            else
            {
                header = Messages.QualityControlInstrument;
            }

            AddHeaderType1(table, header, 0, 0);
            AddHeaderType2(table, Messages.Report_PassFailCriteria, 1, 0);
            Add(table);

            // create RawCountCriterion table
            var table2 = new Table(4);
            // Criteria table: one row per criterion, with the label in column 0, the measurement
            // time in column 1 and lower and upper limits in columns 2 and 3. Rows 1 to 3 are
            // common to every QC type, while rows 4 and 5 depend on the concrete QCAnalysis
            // subtype.
            SetTableProperties(table2);
            float[] widths = { 25, 25, 25, 25 };
            table2.Widths = widths;
            AddColumnHeader(table2, string.Empty, 0, 0);
            AddColumnHeader(table2, Messages.Report_MeasureTime, 0, 1);
            AddColumnHeader(table2, Messages.Report_LowerLimit, 0, 2);
            AddColumnHeader(table2, Messages.Report_UpperLimit, 0, 3);

            // The raw count row always gets its label. Its limits print only when
            // RawCountCriterion exists, and its measure-time column is never written.
            AddCell(table2, Messages.Report_RawCount, 1, 0);
            if (entity.RawCountCriterion != null)
            {
                AddNumericCell(table2, entity.RawCountCriterion.LowerLimit.ToString(CultureInfo.CurrentCulture), 1, 2);
                AddNumericCell(table2, entity.RawCountCriterion.UpperLimit.ToString(CultureInfo.CurrentCulture), 1, 3);
            }

            // create SignalHeightCriterion table
            string data = string.Empty;
            // Signal height follows the same pattern: the label always prints, the limits only
            // when the criterion exists, and no measure time.
            AddCell(table2, Messages.Report_SignalHeight, 2, 0);
            if (entity.SignalHeightCriterion != null)
            {
                data = entity.SignalHeightCriterion.LowerLimit.ToString(CultureInfo.CurrentCulture);
                AddNumericCell(table2, data, 2, 2);
                data = entity.SignalHeightCriterion.UpperLimit.ToString(CultureInfo.CurrentCulture);
                AddNumericCell(table2, data, 2, 3);
            }

            // create CartridgeDependentCurrentCriterion table
            AddCell(table2, Messages.Report_CChannel, 3, 0);
            if (entity.CartridgeDependentCurrentCriterion != null)
            {
                // MeasurementTime comes from the QCAnalysis itself rather than from a criterion.
                // It is printed only on the cartridge-dependent current row, and only when that
                // criterion exists.
                AddNumericCell(table2, entity.MeasurementTime.ToString(CultureInfo.CurrentCulture), 3, 1);
                data = entity.CartridgeDependentCurrentCriterion.LowerLimit.ToString(CultureInfo.CurrentCulture);
                AddNumericCell(table2, data, 3, 2);
                data = entity.CartridgeDependentCurrentCriterion.UpperLimit.ToString(CultureInfo.CurrentCulture);
                AddNumericCell(table2, data, 3, 3);
            }

            // Only the type-specific part below sits inside this try. Exceptions raised while
            // building the common rows above propagate without being wrapped in the profile
            // service exception.
            try
            {
                // The criteria table is added inside each branch instead of once at the end, so
                // the cartridge branch can add it before its resolution tables. An entity that is
                // neither cartridge nor instrument QC leaves this if/else without either branch
                // adding the criteria table.
                if (entity is QCAnalysisCartridge)
                {
                    var qcAnalysisCartridge = entity as QCAnalysisCartridge;
                    if (qcAnalysisCartridge == null)
                    {
                        Add(table2);
                        return;
                    }

                    // create Ratio28S18SLimit
                    if (processProfileType == ObjectModel.Models.ProfileData.ProcessProfileData.ProcessProfileType.CartridgeRnaQC)
                    {
                        // For the RNA cartridge process type the entity is cast to the RNA
                        // subtype, and row 4 gets the 28S/18S ratio limits. For DNA cartridges row
                        // 4 is not written.
                        var qcAnalysisCartridgeRna = (QCAnalysisCartridgeRna)qcAnalysisCartridge;
                        AddCell(table2, Messages.Ratio28S18SLimit, 4, 0);
                        if (qcAnalysisCartridgeRna != null)
                        {
                            data = qcAnalysisCartridgeRna.Ratio28S18SLimit.LowerLimit.ToString(CultureInfo.CurrentCulture);
                            AddNumericCell(table2, data, 4, 2);
                            data = qcAnalysisCartridgeRna.Ratio28S18SLimit.UpperLimit.ToString(CultureInfo.CurrentCulture);
                            AddNumericCell(table2, data, 4, 3);
                        }
                    }

                    // Added before the resolution tables so the criteria print above them.
                    Add(table2);

                    // create ResolutionTable table
                    var table3 = new Table(1);
                    // A separate one-column table carries the resolution section title above the
                    // six-column data table.
                    SetTableProperties(table3);
                    AddHeaderType2(table3, Messages.Report_ResolutionTable, 0, 0);
                    Add(table3);

                    var table4 = new Table(6);
                    // Relative widths total 200: type and value each get 25 % of the width, and
                    // the four tolerance and Rmin/Rmax columns 12.5 % each.
                    widths = new float[] { 50, 50, 25, 25, 25, 25 };
                    SetTableProperties(table4);
                    table4.Widths = widths;
                    AddColumnHeader(table4, Messages.Report_Type, 0, 0);
                    AddColumnHeader(table4, Messages.Report_Value, 0, 1);
                    AddColumnHeader(table4, Messages.Report_ToleranceNeg, 0, 2);
                    AddColumnHeader(table4, Messages.Report_TolerancePos, 0, 3);
                    AddColumnHeader(table4, Messages.Report_Rmin, 0, 4);
                    AddColumnHeader(table4, Messages.Report_Rmax, 0, 5);

                    // The resolution data table is added only when FillTable returns true. The
                    // getter returns null for a null or empty ResolutionTable.
                    if (FillTable(table4, GetQCCartridgeResolutionTableData(qcAnalysisCartridge)))
                    {
                        Add(table4);
                    }
                }
                else if (entity is QCAnalysisInstrument)
                {
                    // create SignalToNoiseRatio
                    var qcAnalysisInstrument = entity as QCAnalysisInstrument;

                    // Instrument QC adds signal-to-noise in row 4 and saturation in row 5 of the
                    // same criteria table. Limits go in columns 2 and 3, and the measure-time
                    // column stays unwritten.
                    AddCell(table2, Messages.Report_SignalToNoiseRatio, 4, 0);
                    if (qcAnalysisInstrument.SignalToNoiseRatioCriterion != null)
                    {
                        AddNumericCell(table2, qcAnalysisInstrument.SignalToNoiseRatioCriterion.LowerLimit.ToString(CultureInfo.CurrentCulture), 4, 2);
                        AddNumericCell(table2, qcAnalysisInstrument.SignalToNoiseRatioCriterion.UpperLimit.ToString(CultureInfo.CurrentCulture), 4, 3);
                    }

                    // create Saturation
                    AddCell(table2, Messages.Report_Saturation, 5, 0);
                    if (qcAnalysisInstrument.SaturationCriterion != null)
                    {
                        AddNumericCell(table2, qcAnalysisInstrument.SaturationCriterion.LowerLimit.ToString(CultureInfo.CurrentCulture), 5, 2);
                        AddNumericCell(table2, qcAnalysisInstrument.SaturationCriterion.UpperLimit.ToString(CultureInfo.CurrentCulture), 5, 3);
                    }

                    // Added after the instrument rows, so the criteria table prints in full with
                    // all six rows.
                    Add(table2);
                }
            }
            catch (Exception ex)
            {
                // Failures inside the type-specific part are wrapped like elsewhere: empty
                // message, original exception as inner exception.
                throw new WelreviaProfileServiceException(string.Empty, ex);
            }
        }

        /// <summary>
        /// Creates the print layout RunProfile
        /// </summary>
        public void CreateRunProfilePrintLayout(ObjectModel.Models.ProfileData.RunProfileData.RunProfile entity, string status)
        {
            // Only null is rejected here. Unlike the other profile builders, a run profile has no
            // name check.
            if (entity == null)
            {
                return;
            }

            try
            {
                var table = new Table(2);
                SetTableProperties(table);
                // Equal 50:50 halves for each label and its flag value.
                float[] tablesColumnsWidth = { 50, 50 };
                table.Widths = tablesColumnsWidth;

                AddHeaderType1(table, Messages.Report_RunProfile, 0, 0);
                AddCell(table, Messages.Report_MarkerDefinitionAllowed, 1, 0);
                // Both permission flags print as True or False, because bool.ToString ignores the
                // culture argument.
                AddCell(table, entity.IsMarkerDefinitionAllowedForStandardUser.ToString(CultureInfo.CurrentCulture), 1, 1);
                AddCell(table, Messages.Report_RowSelectionAllowed, 2, 0);
                AddCell(table, entity.IsRowSelectionAllowedForStandardUser.ToString(CultureInfo.CurrentCulture), 2, 1);
                Add(table);

                // create RunProfileEntryList table
                var table2 = new Table(6);
                SetTableProperties(table2);
                // Widths total 200: method and range get 25 % each, and marker, injection time,
                // repeats and runs 12.5 % each.
                float[] widths = { 50, 50, 25, 25, 25, 25 };
                table2.Widths = widths;
                AddColumnHeader(table2, Messages.Report_Method, 0, 0);
                AddColumnHeader(table2, Messages.Report_Range, 0, 1);
                AddColumnHeader(table2, Messages.Report_Marker, 0, 2);
                AddColumnHeader(table2, Messages.Report_InjTime, 0, 3);
                AddColumnHeader(table2, Messages.Report_Repeats, 0, 4);
                AddColumnHeader(table2, Messages.Report_Runs, 0, 5);

                // The entry table is added only when FillTable returns true.
                // GetRunProfileTableData returns null for a missing or empty entry list.
                if (FillTable(table2, GetRunProfileTableData(entity)))
                {
                    Add(table2);
                }

                // Add status entry
                if (!string.IsNullOrEmpty(status))
                {
                    var table3 = new Table(2);
                    SetTableProperties(table3);
                    AddCell(table3, Messages.Report_Status, 0, 0);
                    AddCell(table3, status, 0, 1);
                    Add(table3);
                }
            }
            catch (Exception ex)
            {
                throw new WelreviaProfileServiceException(string.Empty, ex);
            }
        }

        /// <summary>
        /// Creates the export options subtable for a report export profile.
        /// </summary>
        /// <param name="exportConfiguration"></param>
        /// <remarks>If <paramref name="exportConfiguration"/> is null, the method returns immediately
        /// without adding anything.</remarks>
        private void AddExportOptionsTable(ExportConfiguration exportConfiguration)
        {
            // A missing export configuration prints no export section at all.
            if (exportConfiguration == null)
            {
                return;
            }           

            // Create and fill "Export Options" table...

            // Header
            var exportOptionsTable = new Table(2);
            // Six rows: section title, format, raw data, publication, resolution and file type.
            // Rows 1 to 3 nest small label/value tables in column 1, while rows 4 and 5 hold plain
            // values.
            SetTableProperties(exportOptionsTable);
            exportOptionsTable.SetWidths(TablesColumnsWidth1);
            AddHeaderType2(exportOptionsTable, Messages.Report_ExportOptions, 0, 0);

            // Format for: Raw Data, Results
            AddCell(exportOptionsTable, Messages.Report_Format, 1, 0);

            // Two-by-two sub-table: the XML and CSV flags for exporting results, printed as True
            // or False.
            var resultTable = new Table(2, 2);
            SetTableProperties(resultTable);
            AddCell(resultTable, Messages.Report_XML, 0, 0);
            AddCell(resultTable, exportConfiguration.ExportResultAsXml.ToString(CultureInfo.CurrentCulture), 0, 1);
            AddCell(resultTable, Messages.Report_CSV, 1, 0);
            AddCell(resultTable, exportConfiguration.ExportResultAsCsv.ToString(CultureInfo.CurrentCulture), 1, 1);
            InsertTable(exportOptionsTable, resultTable, 1, 1);

            // Raw Data
            AddCell(exportOptionsTable, Messages.Report_RawData, 2, 0);

            // Two-by-two sub-table for the raw data export flags, inserted in column 1 of row 2.
            var rawDataTable = new Table(2, 2);
            SetTableProperties(rawDataTable);
            AddCell(rawDataTable, Messages.Report_XML, 0, 0);
            AddCell(rawDataTable, exportConfiguration.ExportRawDataAsXml.ToString(CultureInfo.CurrentCulture), 0, 1);
            AddCell(rawDataTable, Messages.Report_BioCal, 1, 0);
            AddCell(rawDataTable, exportConfiguration.ExportRawDataAsCsv.ToString(CultureInfo.CurrentCulture), 1, 1);
            InsertTable(exportOptionsTable, rawDataTable, 2, 1);

            // - The rest...
            // Option
            AddCell(exportOptionsTable, Messages.Report_Publication, 3, 0);
            // Res.
            AddCell(exportOptionsTable, Messages.Report_Resolution, 4, 0);
            // File Type
            AddCell(exportOptionsTable, Messages.Report_FileType, 5, 0);

            // The publication row nests a one-row table. Its value cell is filled below, depending
            // on whether SeparatePublicationConfiguration exists.
            var publicationTable = new Table(2, 1);
            SetTableProperties(publicationTable);
            AddCell(publicationTable, Messages.Report_SeparateImageFiles, 0, 0);

            SeparatePublicationConfiguration separatePublicationConfiguration = exportConfiguration.SeparatePublicationConfiguration;
            // With a publication configuration, the separate-image flag goes into the sub-table,
            // the resolution into row 4 as the translated OverviewResolution text followed by a
            // space and the dpi message, and the file type into row 5 as its enum name.
            if (separatePublicationConfiguration != null)
            {
                AddCell(publicationTable, separatePublicationConfiguration.ProvideSeparatePublicationOverview.ToString(CultureInfo.CurrentCulture), 0, 1);

                var overviewResolutionTranslator = new EnumTranslator<OverviewResolution>();

                string cellContent = overviewResolutionTranslator.Translate(separatePublicationConfiguration.PublicationOverviewResolution).Translation + " " + Messages.dpi;
                AddCell(exportOptionsTable, cellContent, 4, 1);

                AddCell(exportOptionsTable, separatePublicationConfiguration.PublicationOverviewFileType.ToString(), 5, 1);
            }
            else
            {
                // Without one, all three value cells are still written as empty strings, so every
                // label keeps a value cell beside it.
                AddCell(publicationTable, string.Empty, 0, 1);
                AddCell(exportOptionsTable, string.Empty, 4, 1);
                AddCell(exportOptionsTable, string.Empty, 5, 1);
            }

            // The publication sub-table is inserted only after its value cell has been set on
            // either branch.
            InsertTable(exportOptionsTable, publicationTable, 3, 1);

            // The export options section prints after the report options section, following the
            // call order in CreateReportExportProfilePrintLayout.
            Add(exportOptionsTable);
        }

        /// <summary>
        /// Creates the report options subtable for a report export profile.
        /// </summary>
        /// <param name="reportConfiguration"></param>
        /// <remarks>If <paramref name="reportConfiguration"/> is null, the method returns immediately
        /// without adding anything.</remarks>
        private void AddReportOptionsTable(ReportConfiguration reportConfiguration)
        {
            // A missing report configuration prints no report options section.
            if (reportConfiguration == null)
            {
                return;
            }           

            // Create and fill "Report Options" table...

            // Header
            var reportOptionsTable = new Table(2);            
            // Rows: section title, directory, format (PDF/RTF sub-table) and options
            // (display/print sub-table), using the shared 45:100 two-column widths.
            SetTableProperties(reportOptionsTable);
            reportOptionsTable.SetWidths(TablesColumnsWidth1);
            AddHeaderType2(reportOptionsTable, Messages.Report_ReportOptions, 0, 0);

            // Directory
            AddCell(reportOptionsTable, Messages.Report_Directory, 1, 0);
            // The directory setting is printed as stored, with no formatting.
            AddCell(reportOptionsTable, reportConfiguration.ReportDirectorySetting, 1, 1);

            // Format
            AddCell(reportOptionsTable, Messages.Report_Format, 2, 0);

            // -- Sub-table --
            var formatTable = new Table(2, 2);
            // PDF and RTF output flags, each printed as True or False.
            SetTableProperties(formatTable);
            AddCell(formatTable, Messages.Report_PDF, 0, 0);
            AddCell(formatTable, reportConfiguration.ReportAsPdf.ToString(CultureInfo.CurrentCulture), 0, 1);
            AddCell(formatTable, Messages.Report_RTF, 1, 0);
            AddCell(formatTable, reportConfiguration.ReportAsRtf.ToString(CultureInfo.CurrentCulture), 1, 1);
            // -- End Sub-table --

            InsertTable(reportOptionsTable, formatTable, 2, 1);

            // Options
            AddCell(reportOptionsTable, Messages.Report_Options, 3, 0);

            // -- Sub-table --
            var optionsTable = new Table(2, 2);
            // Flags for showing the display report and the print report, each printed as True or
            // False.
            SetTableProperties(optionsTable);
            AddCell(optionsTable, Messages.Report_Displayreport, 0, 0);
            AddCell(optionsTable, reportConfiguration.ShowDisplayReport.ToString(CultureInfo.CurrentCulture), 0, 1);
            AddCell(optionsTable, Messages.Report_Printreport, 1, 0);
            AddCell(optionsTable, reportConfiguration.ShowPrintReport.ToString(CultureInfo.CurrentCulture), 1, 1);
            // -- End Sub-table --

            InsertTable(reportOptionsTable, optionsTable, 3, 1);
            
            // This section is added first of the three normal-profile sections.
            Add(reportOptionsTable);
        }

        /// <summary>
        /// Creates the content selection subtable for a report export profile.
        /// </summary>
        /// <param name="normalReportExport"></param>
        /// <remarks>If <paramref name="normalReportExport"/> is null, the method returns
        /// immediately without adding anything.</remarks>
        private void AddContentSelectionTable(NormalReportExport normalReportExport, ReportExportProfileType reportExportProfileType)
        {
            // A null content object prints nothing. The caller already skips null content, so this
            // guard only matters for other callers.
            if (normalReportExport == null)
            {
                return;
            }

            // Create and fill "Content Selection" table...

            // Header
            var contentTable = new Table(2);
            // Ten rows: section title, overview and sample flags, gel scaling and lanes per row,
            // electropherograms per page, a heading row, then three nested field tables in rows 7
            // to 9.
            SetTableProperties(contentTable);
            contentTable.SetWidths(TablesColumnsWidth1);
            AddHeaderType2(contentTable, Messages.Report_ContentSelection, 0, 0);

            // Overview
            AddCell(contentTable, Messages.Overview, 1, 0);
            AddCell(contentTable, normalReportExport.ShowOverviewSection.ToString(CultureInfo.CurrentCulture), 1, 1);

            // Sample
            AddCell(contentTable, Messages.Report_SampleInformation, 2, 0);
            AddCell(contentTable, normalReportExport.ShowSampleSection.ToString(CultureInfo.CurrentCulture), 2, 1);
            
            // Gel
            AddCell(contentTable, Messages.Report_IndividualScaling, 3, 0);
            // Both gel labels are written unconditionally. Their values are filled only when
            // ReportLayoutGelOverviewConfiguration exists.
            AddCell(contentTable, Messages.Report_LanesPerRow, 4, 0);

            // The translator is created whether or not the gel configuration exists, but it is
            // used only inside the branch below.
            var gelImageArrangementTranslator = new EnumTranslator<GelImageArrangement>();

            if (normalReportExport.ReportLayoutGelOverviewConfiguration != null)
            {
                AddCell(contentTable, normalReportExport.ReportLayoutGelOverviewConfiguration.ShowIndividualScaling.ToString(CultureInfo.CurrentCulture), 3, 1);
                // Lanes per row prints the translated text of GelOverviewImageArrangement, not a
                // number.
                string cellContent = gelImageArrangementTranslator.Translate(normalReportExport.ReportLayoutGelOverviewConfiguration.GelOverviewImageArrangement).Translation;
                AddCell(contentTable, cellContent, 4, 1);
            }

            // Electropherograms
            AddCell(contentTable, Messages.Report_ElectropherogramsPerPage, 5, 0);
            // ElectropherogramsPerPage is formatted with the current culture and written as a
            // plain cell.
            string data = normalReportExport.ElectropherogramsPerPage.ToString(CultureInfo.CurrentCulture);
            AddCell(contentTable, data, 5, 1);
            
            // - Create the initial table for header...
            AddColumnHeader(contentTable, string.Empty, 6, 0);

            // Row 6 is a heading strip: an empty label column and the Report and Export headings.
            // It uses the same 100:40:40 widths as the nested field tables below, so the headings
            // sit over their value columns.
            var electropherogramsTable = new Table(3, 1);
            SetTableProperties(electropherogramsTable);
            electropherogramsTable.SetWidths(TablesColumnsWidth2);
            AddColumnHeader(electropherogramsTable, string.Empty, 0, 0);
            AddColumnHeader(electropherogramsTable, Messages.Report_Report, 0, 1);
            AddColumnHeader(electropherogramsTable, Messages.Report_Export, 0, 2);
            InsertTable(contentTable, electropherogramsTable, 6, 1);

            // - Create the initial table for Overview fields...
            AddCell(contentTable, Messages.Report_OverviewFields, 7, 0);

            // Each field table gets labels in column 0 only. Columns 1 and 2 are filled by the
            // private FillTable overload from the report and export configurations, with list item
            // i going into row i.
            var overviewFieldsTable = new Table(3);
            SetTableProperties(overviewFieldsTable);
            overviewFieldsTable.SetWidths(TablesColumnsWidth2);
            AddCell(overviewFieldsTable, Messages.Report_ExperimentPlateComment, 0, 0);
            AddCell(overviewFieldsTable, Messages.Report_ReportedBy, 1, 0);
            AddCell(overviewFieldsTable, Messages.Report_GelOverview, 2, 0);
            AddCell(overviewFieldsTable, Messages.Report_ElectropherogramOverview, 3, 0);

            // The row 4 label depends on the profile type: DNA shows the binary peak result table,
            // any other type the RNA result table, matching the fifth value that
            // GetReportProfileOverviewFieldsTableData emits for the same type.
            if (reportExportProfileType == ReportExportProfileType.Dna)
            {
                AddCell(overviewFieldsTable, Messages.Report_BinaryPeakResultTable, 4, 0);
            }
            else
            {                
                AddCell(overviewFieldsTable, Messages.Report_RNAResulttable, 4, 0);
            }

            // - Create the initial table for Sample information fields...
            var sampleInformationFieldsTable = new Table(3);
            // Nineteen label rows, 0 to 18. Their values come from
            // GetReportProfileSampleInformationFieldsTableData in list order, so label row i pairs
            // with list item i.
            SetTableProperties(sampleInformationFieldsTable);
            sampleInformationFieldsTable.SetWidths(TablesColumnsWidth2);
            AddCell(sampleInformationFieldsTable, Messages.Report_ExperimentPlateComment, 0, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_MethodName, 1, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_MethodSampleInjectionTime, 2, 0);            
            AddCell(sampleInformationFieldsTable, Messages.Report_MethodSampleInjectionVoltage, 3, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_MethodSeperationTime, 4, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_MethodSeperationVoltage, 5, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_RiseTime, 6, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_SampleInfo, 7, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_SampleInjectionTime, 8, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_SeperationTime, 9, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_ProcessedBy, 10, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_CartridgeExpiryDate, 11, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_ResultTable, 12, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_TotalConcentration, 13, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_AnalysisParameter, 14, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_ElectroPherogramSingleView, 15, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_GelSingleView, 16, 0);
            AddCell(sampleInformationFieldsTable, Messages.Report_ReferenceMarkerTableHeader, 17, 0);
            AddCell(sampleInformationFieldsTable, Messages.RNAResultRow, 18, 0);

            // - Create the initial table for Result tables fields...
            var resultTablesFieldsTable = new Table(3);
            // Thirteen labels, one per ReportPeakTableLayoutConfiguration flag, in the order
            // GetReportProfileResultTableFieldsTableData adds them; for example row 11, the Stop
            // label, pairs with ShowEnd.
            SetTableProperties(resultTablesFieldsTable);
            resultTablesFieldsTable.SetWidths(TablesColumnsWidth2);
            AddCell(resultTablesFieldsTable, Messages.Report_Size, 0, 0);
            AddCell(resultTablesFieldsTable, Messages.Report_Concentration, 1, 0);
            AddCell(resultTablesFieldsTable, Messages.Report_Height, 2, 0);
            AddCell(resultTablesFieldsTable, Messages.Report_NormalizedArea, 3, 0);
            AddCell(resultTablesFieldsTable, Messages.Report_NormalizedAreaPercentage, 4, 0);
            AddCell(resultTablesFieldsTable, Messages.Report_Resolution, 5, 0);
            AddCell(resultTablesFieldsTable, Messages.Report_RatioNormalizedArea, 6, 0);            
            AddCell(resultTablesFieldsTable, Messages.Report_HeightPercentage, 7, 0);
            AddCell(resultTablesFieldsTable, Messages.Report_Time, 8, 0);
            AddCell(resultTablesFieldsTable, Messages.Report_RelTime, 9, 0);
            AddCell(resultTablesFieldsTable, Messages.Report_Start, 10, 0);
            AddCell(resultTablesFieldsTable, Messages.Report_Stop, 11, 0);
            AddCell(resultTablesFieldsTable, Messages.Report_Area, 12, 0);

            // - Fill the created tables...
            ReportConfiguration reportConfiguration = normalReportExport.ReportConfiguration;
            ExportConfiguration exportConfiguration = normalReportExport.ExportConfiguration;

            // Report values go into column 1 only when a ReportConfiguration exists; otherwise
            // that column stays unwritten. Export values go into column 2 independently, so either
            // column can be empty while the other is filled.
            if (reportConfiguration != null)
            {
                FillTable(overviewFieldsTable, ReportExportType.Report,
                    GetReportProfileOverviewFieldsTableData(reportConfiguration.ReportExportConfigForReport,
                        reportExportProfileType));
                FillTable(sampleInformationFieldsTable, ReportExportType.Report,
                    GetReportProfileSampleInformationFieldsTableData(reportConfiguration.ReportExportConfigForReport));
                FillTable(resultTablesFieldsTable, ReportExportType.Report,
                    GetReportProfileResultTableFieldsTableData(reportConfiguration.ReportExportConfigForReport));                
            }

            if (exportConfiguration != null)
            {
                // The same three getters are reused for the export side, reading
                // ReportExportConfigForExport instead of ReportExportConfigForReport.
                FillTable(overviewFieldsTable, ReportExportType.Export,
                    GetReportProfileOverviewFieldsTableData(exportConfiguration.ReportExportConfigForExport,
                    reportExportProfileType));
                FillTable(sampleInformationFieldsTable, ReportExportType.Export,
                    GetReportProfileSampleInformationFieldsTableData(exportConfiguration.ReportExportConfigForExport));
                FillTable(resultTablesFieldsTable, ReportExportType.Export,
                    GetReportProfileResultTableFieldsTableData(exportConfiguration.ReportExportConfigForExport));                
            }
            
            // Add the tables created to contentTable
            // - Overview field table
            InsertTable(contentTable, overviewFieldsTable, 7, 1);
            // - Sample information field table
            AddCell(contentTable, Messages.Report_SampleInformationFields, 8, 0);
            // The nested tables are inserted after being filled. The label for row 7 was written
            // earlier, while rows 8 and 9 get theirs here.
            InsertTable(contentTable, sampleInformationFieldsTable, 8, 1);
            // - Result table field table
            AddCell(contentTable, Messages.Report_ResultTablesFields, 9, 0);
            InsertTable(contentTable, resultTablesFieldsTable, 9, 1);

            // Content selection is the last of the three normal-profile sections to be added.
            Add(contentTable);
        }

        /// <summary>
        /// Creates the report field lists for QC analysis.
        /// </summary>
        /// <param name="reportExportProfileContent"></param>
        /// <param name="reportExportProfileType"></param>
        /// <remarks>If <paramref name="reportExportProfileContent"/> is null, the method returns.</remarks>
        private void AddReportFieldsTable(ReportExportProfileContent reportExportProfileContent, ReportExportProfileType reportExportProfileType)
        {
            // A null content object prints no report fields section.
            if (reportExportProfileContent == null)
            {
                return;
            }

            // Report fields table...

            // Header
            var reportFieldsTable = new Table(2);
            // Seventeen rows: the title, thirteen shared labels in rows 1 to 13 whose values
            // FillReportExportConfigurationCommon writes into column 1, and three type-specific
            // rows 14 to 16.
            SetTableProperties(reportFieldsTable);
            AddHeaderType2(reportFieldsTable, Messages.ReportFields, 0, 0);
                        
            // Show Lot number of alignment marker
            AddCell(reportFieldsTable, Messages.LotNumberofAlignmentMarker, 1, 0);

            // Show Cartridge-dependent current
            AddCell(reportFieldsTable, Messages.CartridgeDependentCurrent, 2, 0);
            
            // Show Detector test values
            AddCell(reportFieldsTable, Messages.DetectorTestValues, 3, 0);
            
            // Show Dilution Buffer Lot number
            AddCell(reportFieldsTable, Messages.DilutionBufferLotNumber, 4, 0);
            
            // Show Electropherogram
            AddCell(reportFieldsTable, Messages.Report_Electropherogram, 5, 0);
            
            // Show Measurement number
            AddCell(reportFieldsTable, Messages.MeasurementNumber, 6, 0);

            // Show Raw count limit
            AddCell(reportFieldsTable, Messages.Report_RawCountLimit, 7, 0);
            
            // Show Separation Buffer Lot number
            AddCell(reportFieldsTable, Messages.Report_SeparationBufferLotNumber, 8, 0);

            // Show Serial number
            AddCell(reportFieldsTable, Messages.Report_SerialNumber, 9, 0);
            
            // Show Signal height
            AddCell(reportFieldsTable, Messages.Report_SignalHeight, 10, 0);
            
            // Show Signal-to-noise ratio
            AddCell(reportFieldsTable, Messages.Report_SignalToNoiseRatio, 11, 0);

            // Show Size Marker Lot number
            AddCell(reportFieldsTable, Messages.Report_SizeMarkerLotNumber, 12, 0);
            
            // Show Wash Buffer Lot number
            AddCell(reportFieldsTable, Messages.Report_WashBufferLotNumber, 13, 0);

            // Cartridge DNA QC adds material lot number, material number and peak resolution in
            // rows 14 to 16.
            if (reportExportProfileType == ReportExportProfileType.QCCartridgeDna)
            {
                // Show Materials Lot number
                AddCell(reportFieldsTable, Messages.Report_MaterialLotNumber, 14, 0);
                
                // Show Materials number and version
                AddCell(reportFieldsTable, Messages.Report_MaterialNumber, 15, 0);

                // Show Peak resolution (DNA specific)
                AddCell(reportFieldsTable, Messages.Report_PeakResolution, 16, 0);

                // The content is cast to the DNA configuration subtype. The shared flags and both
                // material flags are filled only when CartridgeReportExportConfiguration exists,
                // while the peak resolution flag comes from the outer object and is written in
                // every case of this branch.
                var dnaQCReportContent = (QCCartridgeDnaReportExportConfiguration)reportExportProfileContent;

                if (dnaQCReportContent.CartridgeReportExportConfiguration != null)
                {
                    FillReportExportConfigurationCommon(
                        dnaQCReportContent.CartridgeReportExportConfiguration.ReportExportConfigurationCommon, reportFieldsTable);
                    AddCell(reportFieldsTable, dnaQCReportContent.CartridgeReportExportConfiguration.ShowMaterialLotNumber.ToString(CultureInfo.CurrentCulture), 14, 1);
                    AddCell(reportFieldsTable, dnaQCReportContent.CartridgeReportExportConfiguration.ShowMaterialNumber.ToString(CultureInfo.CurrentCulture), 15, 1);
                }

                AddCell(reportFieldsTable, dnaQCReportContent.ShowPeakResolution.ToString(CultureInfo.CurrentCulture), 16, 1);
            }
            else if (reportExportProfileType == ReportExportProfileType.QCCartridgeRna)
            {
                // Show Materials Lot number
                AddCell(reportFieldsTable, Messages.Report_MaterialLotNumber, 14, 0);
                
                // Show Materials number and version
                AddCell(reportFieldsTable, Messages.Report_MaterialNumber, 15, 0);

                // Show 28S/18S Rratio (RNA specific)
                AddCell(reportFieldsTable, Messages.Report_28S18SRatio, 16, 0);
                
                // Same pattern for RNA cartridges: shared and material flags come from
                // CartridgeReportExportConfiguration when present, and the 28S/18S ratio flag
                // comes from the outer object.
                var rnaQCReportContent = (QCCartridgeRnaReportExportConfiguration)reportExportProfileContent;

                if (rnaQCReportContent.CartridgeReportExportConfiguration != null)
                {
                    FillReportExportConfigurationCommon(
                        rnaQCReportContent.CartridgeReportExportConfiguration.ReportExportConfigurationCommon, reportFieldsTable);
                    AddCell(reportFieldsTable, rnaQCReportContent.CartridgeReportExportConfiguration.ShowMaterialLotNumber.ToString(CultureInfo.CurrentCulture), 14, 1);
                    AddCell(reportFieldsTable, rnaQCReportContent.CartridgeReportExportConfiguration.ShowMaterialNumber.ToString(CultureInfo.CurrentCulture), 15, 1);
                }

                AddCell(reportFieldsTable, rnaQCReportContent.Show28S18SRatio.ToString(CultureInfo.CurrentCulture), 16, 1);
            }
            else // InstrumentQC
            {                
                // Show Background Peak to Peak noise (Instrument specific)
                AddCell(reportFieldsTable, Messages.Report_BackgroundPeaktoPeakNoise, 14, 0);
                
                // Show Baseline Value (Instrument specific)
                AddCell(reportFieldsTable, Messages.Report_BaselineValue, 15, 0);
                
                // Show Saturation limit (Instrument specific)
                AddCell(reportFieldsTable, Messages.Report_SaturationLimit, 16, 0);

                // Every type other than the two cartridge QC types is treated as instrument QC and
                // cast to QCInstReportExportConfiguration. Its three specific flags sit directly
                // on that object, as does the shared configuration.
                var instReportContent = (QCInstReportExportConfiguration)reportExportProfileContent;

                if (instReportContent != null)
                {
                    FillReportExportConfigurationCommon(instReportContent.ReportExportConfigurationCommon, reportFieldsTable);
                    AddCell(reportFieldsTable, instReportContent.ShowBackgroundPeaktoPeakNoise.ToString(CultureInfo.CurrentCulture), 14, 1);
                    AddCell(reportFieldsTable, instReportContent.ShowBaselineValue.ToString(CultureInfo.CurrentCulture), 15, 1);
                    AddCell(reportFieldsTable, instReportContent.ShowSaturationLimit.ToString(CultureInfo.CurrentCulture), 16, 1);
                }
            }
            // Added once, after whichever branch filled its value cells.
            Add(reportFieldsTable);
        }

        /// <summary>
        /// Writes the thirteen shared QC flags into column 1 of rows 1 to 13, in the same order as
        /// the labels written by AddReportFieldsTable. When either argument is null it returns
        /// without writing, so those rows keep only their labels.
        /// </summary>
        private void FillReportExportConfigurationCommon(QCReportExportConfigurationCommon common, Table reportFieldsTable)
        {
            if (common == null || reportFieldsTable == null)
            {
                return;
            }

            AddCell(reportFieldsTable, common.ShowAlignmentMarkerLotNumber.ToString(CultureInfo.CurrentCulture), 1, 1);
            AddCell(reportFieldsTable, common.ShowCartridgeDependentCurrent.ToString(CultureInfo.CurrentCulture), 2, 1);
            AddCell(reportFieldsTable, common.ShowDetectorTestValues.ToString(CultureInfo.CurrentCulture), 3, 1);
            AddCell(reportFieldsTable, common.ShowDilutionBufferLotNumber.ToString(CultureInfo.CurrentCulture), 4, 1);
            AddCell(reportFieldsTable, common.ShowElectropherogram.ToString(CultureInfo.CurrentCulture), 5, 1);
            AddCell(reportFieldsTable, common.ShowMeasurementNumber.ToString(CultureInfo.CurrentCulture), 6, 1);
            AddCell(reportFieldsTable, common.ShowRawCountLimit.ToString(CultureInfo.CurrentCulture), 7, 1);
            AddCell(reportFieldsTable, common.ShowSeparationBufferLotNumber.ToString(CultureInfo.CurrentCulture), 8, 1);
            AddCell(reportFieldsTable, common.ShowSerialNumber.ToString(CultureInfo.CurrentCulture), 9, 1);
            AddCell(reportFieldsTable, common.ShowSignalHeight.ToString(CultureInfo.CurrentCulture), 10, 1);
            AddCell(reportFieldsTable, common.ShowSignalToNoiseRatio.ToString(CultureInfo.CurrentCulture), 11, 1);
            AddCell(reportFieldsTable, common.ShowSizeMarkerLotNumber.ToString(CultureInfo.CurrentCulture), 12, 1);
            AddCell(reportFieldsTable, common.ShowWashBufferLotNumber.ToString(CultureInfo.CurrentCulture), 13, 1);
        }

        /// <summary>
        /// Fills the table using the data specified in a List.
        /// </summary>
        /// <param name="table">Table to be filled with data.</param>
        /// <param name="reportExportType">Indicates whether the data is from report or export.</param>
        /// <param name="data">List of data used to fill <paramref name="table"/>.</param>
        private void FillTable(Table table, ReportExportType reportExportType, List<string> data)
        {
            // A null list, which the getters return for a null ReportExportConfig, writes nothing
            // and leaves that column unwritten.
            if (data == null)
            {
                return;
            }

            int row;

            // The value chosen here is passed as the column argument of AddCell: Report goes to
            // column 1 and Export to column 2, matching the heading strip in
            // AddContentSelectionTable.
            if (reportExportType == ReportExportType.Report)
            {
                row = 1;
            }
            else
            {
                row = 2;
            }

            // Item i goes into row i, so the list order must follow the label order of the target
            // table. For example, the fourth item of the result-fields list lands in row 3, the
            // normalized area row.
            for (int i = 0; i < data.Count; i++)
            {
                AddCell(table, data[i], i, row);
            }
        }

        /// <summary>
        /// Creates a List of report configuration results from the ReportPeakTableLayoutConfiguration object specified.
        /// </summary>
        /// <param name="reportExportConfig">ReportExportConfig object used to create the list.</param>
        /// <returns>The List of report configuration results.</returns>
        private List<string> GetReportProfileResultTableFieldsTableData(ReportExportConfig reportExportConfig)
        {            
            // A null config returns null, which the private FillTable overload treats as nothing
            // to write.
            if (reportExportConfig == null)
            {
                return null;
            }

            var list = new List<string>();

            // Matches the thirteen labels of the result-fields table. Padding with that many empty
            // strings writes blank cells into every row when the layout configuration is missing.
            const int ItemsCount = 13;
            ReportPeakTableLayoutConfiguration reportPeakTableLayoutConfig = reportExportConfig.ReportPeakTableLayoutConfiguration;
            if (reportPeakTableLayoutConfig == null)
            {
                AddEmptyItems(list, ItemsCount);
                return list;
            }

            // The order is tied to label rows 0 to 12 in AddContentSelectionTable. Inserting or
            // reordering a flag here shifts every following value onto the wrong label.
            list.Add(reportPeakTableLayoutConfig.ShowSize.ToString(CultureInfo.CurrentCulture));
            list.Add(reportPeakTableLayoutConfig.ShowConcentration.ToString(CultureInfo.CurrentCulture));
            list.Add(reportPeakTableLayoutConfig.ShowHeight.ToString(CultureInfo.CurrentCulture));
            list.Add(reportPeakTableLayoutConfig.ShowNormalizedArea.ToString(CultureInfo.CurrentCulture));
            list.Add(reportPeakTableLayoutConfig.ShowNormalizedAreaPercent.ToString(CultureInfo.CurrentCulture));
            list.Add(reportPeakTableLayoutConfig.ShowResolution.ToString(CultureInfo.CurrentCulture));            
            list.Add(reportPeakTableLayoutConfig.ShowRatioNormalizedArea.ToString(CultureInfo.CurrentCulture));            
            list.Add(reportPeakTableLayoutConfig.ShowHeightPercent.ToString(CultureInfo.CurrentCulture));
            list.Add(reportPeakTableLayoutConfig.ShowTime.ToString(CultureInfo.CurrentCulture));
            list.Add(reportPeakTableLayoutConfig.ShowReltime.ToString(CultureInfo.CurrentCulture));
            list.Add(reportPeakTableLayoutConfig.ShowStart.ToString(CultureInfo.CurrentCulture));
            list.Add(reportPeakTableLayoutConfig.ShowEnd.ToString(CultureInfo.CurrentCulture));
            list.Add(reportPeakTableLayoutConfig.ShowArea.ToString(CultureInfo.CurrentCulture));

            return list;
        }

        /// <summary>
        /// Adds a number of empty items to the specified list.
        /// </summary>
        /// <param name="list">The list where the items are added.</param>
        /// <param name="count">Number of empty items to add.</param>
        private void AddEmptyItems(List<string> list, int count)
        {
            // A count of zero or less adds nothing.
            for (int i = 0; i < count; i++)
            {
                list.Add(string.Empty);
            }
        }

        /// <summary>
        /// Creates a List of report configuration overview results from the ReportExportConfig object specified.
        /// </summary>
        /// <param name="reportExportConfig">ReportExportConfig object used to create the list.</param>
        /// <returns>The List of report configuration overview results.</returns>
        private List<string> GetReportProfileOverviewFieldsTableData(ReportExportConfig reportExportConfig, ReportExportProfileType reportExportProfileType)
        {            
            // A null config returns null, so the overview column for that side stays unwritten.
            if (reportExportConfig == null)
            {
                return null;
            }

            var list = new List<string>();
            
            // The first two items, plate comment and user id, are always present, as empty strings
            // when the header configuration is missing, so the later items keep their row
            // positions.
            if (reportExportConfig.ReportLayoutConfigurationOverviewHeader != null)
            {
                list.Add(reportExportConfig.ReportLayoutConfigurationOverviewHeader.ShowExperimentPlateComment.ToString(CultureInfo.CurrentCulture));                
                list.Add(reportExportConfig.ReportLayoutConfigurationOverviewHeader.ShowUserId.ToString(CultureInfo.CurrentCulture));
            }
            else
            {
                list.Add(string.Empty);
                list.Add(string.Empty);
            }

            // Overview Content
            if (reportExportConfig.ReportLayoutConfigurationOverviewContent == null)
            {
                // Without overview content the list stops after two items, so rows 2 to 4 of the
                // overview field table get no value cells on this side.
                return list;
            }

            list.Add(reportExportConfig.ReportLayoutConfigurationOverviewContent.ShowGelOverview.ToString(CultureInfo.CurrentCulture));
            list.Add(reportExportConfig.ReportLayoutConfigurationOverviewContent.ShowElectropherogramOverview.ToString(CultureInfo.CurrentCulture));

            // The fifth item depends on the profile type: DNA reads the binary peak result table
            // flag and any other type the RNA result table flag, each through a cast of the
            // overview content to the matching subtype.
            if (reportExportProfileType == ReportExportProfileType.Dna)
            {
                var dnaContent = (ReportLayoutConfigurationOverviewContentDna)reportExportConfig.ReportLayoutConfigurationOverviewContent;
                if (dnaContent != null)
                {
                    list.Add(dnaContent.ShowBinaryPeakResultTable.ToString(CultureInfo.CurrentCulture));
                }
                else
                {
                    list.Add(string.Empty);
                }
            }
            else
            {
                var rnaContent = (ReportLayoutConfigurationOverviewContentRna)reportExportConfig.ReportLayoutConfigurationOverviewContent;
                if (rnaContent != null)
                {
                    list.Add(rnaContent.ShowRnaResultTable.ToString(CultureInfo.CurrentCulture));
                }
                else
                {
                    list.Add(string.Empty);
                }
            }
            // Holds two or five items depending on which configuration parts exist.
            return list;
        }

        /// <summary>
        /// Creates a print layout for a report export profile.
        /// </summary>        
        /// <param name="reportExportProfile"></param>
        /// <param name="status"></param>
        public void CreateReportExportProfilePrintLayout(ReportExportProfile reportExportProfile, string status)
        {
            if (reportExportProfile == null || String.IsNullOrEmpty(reportExportProfile.Name))
            {
                return;
            }

            try
            {
                var table = new Table(2);
                SetTableProperties(table);
                // Uses the 45:100 widths shared with the option tables, so the label column takes
                // about 31 % of the width (45 of 145).
                table.SetWidths(TablesColumnsWidth1);

                AddHeaderType1(table, Messages.Report_ReportExportProfileHeader, 0, 0);
                AddCell(table, Messages.Report_Name, 1, 0);
                AddCell(table, reportExportProfile.Name, 1, 1);
                AddCell(table, Messages.Report_LastModificationDate, 2, 0);
                AddCell(table, reportExportProfile.LastChange.ToString(CultureInfo.CurrentCulture), 2, 1);
                AddCell(table, Messages.Report_User, 3, 0);
                AddCell(table, reportExportProfile.UserId, 3, 1);

                // The header table is added before any content section, so name, date and user
                // head the report export printout.
                Add(table);

                // Normal DNA and RNA profiles print report options, export options and content
                // selection, in that order, from the NormalReportExport content. Every other type
                // goes to the QC report fields table.
                if (reportExportProfile.ReportExportProfileType == ReportExportProfileType.Dna
                    || reportExportProfile.ReportExportProfileType == ReportExportProfileType.Rna)
                {
                    // The cast assumes DNA and RNA profiles carry a NormalReportExport. The null
                    // check skips all three sections when there is no content.
                    var normalReportExport = (NormalReportExport)reportExportProfile.ReportExportProfileContent;
                    if (normalReportExport != null)
                    {
                        AddReportOptionsTable(normalReportExport.ReportConfiguration);
                        AddExportOptionsTable(normalReportExport.ExportConfiguration);
                        AddContentSelectionTable(normalReportExport, reportExportProfile.ReportExportProfileType);
                    }
                }
                else
                {
                    ReportExportProfileContent qcReportExportContent = reportExportProfile.ReportExportProfileContent;
                    if (qcReportExportContent != null)
                    {
                        // The profile type is passed on because AddReportFieldsTable casts the
                        // content according to it and picks its type-specific rows from it.
                        AddReportFieldsTable(qcReportExportContent, reportExportProfile.ReportExportProfileType);
                    }
                }

                // Add status entry
                if (!string.IsNullOrEmpty(status))
                {
                    // As in the other builders, the status row comes last and is left out for an
                    // empty status.
                    var table2 = new Table(2);
                    SetTableProperties(table2);
                    AddCell(table2, Messages.Report_Status, 0, 0);
                    AddCell(table2, status, 0, 1);
                    Add(table2);
                }
            }
            catch (Exception ex)
            {
                // Wrapped with an empty message and the original exception as inner exception.
                throw new WelreviaProfileServiceException(string.Empty, ex);
            }
        }        

        #region TableData
        /// <summary>
        /// Gets the TableData for BinaryPeakDefinitionTable
        /// </summary>
        private TableData GetBinaryPeakDefinitionTableData(BinaryPeakDefinitionTable data)
        {
            if (data == null)
            {
                return null;
            }

            // Cells are added row by row, three per peak (name, position, tolerance), matching
            // ColumnCount 3 and the three-column table built by the caller.
            var table = new TableData();
            table.ColumnCount = 3;           
            for (int i = 0; i < data.PeakList.Count; i++)
            {
                table.AddTableEntry(new TableEntry(data.PeakList[i].Name, ContentStyle.Text));
                // For size tables each peak is cast to the size entry and printed with default
                // conversion plus the bp unit. Otherwise it is cast to the reltime entry and
                // printed with two decimals.
                if (data.BinaryPeakTableType == BinaryPeakTableType.Size)
                {
                    var size = ((BinaryPeakDefinitionSizeEntry)data.PeakList[i]).Size + " " + Messages.Report_bp;
                    table.AddTableEntry(new TableEntry(size, ContentStyle.Numeric));

                }
                else
                {
                    var reltime = ((BinaryPeakDefinitionReltimeEntry)data.PeakList[i]).Reltime.ToString("0.00", CultureInfo.CurrentCulture);
                    table.AddTableEntry(new TableEntry(reltime, ContentStyle.Numeric));
                }

                // Tolerance is printed with two decimals and the percentage unit, e.g. 5 becomes
                // 5.00 followed by a space and the percentage text.
                var tolerance = data.PeakList[i].Tolerance.ToString("0.00", CultureInfo.CurrentCulture) + " " + Messages.Report_Percentage;
                table.AddTableEntry(new TableEntry(tolerance, ContentStyle.Numeric));                
            }
            
            return table;            
        }

        /// <summary>
        /// Gets the TableData for AnalysisProfile: ParameterBaselineFilter
        /// </summary>
        private TableData GetAnalysisProfileBaselineFilterTableData(AnalysisProfile data)
        {
            // An empty parameter set returns null rather than an empty table, which lets the
            // caller leave the section out.
            if (data == null || data.ParameterSetBaselineFilter.Count == 0)
            {
                return null;
            }
            
            var table = new TableData();
            table.ColumnCount = 2;
            // Two cells per entry: the start in minutes and the window in seconds, both with two
            // decimals; for example a start of 1.5 prints as 1.50 followed by the minutes unit.
            for (int i = 0; i < data.ParameterSetBaselineFilter.Count; i++)
            {
                string start = data.ParameterSetBaselineFilter[i].Start.ToString("0.00", CultureInfo.CurrentCulture) + " " + Messages.Report_min;
                table.AddTableEntry(new TableEntry(start, ContentStyle.Numeric));

                string window = data.ParameterSetBaselineFilter[i].Window.ToString("0.00", CultureInfo.CurrentCulture) + " " + Messages.Report_Sec;
                table.AddTableEntry(new TableEntry(window, ContentStyle.Numeric));                
            }

            return table;            
        }

        /// <summary>
        /// Gets the TableData for AnalysisProfile: ParameterPositiveThreshold
        /// </summary>
        private TableData GetAnalysisProfilePositiveThresholdTableData(AnalysisProfile data)
        {
            if (data == null || data.ParameterSetPositiveThreshold.Count == 0)
            {
                return null;
            }

            var table = new TableData();
            table.ColumnCount = 2;

            string thresholdType;
            // The unit is chosen once, from the first entry's ThresholdValueType, and applied to
            // every row. Indexing entry 0 is possible because the guard above rules out an empty
            // set.
            switch (data.ParameterSetPositiveThreshold[0].ThresholdValueType)
            {
                case ThresholdType.FixedLevel:
                    thresholdType = Messages.Report_RFU;
                    break;
                case ThresholdType.Percentage:
                    thresholdType = Messages.Report_Percentage;
                    break;
                case ThresholdType.SignalToNoise:
                    thresholdType = Messages.Report_SignalToNoise;
                    break;
                default:
                    // Any other type leaves the unit text empty, so the value ends with the
                    // separating space and nothing after it.
                    thresholdType = string.Empty;
                    break;
            }

            for (int i = 0; i < data.ParameterSetPositiveThreshold.Count; i++)
            {
                string start = data.ParameterSetPositiveThreshold[i].Start.ToString("0.00", CultureInfo.CurrentCulture) + " " + Messages.Report_min;
                table.AddTableEntry(new TableEntry(start, ContentStyle.Numeric));

                // Two decimals plus the unit chosen above, e.g. 2 with FixedLevel prints as 2.00
                // followed by the RFU text.
                string thresholdValue = data.ParameterSetPositiveThreshold[i].ThresholdValue.ToString("0.00", CultureInfo.CurrentCulture) + " " + thresholdType;
                table.AddTableEntry(new TableEntry(thresholdValue, ContentStyle.Numeric));                
            }

            return table;            
        }

        /// <summary>
        /// Gets the TableData for AnalysisProfile: ParameterMinimumDistance
        /// </summary>
        private TableData GetAnalysisProfileMinimumDistanceTableData(AnalysisProfile data)
        {
            if (data == null || data.ParameterSetMinimumDistance.Count == 0)
            {
                return null;
            }

            var table = new TableData();
            table.ColumnCount = 2;
            // Two cells per entry: the start in minutes and the minimum distance in seconds, both
            // with two decimals.
            for (int i = 0; i < data.ParameterSetMinimumDistance.Count; i++)
            {
                string start = data.ParameterSetMinimumDistance[i].Start.ToString("0.00", CultureInfo.CurrentCulture) + " " + Messages.Report_min;
                table.AddTableEntry(new TableEntry(start, ContentStyle.Numeric));

                string minDistance = data.ParameterSetMinimumDistance[i].MinimumDistanceValue.ToString("0.00", CultureInfo.CurrentCulture) + " " + Messages.Report_Sec;
                table.AddTableEntry(new TableEntry(minDistance, ContentStyle.Numeric));                
            }

            return table;            
        }

        /// <summary>
        /// Gets the TableData for AnalysisProfile: ParameterSuspensionIntegration
        /// </summary>
        private TableData GetAnalysisProfileSuspendIntegrationTableData(AnalysisProfile data)
        {
            if (data == null || data.ParameterSetSuspensionIntegration.Count == 0)
            {
                return null;
            }

            var table = new TableData();
            table.ColumnCount = 2;
            // Two cells per entry: start and end, both in minutes with two decimals; for example 3
            // and 4.25 print as 3.00 and 4.25.
            for (int i = 0; i < data.ParameterSetSuspensionIntegration.Count; i++)
            {
                string start = data.ParameterSetSuspensionIntegration[i].Start.ToString("0.00", CultureInfo.CurrentCulture) + " " + Messages.Report_min;
                table.AddTableEntry(new TableEntry(start, ContentStyle.Numeric));

                string end = data.ParameterSetSuspensionIntegration[i].End.ToString("0.00", CultureInfo.CurrentCulture) + " " + Messages.Report_min;
                table.AddTableEntry(new TableEntry(end, ContentStyle.Numeric));                
            }

            return table;            
        }

        /// <summary>
        /// Gets the TableData for SizeMarker
        /// </summary>
        private TableData GetSizeMarkerTableData(SizeMarker data)
        {
            // A null marker, table or entry list returns null. An empty entry list, by contrast,
            // returns a TableData with no entries.
            if (data == null || data.SizeMarkerTable == null || data.SizeMarkerTable.TableEntry == null)
            {
                return null;
            }

            var table = new TableData();
            table.ColumnCount = 2;
            for (int i = 0; i < data.SizeMarkerTable.TableEntry.Count; i++)
            {
                string size;
                // DNA markers use the bp unit and every other run mode the nt unit. The size uses
                // default conversion, while the concentration gets two decimals and the
                // concentration unit.
                if (data.SizeMarkerType == RunMode.Dna)
                {
                    size = data.SizeMarkerTable.TableEntry[i].Size + " " + Messages.Report_bp;
                }
                else
                {
                    size = data.SizeMarkerTable.TableEntry[i].Size + " " + Messages.nt;
                }
                table.AddTableEntry(new TableEntry(size, ContentStyle.Numeric));
                
                string conc = data.SizeMarkerTable.TableEntry[i].Concentration.ToString("0.00", CultureInfo.CurrentCulture) + " " + Messages.Report_concUnit;
                table.AddTableEntry(new TableEntry(conc, ContentStyle.Numeric));
            }

            return table;
        }

        /// <summary>
        /// Gets the TableData for AlignmentMarker
        /// </summary>
        private TableData GetAlignmentMarkerTableData(AlignmentMarker data)
        {
            if (data == null || data.MarkerTable == null || data.MarkerTable.TableEntry == null)
            {
                return null;
            }

            var table = new TableData();
            table.ColumnCount = 2;
            for (int i = 0; i < data.MarkerTable.TableEntry.Count; i++)
            {
                string size;
                // TwoPeaks markers use the nt unit and any other Peaks value bp. The concentration
                // is formatted the same way as for size markers.
                if (data.AlignmentMarkerType == Peaks.TwoPeaks)
                {
                    size = data.MarkerTable.TableEntry[i].Size + " " + Messages.nt;
                }
                else
                {
                    size = data.MarkerTable.TableEntry[i].Size + " " + Messages.Report_bp;
                }
                table.AddTableEntry(new TableEntry(size, ContentStyle.Numeric));

                string conc = data.MarkerTable.TableEntry[i].Concentration.ToString("0.00", CultureInfo.CurrentCulture) + " " + Messages.Report_concUnit;
                table.AddTableEntry(new TableEntry(conc, ContentStyle.Numeric));
            }

            return table;
        }

        /// <summary>
        /// Gets the TableData for ReferenceMarkerTable
        /// </summary>
        private TableData GetReferenceMarkerTableData(ReferenceMarkerTable data, RunMode mode)
        {
            // Unlike the marker getters, an empty entry list also returns null here, so the caller
            // leaves out the whole wrapper table.
            if (data == null || data.TableEntry == null || data.TableEntry.Count == 0)
            {
                return null;
            }

            var table = new TableData();
            table.ColumnCount = 4;
            for (int i = 0; i < data.TableEntry.Count; i++)
            {
                // Four cells per entry: relative time in seconds and normalized area without a
                // unit, both with two decimals, then size with the unit for the mode, then
                // concentration with two decimals.
                string cellContent = data.TableEntry[i].RelTime.ToString("0.00", CultureInfo.CurrentCulture) + " " + Messages.Report_Sec;
                table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Numeric));

                cellContent = data.TableEntry[i].NormArea.ToString("0.00", CultureInfo.CurrentCulture);
                table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Numeric));

                // The mode comes from the caller, which passes the table's own
                // ReferenceMarkerTableType.
                if (mode == RunMode.Dna)
                {
                    cellContent = data.TableEntry[i].Size + " " + Messages.Report_bp;
                }
                else
                {
                    cellContent = data.TableEntry[i].Size + " " + Messages.nt;
                }
                table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Numeric));

                cellContent = data.TableEntry[i].Concentration.ToString("0.00", CultureInfo.CurrentCulture) + " " + Messages.Report_concUnit;
                table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Numeric));
            }

            return table;
        }

        /// <summary>
        /// Gets the TableData for Method
        /// </summary>
        private TableData GetMethodProfileTableData(ObjectModel.Models.ProfileData.MethodData.Method data)
        {
            if (data == null || data.Actions == null || data.Actions.Count == 0)
            {
                return null;
            }

            var table = new TableData();
            table.ColumnCount = 4;
            for (int i = 0; i < data.Actions.Count; i++)
            {
                // Action and Position print as enum names. The voltage gets two decimals and the
                // KV unit message, and the duration uses default current-culture formatting with
                // the seconds unit.
                string cellContent = data.Actions[i].Action.ToString();
                table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Text));

                cellContent = data.Actions[i].Voltage.ToString("0.00", CultureInfo.CurrentCulture) + " " + Messages.Report_KV;
                table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Numeric));

                cellContent = data.Actions[i].Duration.ToString(CultureInfo.CurrentCulture) + " " + Messages.Report_Sec;
                table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Numeric));

                cellContent = data.Actions[i].Position.ToString();
                table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Text));
            }

            return table;
        }

        /// <summary>
        /// Gets the TableData for RunProfile
        /// </summary>
        private TableData GetRunProfileTableData(ObjectModel.Models.ProfileData.RunProfileData.RunProfile data)
        {
            if (data == null || data.RunProfileEntryList == null || data.RunProfileEntryList.Count == 0)
            {
                return null;
            }

            var table = new TableData();
            table.ColumnCount = 6;
            for (int i = 0; i < data.RunProfileEntryList.Count; i++)
            {
                // The first cell is the name of the method that the run entry refers to.
                string cellContent = data.RunProfileEntryList[i].Method.Name;
                table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Text));
                
                // The range text comes from GetSelectedRowRange, which returns an empty string for
                // a null row list.
                cellContent = GetSelectedRowRange(data.RunProfileEntryList[i].SelectedRows);
                table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Text));

                if (data.RunProfileEntryList[i].SamplePosition != null)
                {
                    var translator = new EnumTranslator<ColumnId>();
                    string columnLetter = translator.Translate(data.RunProfileEntryList[i].SamplePosition.Column).Translation;                    
                    // The marker cell is the row value followed directly by the translated column
                    // text, with no separator between them.
                    cellContent = data.RunProfileEntryList[i].SamplePosition.Row + columnLetter;
                }
                else
                {
                    cellContent = string.Empty;
                }

                table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Text));

                // The injection time and the repeat count are both formatted with the current
                // culture and styled as numeric.
                cellContent = data.RunProfileEntryList[i].OverwrittenSampleInjectionTime.ToString(CultureInfo.CurrentCulture);
                table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Numeric));
                
                cellContent = data.RunProfileEntryList[i].Repeats.ToString(CultureInfo.CurrentCulture);
                table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Numeric));
            
                // Runs equals repeats times the selected row count when repeats is positive,
                // otherwise just the row count. For example, 3 repeats over 4 rows gives 12, and 0
                // repeats over 4 rows gives 4. A null row list writes an empty cell, so each entry
                // still has six cells.
                if (data.RunProfileEntryList[i].SelectedRows != null)
                {
                    int rowsToRun;
                    if (data.RunProfileEntryList[i].Repeats > 0) 
                    {
                        rowsToRun = data.RunProfileEntryList[i].Repeats * data.RunProfileEntryList[i].SelectedRows.Count;
                    }
                    else
                    {
                        rowsToRun = data.RunProfileEntryList[i].SelectedRows.Count;
                    }

                    table.AddTableEntry(new TableEntry(rowsToRun.ToString(CultureInfo.CurrentCulture), ContentStyle.Numeric));
                }
                else
                {
                    table.AddTableEntry(new TableEntry(string.Empty, ContentStyle.Numeric));
                }
            }

            return table;
        }

        /// <summary>
        /// Gets the TableData for QCAnalysisCartridge: ResolutionTable
        /// </summary>
        private TableData GetQCCartridgeResolutionTableData(QCAnalysisCartridge data)
        {
            if (data == null || data.ResolutionTable == null || data.ResolutionTable.Count == 0)
            {
                return null;
            }

            var table = new TableData();
            table.ColumnCount = 6;
            for (int i = 0; i < data.ResolutionTable.Count; i++)
            {
                // Null entries are skipped entirely, with no cells emitted for them, so the
                // six-column grid stays aligned for the entries that follow.
                if (data.ResolutionTable[i] == null)
                {
                    continue;
                }

                string cellContent = data.ResolutionTable[i].ResolutionCriteriaType.ToString();
                table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Text));
                // Number criteria write their value plus two empty tolerance cells. Reltime
                // criteria write their value and the negative and positive tolerances with two
                // decimals. Either way four cells come before the Rmin/Rmax pair, keeping six
                // cells per row.
                if (data.ResolutionTable[i].ResolutionCriteriaType == ResolutionCriteriaType.Number)
                {
                    cellContent = ((ResolutionTableCriteriaNumberEntry)data.ResolutionTable[i]).EntryValue.ToString(CultureInfo.CurrentCulture);
                    table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Numeric));

                    // For height, tolerances and Rmax/Rmin limits are not applicable
                    // So additional cells are added but make empty
                    table.AddTableEntry(new TableEntry(string.Empty, ContentStyle.Numeric));
                    table.AddTableEntry(new TableEntry(string.Empty, ContentStyle.Numeric));
                }
                else
                {
                    cellContent = ((ResolutionTableCriteriaReltimeEntry)data.ResolutionTable[i]).EntryValue.ToString(CultureInfo.CurrentCulture);
                    table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Numeric));

                    cellContent = ((ResolutionTableCriteriaReltimeEntry)data.ResolutionTable[i]).ToleranceNegative.ToString("0.00", CultureInfo.CurrentCulture);
                    table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Numeric));

                    cellContent = ((ResolutionTableCriteriaReltimeEntry)data.ResolutionTable[i]).TolerancePositive.ToString("0.00", CultureInfo.CurrentCulture);
                    table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Numeric));
                }

                // Without ResolutionMinMax both limit cells are empty. Otherwise the limits print
                // with three decimals, e.g. 1.5 as 1.500.
                if (data.ResolutionTable[i].ResolutionMinMax == null)
                {
                    table.AddTableEntry(new TableEntry(string.Empty, ContentStyle.Numeric));
                    table.AddTableEntry(new TableEntry(string.Empty, ContentStyle.Numeric));
                }
                else
                {
                    cellContent = data.ResolutionTable[i].ResolutionMinMax.LowerLimit.ToString("0.000", CultureInfo.CurrentCulture);
                    table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Numeric));

                    cellContent = data.ResolutionTable[i].ResolutionMinMax.UpperLimit.ToString("0.000", CultureInfo.CurrentCulture);
                    table.AddTableEntry(new TableEntry(cellContent, ContentStyle.Numeric));
                }
            }

            return table;
        }

        /// <summary>
        /// Gets the selected row range
        /// </summary>
        /// <param name="rowIds">The set of RowIds to be configured</param>
        /// <returns>Returns a string contains the selected RowIds</returns>
        private string GetSelectedRowRange(WelreviaObservableList<RowId> rowIds)
        {
            if (rowIds == null)
            {
                return string.Empty;
            }

            // Each RowId is converted with ToString first; the length checks below work on that
            // text.
            string[] tempRowId = new string[rowIds.Count];
            for (int i = 0; i < rowIds.Count; i++)
            {
                tempRowId[i] = rowIds[i].ToString();
            }

            // Check if the adjacent rows are selected
            // If two adjacent rows are selected, "-" should be displayed in place of ","
            string seperator = string.Empty;
            // Single-character texts are kept as they are. A two-character text becomes its first
            // character, the comma message and its last character. A longer text is reduced to its
            // first character, the hyphen message and its last character, so "ABCD" becomes "A",
            // the hyphen text, then "D".
            for (int i = 0; i < tempRowId.Length; i++)
            {
                if (tempRowId[i].Length == 1)
                {
                    continue;
                }

                if (tempRowId[i].Length == 2)
                {
                    seperator = Messages.Report_Comma;
                }
                else if (tempRowId[i].Length > 1)
                {
                    seperator = Messages.Report_Hyphen;
                }

                // Indexing a string yields a char, but since the separator is a string, char +
                // string concatenates as text instead of adding character codes.
                tempRowId[i] = tempRowId[i][0] + seperator + tempRowId[i][tempRowId[i].Length - 1];
            }

            // Join the array
            return string.Join(Messages.Report_Comma, tempRowId);
        }
        #endregion

        #endregion
    }
}
