using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.ProfileData.ProcessProfileData;

namespace Welrevia.Infrastructure.Interfaces.Profile
{
    /// <summary>
    /// Process profiles. Creating one needs both the cartridge type and the process profile type.
    /// </summary>
    public interface IProcessProfileService : IProfileService<ProcessProfile>
    {
		/// <summary>
		/// Gets a new new Process Profile
		/// </summary>
		/// <returns>New cartridge Process Profile</returns>
		ProcessProfile NewProcessProfile(CartridgeType cartridgeType, ProcessProfileType processProfileType);

		/// <summary>
		/// Returns this profiles type distinctive name component.
		/// </summary>
		/// <returns>Def-Name of this profile.</returns>
		string GetDefaultName();

		/// <summary>
		/// Looks only among calibration profiles. checkSignature has the same meaning as in
		/// GetByName.
		/// </summary>
		ProcessProfile GetCalibrationProfileByName(string name, bool checkSignature);
    }
}
