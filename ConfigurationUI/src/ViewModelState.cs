/*
 * Names the states a configuration view model can be in, from unloaded context to valid or invalid
 * editing.
 */
namespace Welrevia.ConfigurationUI
{
	public enum ViewModelState
	{
		ContextNotLoaded,
		DataNotSelected,
		DataSelected,
		EditingValid,
		EditingNotValid
	}
}
