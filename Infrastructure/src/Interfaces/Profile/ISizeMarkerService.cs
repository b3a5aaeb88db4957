using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;
using Welrevia.ObjectModel.Models.Utilities;
namespace Welrevia.Infrastructure.Interfaces.Profile
{
    /// <summary>
    /// Define operation to take care about SizeMarker profiles
    /// </summary>
    public interface ISizeMarkerService : IProfileService<SizeMarker>, IService
    {
        /// <summary>
        /// News the size marker.
        /// </summary>
        /// <param name="runMode">The run mode.</param>
        /// <returns></returns>
        SizeMarker NewSizeMarker(RunMode runMode);
        /// <summary>
        /// Gets the default name.
        /// </summary>
        /// <returns></returns>
        string GetDefaultName();
    }
}
