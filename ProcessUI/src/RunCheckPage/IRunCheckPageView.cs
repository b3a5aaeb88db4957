namespace Welrevia.ProcessUI.RunCheckPage
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the run check page of the process profile wizard.
    /// </summary>
    public interface IRunCheckPageView : IView
    {
    }
}
