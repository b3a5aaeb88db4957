namespace Welrevia.Infrastructure.Interfaces.ProcessUI
{
    /// <summary>
    /// The view model of the process environment: run set-up, run and status.
    /// </summary>
    public interface IProcessEnvironmentViewModel : IViewModel, IEnvironmentViewModel
    {
        /// <summary>
        /// Shows the process profile wizard, the status panel and the preview and follows the process events.
        /// </summary>
        void Initialize();
    }
}
