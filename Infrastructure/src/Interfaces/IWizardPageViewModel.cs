namespace Welrevia.Infrastructure.Interfaces
{
    /// <summary>
    /// The view model of a page of a wizard.
    /// </summary>
    public interface IWizardPageViewModel : IViewModel
    {
        /// <summary>
        /// Gets or sets a value indicating whether the page is the current page.
        /// </summary>
        bool IsActive { get; set; }

        /// <summary>
        /// Gets a value indicating whether the page can be entered.
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// Gets a value indicating whether the page is shown.
        /// </summary>
        bool IsVisible { get; }

        /// <summary>
        /// Gets a value indicating whether the page's input is valid.
        /// </summary>
        bool IsPageValid { get; }
    }
}
