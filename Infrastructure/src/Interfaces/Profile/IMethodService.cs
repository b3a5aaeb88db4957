using System.Collections.Generic;
using Welrevia.ObjectModel.Models.Environment;
using Welrevia.ObjectModel.Models.ProfileData.MethodData;
using Welrevia.ObjectModel.Models.Utilities;

namespace Welrevia.Infrastructure.Interfaces.Profile
{
    /// <summary>
    /// Method profiles. IsMethodEditable is documented as true only when the name occurs exactly
    /// once in the given list. By that rule, an empty list gives false.
    /// </summary>
    public interface IMethodService : IProfileService<Method>
    {
		/// <summary>
		/// Gets a new method. The number of steps is limited by the cartridge type.
		/// </summary>
		/// <param name="cartridgeType">Type of the cartridge.</param>
		/// <returns>A new method with a default name</returns>
		Method NewMethod(CartridgeType cartridgeType);

		/// <summary>
		/// Does the given method exist? 
		/// The method to compare must be single time inside a list of methods.
		/// </summary>
		/// <param name="methodName">Name of the method.</param>
		/// <param name="otherMethodNamesList">Other method names list.</param>
		/// <returns><c>true</c> if the name is unambiguous inside the list, otherwise <c>false</c>.</returns>
		bool IsMethodEditable(string methodName, List<string> otherMethodNamesList);

		/// <summary>
		/// Loads the profiles.
		/// </summary>
		/// <param name="cartridgeName">Name of the cartridge.</param>
		/// <param name="method">Marker</param>
		/// <returns>Profile list</returns>
		ProfileList LoadMethodList(string cartridgeName, Method method);

		/// <summary>
		/// Returns this profiles type distinctive name component.
		/// </summary>
		/// <returns>Def-Name of this profile.</returns>
		string GetDefaultName();
    }
}
