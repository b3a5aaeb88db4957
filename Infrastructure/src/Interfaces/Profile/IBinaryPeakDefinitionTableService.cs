using Welrevia.ObjectModel.Models.ProfileData.AnalysisInstructionData;

namespace Welrevia.Infrastructure.Interfaces.Profile
{
	/// <summary>
	/// Binary peak definition tables. They are handled as profiles through IProfileService.
	/// </summary>
	public interface IBinaryPeakDefinitionTableService : IProfileService<BinaryPeakDefinitionTable>
    {
		/// <summary>
		/// Gets a new Binary Peak Definition Table with a default name.
		/// </summary>
		/// <returns>New Binary Peak Definition Table</returns>
		BinaryPeakDefinitionTable NewBinaryPeakDefinitionTable();

		/// <summary>
		/// Returns this profiles type distinctive name component.
		/// </summary>
		/// <returns>Def-Name of this profile.</returns>
		string GetDefaultName();
    }
}
