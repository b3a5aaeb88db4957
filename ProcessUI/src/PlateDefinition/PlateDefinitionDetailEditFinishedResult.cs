/*
 * Outcome of a finished plate definition detail edit; Success is 0.
 */
namespace Welrevia.ProcessUI.PlateDefinition
{
    public enum PlateDefinitionDetailEditFinishedResult
    {
        Success,
        Cancel
    }
}
