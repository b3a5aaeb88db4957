namespace Welrevia.ProcessUI.ProcessEnvironment
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the process environment.
    /// </summary>
    public interface IProcessEnvironmentView : IView
    {
    }
}
