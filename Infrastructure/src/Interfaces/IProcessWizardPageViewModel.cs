namespace Welrevia.Infrastructure.Interfaces
{
    /// <summary>
    /// The view model of a page of the process wizard.
    /// </summary>
    public interface IProcessWizardPageViewModel : IWizardPageViewModel
    {
    }
}
