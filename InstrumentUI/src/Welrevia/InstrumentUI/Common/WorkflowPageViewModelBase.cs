namespace Welrevia.InstrumentUI.Common
{
	using Unity;
	using Welrevia.Infrastructure.BaseClasses;
	using Welrevia.Infrastructure.Events;
	using Welrevia.Infrastructure.Interfaces;
	using Welrevia.Utility;

	/// <summary>
	/// Base View-Model for workflow pages and wizard pages.
	/// </summary>
	public abstract class WorkflowPageViewModelBase
		: ViewModelBase, IWizardPageViewModel, IWorkflowPageViewModel
	{
		#region fields ...................................................................

		private bool detailEditEnteredState;
		private bool isActive;
		private bool isEnabled;
		private bool isPageValid;
		private bool isVisible;
		private bool isAbortRequestPending;

		private string helpTopic;

		#endregion fields
		#region construction .............................................................

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowPageViewModelBase"/> class.
		/// </summary>
		/// <param name="container">The execution context.</param>
		protected WorkflowPageViewModelBase(IUnityContainer container)
			: base(container)
		{}

		#endregion construction

		#region abstract members .......................................................................................

		/// <summary>
		/// Resets to initial (default) state.
		/// </summary>
		public abstract void ResetInternalStates();

		/// <summary>
		/// Called after construction and dependencies injection is complete, in order to initialize page state.
		/// </summary>
		/// <remarks>You should do any initialization in the corresponding View-Model that other View-Models in
		/// the navigation chain will rely on in this method, rather than in the view constructor or in Loaded event
		/// handlers.</remarks>
		public abstract void Initialize();

		#endregion abstract members

		#region Properties .............................................................

		/// <summary>
		/// Gets a value indicating whether the module or the active page is
		/// allowed to be displayed.
		/// </summary>
		/// <value><c>true</c> if the module or page is allowed to be displayed; otherwise, <c>false</c>.</value>
		public virtual bool HasPermission
		{
			get { return true; }
        }

		/// <summary>
		/// Gets or sets a value indicating whether this page view-model instance has the focus and accepts user input.
		/// </summary>
		/// <value><c>true</c> if this page is the current page for input and thus accepts user input; otherwise, <c>false</c>.</value>
		public virtual bool IsActive
		{
			get { return this.isActive; }

			set
			{
				if (value == this.isActive)
				{
					return;
				}

				this.isActive = value;
				this.ReevaluateCommandsCanExecute();
				this.OnPropertyChanged(x => x.IsActive);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is enabled. A disabled page is displayed on the GUI,
		/// but all elements are greyed out and do not accept keyboard or mouse input.
		/// </summary>
		/// <value><c>true</c> if this instance is enabled; otherwise, <c>false</c>.</value>
		public virtual bool IsEnabled
		{
			get { return this.isEnabled; }

			set
			{
				if (value == this.isEnabled)
				{
					return;
				}

				this.isEnabled = value;
				this.ReevaluateCommandsCanExecute();
				this.OnPropertyChanged(x => x.IsEnabled);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is page valid.
		/// </summary>
		/// <value><c>true</c> if this instance is page valid; otherwise, <c>false</c>.</value>
		public virtual bool IsPageValid
		{
			get { return this.isPageValid; }

			set
			{
				if (value == this.isPageValid)
				{
					return;
				}

				this.isPageValid = value;
				this.ReevaluateCommandsCanExecute();
				this.OnPropertyChanged(x => x.IsPageValid);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is visible.
		/// </summary>
		/// <value><c>true</c> if this instance is visible; otherwise, <c>false</c>.</value>
		public virtual bool IsVisible
		{
			get { return this.isVisible; }

			set
			{
				if (value == this.isVisible)
				{
					return;
				}

				this.isVisible = value;
				this.ReevaluateCommandsCanExecute();
				this.OnPropertyChanged(x => x.IsVisible);
			}
		}
		#endregion Properties

        #region IWorkflowPageViewModel members
        /// <summary>
        ///  Gets if an abort Request is Pending.
        /// </summary>
        public bool IsAbortRequestPending
        {
            get
            {
                return this.isAbortRequestPending;
            }

            protected set
            {
                if (this.isAbortRequestPending != value)
                {
                    this.isAbortRequestPending = value;
                    this.OnPropertyChanged(x => x.IsAbortRequestPending);
                    this.ReevaluateCommandsCanExecute();
                }
            }
        }
		/// <summary>
		/// Gets a value indicating whether this instance is in a final state, that is, no further
		/// execution of the assay or workflow will run that may change the state of the page.
		/// </summary>
		/// <remarks>Depending on this property, buttons of the Navigation Button Panel might be disabled</remarks>
		/// <value><c>true</c> if this instance is in final state; otherwise, <c>false</c>.</value>
		public virtual bool IsInFinalState
		{
			get { return true; }
        }

		/// <summary>
		/// Gets a value indicating whether this instance is in a initial non-changing state, i.e. no workflow
		/// can be started that might change the state of this page.
		/// </summary>
		/// <value><c>true</c> if this instance is in a initial state; otherwise, <c>false</c>.</value>
		public virtual bool IsInInitialState
		{
			get { return true; }
        }
        #endregion IWorkflowPageViewModel members

        #region properties ...............................................................

        /// <summary>
        /// Gets the help topic belonging to this page.
        /// </summary>
        /// <remarks>This will be used for invoking the context-sensitive help</remarks>
        public string HelpTopic
        {
            get { return this.helpTopic; }

            protected set
            {
                if (this.helpTopic != value)
                {
                    this.helpTopic = value;
                    this.OnPropertyChanged(x => x.HelpTopic);
                }
            }
        }
		#endregion properties

		#region convenience methods ......................................................

		/// <summary>
		/// Can be called in derived classes to notify all dependent elements
		/// that the state of detail edit has switched to <c>true</c>.
		/// </summary>
		protected virtual void EnterDetailEditMode()
		{
			// Notify others that user is now editing the detail
			this.detailEditEnteredState = true;

			this.ResolveEventAggregator()
				.GetEvent<DetailEditEnterEvent>()
				.Publish(null);
		}

		/// <summary>
		/// Can be called in derived classes to notify all dependent elements
		/// that the state of detail edit has switched to <c>false</c>.
		/// </summary>
		protected virtual void LeaveDetailEditMode()
		{
			if (!this.detailEditEnteredState)
			{
				return;
			}

			this.ResolveEventAggregator()
				.GetEvent<DetailEditLeaveEvent>()
				.Publish(EmptyEventArgument.Empty);

			// Notify others that user is no longer editing the detail
			this.detailEditEnteredState = false;
		}

		#endregion convenience methods
	}
}
