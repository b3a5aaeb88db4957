namespace Welrevia.ProcessUI.StepMarker
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the step bar of the process profile wizard.
    /// </summary>
    public interface IStepMarkerView : IView
    {
    }
}
