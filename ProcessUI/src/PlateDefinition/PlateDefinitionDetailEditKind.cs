/*
 * Kind of plate definition detail edit; Unknown, value 0, is the default.
 */
namespace Welrevia.ProcessUI.PlateDefinition
{
    public enum PlateDefinitionDetailEditKind
    {
        Unknown,
        Initialized,
        Add,
        Insert,
        Edit
    }
}
