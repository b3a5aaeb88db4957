namespace Welrevia.ProcessUI.PreviewVisualization
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of a preview (gel image overview or electropherogram superposition).
    /// </summary>
    public interface IPreviewView : IView
    {
    }
}
