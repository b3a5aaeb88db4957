using Welrevia.ObjectModel.Models.Environment;

namespace Welrevia.Infrastructure.Interfaces.Profile
{
	/// <summary>
	/// Cartridge calibration data, handled as a profile through IProfileService.
	/// </summary>
	public interface ICalibrationDataService : IProfileService<CartridgeCalibrationData>
    {
		/// <summary>
		/// Gets a new new Cartridge CalibrationData
		/// </summary>
		/// <returns>New Cartridge Calibration Data</returns>
		CartridgeCalibrationData NewCartridgeCalibrationData();

		/// <summary>
		/// Returns this profiles type distinctive name component.
		/// </summary>
		/// <returns>Def-Name of this profile.</returns>
		string GetDefaultName();
    }
}
