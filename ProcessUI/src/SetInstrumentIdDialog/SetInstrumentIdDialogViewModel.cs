namespace Welrevia.ProcessUI.SetInstrumentIdDialog
{
    using System.ComponentModel;
    using System.Windows;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Utility;

    /// <summary>
    /// Asks the user for the instrument id; OK is offered only for a valid id.
    /// </summary>
    public class SetInstrumentIdDialogViewModel : ModalDialogViewModelBase, ISetInstrumentIdDialogViewModel
    {
        #region Fields

        private InstrumentIdContext instrumentIdContext;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SetInstrumentIdDialogViewModel"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="container">The dependency injection container.</param>
        public SetInstrumentIdDialogViewModel(ISetInstrumentIdDialogView view, IUnityContainer container)
            : base(container)
        {
            view.ViewModel = this;
            this.View = view;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the instrument id the dialog edits.
        /// </summary>
        public InstrumentIdContext InstrumentIdContext
        {
            get { return this.instrumentIdContext; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Shows the dialog for the instrument id and waits until it is closed.
        /// </summary>
        /// <param name="instrIdContext">The instrument id, changed by the dialog.</param>
        /// <returns>The button that closed the dialog.</returns>
        public MessageBoxResult ShowDialog(InstrumentIdContext instrIdContext)
        {
            if (this.instrumentIdContext != null)
            {
                this.instrumentIdContext.PropertyChanged -= this.OnInstrumentIdChanged;
            }

            this.instrumentIdContext = instrIdContext;
            this.instrumentIdContext.PropertyChanged += this.OnInstrumentIdChanged;
            this.OnPropertyChanged("InstrumentIdContext");
            this.OkayCommand.RaiseCanExecuteChanged();
            return this.ShowView();
        }

        /// <summary>
        /// Tells whether the instrument id is valid.
        /// </summary>
        /// <param name="empty">Not used.</param>
        /// <returns>True if the id is valid.</returns>
        protected override bool OnOkayCommandCanExecute(EmptyCommandArgument empty)
        {
            return this.instrumentIdContext != null && this.instrumentIdContext.IsValid();
        }

        private void OnInstrumentIdChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OkayCommand.RaiseCanExecuteChanged();
        }

        #endregion Methods
    }
}
