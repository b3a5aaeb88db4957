using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.ResultData;

namespace Welrevia.Infrastructure.Interfaces.Analysis
{
    /// <summary>
    /// The sample must already be analyzed because its peaks drive the interpolation. The
    /// interpolated data comes back as the returned RunSample.
    /// </summary>
    public interface ISizeMarkerInterpolationService : IService
    {
        /// <summary>
        /// Interpolate size based on peaks of a sample and the marker times
        /// </summary>
        /// <param name="runSample">run sample. Used to find peaks. Must be analyzed already</param>
        /// <param name="cartridgeTypeName">cartridge type of the experiment</param>
        /// <param name="sizeMarker">Size marker to interpolate results on</param>
        /// <param name="alignmentMarker">Alignment marker to use</param>
        /// <returns>RunSample with data containing interpolated size</returns>
        RunSample SizeMarkerInterpolation(RunSample runSample, string cartridgeTypeName, SizeMarker sizeMarker, AlignmentMarker alignmentMarker);
    }
}
