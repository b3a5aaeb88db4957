using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;

namespace Welrevia.Infrastructure.Interfaces.Profile
{
    /// <summary>
    /// Analysis profiles. The loading, saving, naming and permission members come from
    /// IProfileService.
    /// </summary>
    public interface IAnalysisProfileService : IProfileService<AnalysisProfile>
    {
		/// <summary>
		/// Gets a new Analysis Profile with a default name.
		/// </summary>
		/// <returns>New analysis profile</returns>
		AnalysisProfile NewAnalysisProfile();

		/// <summary>
		/// Returns this profiles type distinctive name component.
		/// </summary>
		/// <returns>Def-Name of this profile.</returns>
		string GetDefaultName();
        
    }
}
