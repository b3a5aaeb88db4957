namespace Welrevia.Infrastructure.GlobalDialogs.AboutDialog
{
    using System.Diagnostics;
    using System.Windows;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Interfaces.GlobalDialogs;

    /// <summary>
    /// Shows the product and its version.
    /// </summary>
    public class AboutDialogViewModel : ModalDialogViewModelBase, IAboutDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AboutDialogViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public AboutDialogViewModel(IAboutDialogView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;
        }

        /// <summary>
        /// Gets the version of the program.
        /// </summary>
        public string Version
        {
            get { return typeof(AboutDialogViewModel).Assembly.GetName().Version.ToString(); }
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns>The button that closed the dialog.</returns>
        public MessageBoxResult ShowDialog()
        {
            return this.ShowView();
        }
    }
}
