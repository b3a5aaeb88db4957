namespace Welrevia.ProcessUI.OrderDefinition
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the detector test dialog.
    /// </summary>
    public interface IDetectorTestView : IView
    {
    }
}
