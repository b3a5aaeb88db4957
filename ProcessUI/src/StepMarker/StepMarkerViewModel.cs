using Unity;
using System.Windows.Input;
using Welrevia.Utility.Collections;
using Welrevia.Infrastructure.BaseClasses;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Interfaces.CommonServices;
using Welrevia.Infrastructure.Mvvm;
using Welrevia.ObjectModel.Models.UserData;
using Welrevia.ProcessUI.ProcessProfileWizard;

namespace Welrevia.ProcessUI.StepMarker
{
    [System.ComponentModel.LicenseProviderAttribute(typeof(LicenseSupport.StringLicenseProvider))]
	/// <summary>
	/// ViewModel for the StepMarkerView.
	/// </summary>
	/// <CreationDate>4/21/2010</CreationDate>
	public class StepMarkerViewModel : ViewModelBase, IStepMarkerViewModel
	{
		private WelreviaContext<IWizardViewModel> _wizardContext;
		private WelreviaParameterCommand<IProcessWizardPageViewModel> _stepClickedCommand;

		#region Constructor

		/// <summary>
		/// Constructs the ViewModel.
		/// </summary>
		/// <param name="view">The StepMarkerView that needs binding.</param>
		/// <param name="container">The dependency injection container.</param>
		public StepMarkerViewModel( IStepMarkerView view, IUnityContainer container ) : base( container )
		{
			//Validate all Licensable instances used in this class.
			System.ComponentModel.LicenseManager.Validate( typeof(StepMarkerViewModel) );

			view.ViewModel = this;
			base.View = view;
		}

		#endregion

		#region Public Properties

        /// <summary>
        /// Gets the wizard pages.
        /// </summary>
        public WelreviaObservableList<IProcessWizardPageViewModel> Pages
        {
            get { return this._wizardContext.Data.Pages; }
        }

		/// <summary>
		/// Gets or sets the wizard context.
		/// </summary>
		public WelreviaContext<IWizardViewModel> Wizard
		{
			get
			{
				return _wizardContext;
			}

			set
			{
				if( value != this._wizardContext )
				{
					this._wizardContext = value;
					OnPropertyChanged( "Wizard" );
				}
			}
		}

		/// <summary>
		/// Returns user permission to select from step bar as boolean.
		/// </summary>
		public bool CanSelectFromStepBar
		{
			get
			{
				return ResolveService<ISessionController>().HasBinaryPermission( PermissionObject.STEP_BAR );
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Overrides and defines the response to the ReevaluateCommandsCanExecute.
		/// </summary>
		protected override void ReevaluateCommandsCanExecute()
		{
			_stepClickedCommand.RaiseCanExecuteChanged();
		}

		/// <summary>
		/// Command invoked when the user selects a page from the wizard.
		/// </summary>
		public ICommand StepClickedCommand
		{
			get
			{
				return _stepClickedCommand;
			}
		}

		/// <summary>
		/// Releases the managed resources.
		/// </summary>
		protected override void OnDisposeManagedResources()
		{
			base.OnDisposeManagedResources();
		}

		#endregion

		#region Public Methods

        /// <summary>
        /// Initializes the viewmodel.
        /// </summary>
        /// <param name="wizardContext">The wizard context.</param>
		public void Initialize( WelreviaContext<IWizardViewModel> wizardContext )
		{
            this.Wizard = wizardContext;
			this._stepClickedCommand = this._wizardContext.Data.ChangeToPageCommand;
		}

		protected override void OnSessionStarted()
		{
			base.OnSessionStarted();
			OnPropertyChanged( "CanSelectFromStepBar" ); 
		}
		protected override void OnLogover()
		{
			base.OnLogover();
			OnPropertyChanged( "CanSelectFromStepBar" ); 
		}
		#endregion
	}
}
