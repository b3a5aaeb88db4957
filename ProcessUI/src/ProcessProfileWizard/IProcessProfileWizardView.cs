namespace Welrevia.ProcessUI.ProcessProfileWizard
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the process profile wizard.
    /// </summary>
    public interface IProcessProfileWizardView : IView
    {
    }
}
