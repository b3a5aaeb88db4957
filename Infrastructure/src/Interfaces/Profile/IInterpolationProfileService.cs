using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;

namespace Welrevia.Infrastructure.Interfaces.Profile
{
    /// <summary>
    /// Interpolation profiles, handled through IProfileService.
    /// </summary>
    public interface IInterpolationProfileService : IProfileService<InterpolationProfile>
    {
		/// <summary>
		/// Gets a new Interpolation Profile with a default name.
		/// </summary>
		/// <returns>New interpolation profile</returns>
		InterpolationProfile NewInterpolationProfile();

		/// <summary>
		/// Returns this profiles type distinctive name component.
		/// </summary>
		/// <returns>Def-Name of this profile.</returns>
		string GetDefaultName();
    }
}
