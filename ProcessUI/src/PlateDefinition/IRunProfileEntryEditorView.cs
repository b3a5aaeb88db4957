namespace Welrevia.ProcessUI.PlateDefinition
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the run profile entry editor.
    /// </summary>
    public interface IRunProfileEntryEditorView : IView
    {
    }
}
