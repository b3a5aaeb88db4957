namespace Welrevia.ProcessUI.PlateDefinition
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The preview of the selected rows of a run profile entry.
    /// </summary>
    public interface ISelectedRowsPreview : IView
    {
    }
}
