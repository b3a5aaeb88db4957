namespace Welrevia.ProcessUI.PreviewVisualization
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the process preview visualization.
    /// </summary>
    public interface IPreviewVisualizationView : IView
    {
    }
}
