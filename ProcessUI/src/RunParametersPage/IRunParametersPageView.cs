namespace Welrevia.ProcessUI.RunParametersPage
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the run parameters page of the process profile wizard.
    /// </summary>
    public interface IRunParametersPageView : IView
    {
    }
}
