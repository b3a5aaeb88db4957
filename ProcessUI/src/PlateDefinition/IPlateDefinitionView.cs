namespace Welrevia.ProcessUI.PlateDefinition
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the plate definition.
    /// </summary>
    public interface IPlateDefinitionView : IView
    {
    }
}
