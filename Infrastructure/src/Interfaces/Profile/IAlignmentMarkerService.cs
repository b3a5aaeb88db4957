using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;

namespace Welrevia.Infrastructure.Interfaces.Profile
{
    /// <summary>
    /// AlignmentMarker IService: loads, lists and saves the alignment marker profiles of the current run mode.
    /// </summary>
    public interface IAlignmentMarkerService : IProfileService<AlignmentMarker>
    {
    }
}
