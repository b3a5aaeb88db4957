using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.ResultData;

namespace Welrevia.Infrastructure.Interfaces.Analysis
{
    public interface IReferenceMarkerService :IService
    {
        /// <summary>
        /// The Create methods take no user, so callers check this permission first.
        /// </summary>
        bool CanUserCreateReferenceMarkerTable();

        /// <summary>
		/// Creates a reference marker table using the passed data. If no result or no sample is passed, returns default reference marker table;
		/// if result and sample are passed, then the method name for the table is taken from the result; defaults are taken for the other properties.
		/// </summary>
		/// <param name="cartridgeId">The cartridgeId to set in the reference marker table</param>
		/// <param name="cartridgeType">cartridgeType name</param>
		/// <param name="runDate">The run date to set in the reference marker table</param>
		/// <param name="methodName">The method name to take</param>
		/// <param name="sample">Sample with peak time information for default method</param>
		/// <param name="sizeMarker">Size marker used for the sample</param>
		/// <param name="alignmentMarker">Alignment marker used for the sample</param>
		/// <returns>The reference marker table.</returns>
		ReferenceMarkerTable CreateReferenceMarkerTable(string cartridgeId, string cartridgeType, System.DateTime runDate, string methodName, RunSample sample, SizeMarker sizeMarker, AlignmentMarker alignmentMarker);

        /// <summary>
        /// RNA variant of CreateReferenceMarkerTable. It takes the same arguments plus the expected
        /// peaks with their times.
        /// </summary>
        ReferenceMarkerTable CreateReferenceMarkerTableRna(string cartridgeId, string cartridgeType, System.DateTime runDate, string methodName, RunSample sample, SizeMarker sizeMarker, AlignmentMarker alignmentMarker, RnaExpectedPeaksWithTimes expectedTimesWithPeaks);

        /// <summary>
        /// Returns nothing, so the marker information ends up on the passed sample itself.
        /// </summary>
        void AddMarkerInformationToSample(RunSample sample, SizeMarker sizeMarker, AlignmentMarker alignmentMarker);
    }
    

}
