using System.Collections.Generic;
using Welrevia.ObjectModel.Models.ResultData;
using Welrevia.ObjectModel.Models.ResultData.QCResultData;
using Welrevia.ObjectModel.Models.ProfileData.ReportExportProfileData;

namespace Welrevia.Infrastructure.Interfaces.ReportExport
{
    /// <summary>
    /// ReportExport Welrevia Service.
    /// </summary>
    public interface IReportExportService : IService
    {
        ///<summary>
        /// Starts the export of the specified Result or one/all specific sample(s) to the specified format(s) including all images, report files, data. Gets a handle for the running State Machine
        ///</summary>
        ///<param name="reportExportProfile">Export profile containing all information about what to export and what not</param>
        ///<param name="result">Result to be exported.</param>
        ///<param name="repAllSamples">Flag indicating to export all sample.</param>
        ///<param name="samplePositionList">List of samples to be exported if <paramref name="repAllSamples"/> equals false. Use null if not applicable.</param>
        ///<returns>Handle to the #statemachine.</returns>
        long StartReportExport(
            ReportExportProfile reportExportProfile,
            Result result,
            bool repAllSamples,
            List<SampleCoordinatesInResult> samplePositionList);

        ///<summary>
        /// Starts the export of the provided QC Result to the specific file formats in a specific directory including images. Gets a handle for the running State Machine.
        ///</summary>
        ///<param name="reportExportProfile">Export profile containing all information about what to export and what not.</param>
        ///<param name="qcResult">QC Result to export.</param>
        ///<param name="showReport">Flag indication whether the main report is to be shown when done exporting.</param>
        ///<returns>Handle to the #statemachine.</returns>
        long StartReportQC(
            ReportExportProfile reportExportProfile,
            QCResult qcResult,
            bool showReport);

        /// <summary>
        /// Aborts execution of current report export task
        /// </summary>
        /// <param name="handleId">Handle Id.</param>
        void Abort(long handleId);

        /// <summary>
        /// Lets a caller check the directory named by the profile before StartReportExport or
        /// StartReportQC. Those methods return a state-machine handle rather than an outcome, so a
        /// bad target would otherwise surface only while the export runs.
        /// </summary>
        bool IsDirectoryValid(ReportExportProfile reportExportProfile);
    }
}
