namespace Welrevia.InstrumentUI.TroubleshootingFolder
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the troubleshooting folder dialog.
    /// </summary>
    public interface ITroubleshootingFolderView : IView
    {
    }
}
