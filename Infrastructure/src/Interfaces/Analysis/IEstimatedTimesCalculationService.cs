/*
 * Declares a service that computes one double from a size, the size and alignment markers, and the
 * marker sample's peak table.
 */
using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.ResultData;

namespace Welrevia.Infrastructure.Interfaces.Analysis
{
    public interface IEstimatedTimesCalculationService : IService
    {
        double CalculateTimes(int size, SizeMarker sizeMarker, AlignmentMarker alignmentMarker, PeakTable markerSamplePeaks);

    }
}
