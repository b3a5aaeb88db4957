namespace Welrevia.ProcessUI.PlateDefinition
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the sample row selector.
    /// </summary>
    public interface ISampleRowSelectorView : IView
    {
    }
}
