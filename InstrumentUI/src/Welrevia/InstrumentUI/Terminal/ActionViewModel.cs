namespace Welrevia.InstrumentUI.Terminal
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Unity;
    using Welrevia.Infrastructure.BaseClasses;
    using Welrevia.Infrastructure.Interfaces.ProfileUI;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.ObjectModel.Models.ProfileData.MethodData;
    using Welrevia.ObjectModel.Models.Utilities;

    /// <summary>
    /// The editor of a method action (action, voltage, duration, position) that the action commands of the terminal
    /// send to the instrument.
    /// </summary>
    public class ActionViewModel : ViewModelBase, IActionViewModel
    {
        #region fields

        private WelreviaContext<MethodAction> methodActionContext;
        private MethodAction observedMethodAction;
        private bool isMethodActionAddedOrInserted;
        private bool isActionEditorEnabled = true;
        private bool isApplyCancelRegionCollapsed;

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionViewModel"/> class.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        public ActionViewModel(IUnityContainer container)
            : base(container)
        {
        }

        #endregion

        #region events

        /// <summary>
        /// Occurs when the user changes the method action.
        /// </summary>
        public event EventHandler EditingStarted;

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the context holding the method action edited.
        /// </summary>
        public WelreviaContext<MethodAction> MethodActionContext
        {
            get { return this.methodActionContext; }

            set
            {
                if (this.methodActionContext == value)
                {
                    return;
                }

                if (this.methodActionContext != null)
                {
                    this.methodActionContext.PropertyChanged -= this.OnMethodActionContextPropertyChanged;
                }

                this.methodActionContext = value;
                if (value != null)
                {
                    value.PropertyChanged += this.OnMethodActionContextPropertyChanged;
                }

                this.ObserveMethodAction();
                this.OnPropertyChanged("MethodActionContext");
            }
        }

        /// <summary>
        /// Gets or sets the method action edited.
        /// </summary>
        public MethodAction MethodAction
        {
            get { return this.methodActionContext == null ? null : this.methodActionContext.Data; }
            set { this.methodActionContext.Data = value; }
        }

        /// <summary>
        /// Gets the positions the action may use.
        /// </summary>
        public List<Position> AvailablePositions
        {
            get { return this.MethodAction == null ? new List<Position>() : this.MethodAction.GetAvailablePositions(); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the method action was added to or inserted in a method.
        /// </summary>
        public bool IsMethodActionAddedOrInserted
        {
            get { return this.isMethodActionAddedOrInserted; }

            set
            {
                this.isMethodActionAddedOrInserted = value;
                this.OnPropertyChanged("IsMethodActionAddedOrInserted");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the editor accepts input.
        /// </summary>
        public bool IsActionEditorEnabled
        {
            get { return this.isActionEditorEnabled; }

            set
            {
                this.isActionEditorEnabled = value;
                this.OnPropertyChanged("IsActionEditorEnabled");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the apply and cancel buttons are hidden.
        /// </summary>
        public bool IsApplyCancelRegionCollapsed
        {
            get { return this.isApplyCancelRegionCollapsed; }

            set
            {
                this.isApplyCancelRegionCollapsed = value;
                this.OnPropertyChanged("IsApplyCancelRegionCollapsed");
            }
        }

        /// <summary>
        /// Gets a value indicating whether the method action is valid.
        /// </summary>
        public bool IsMethodActionEditorViewValid
        {
            get { return this.MethodAction != null && this.MethodAction.IsValid(); }
        }

        #endregion

        #region methods

        /// <summary>
        /// Edits the method action of the context.
        /// </summary>
        /// <param name="context">The context holding the method action.</param>
        public void Initialize(WelreviaContext<MethodAction> context)
        {
            this.MethodActionContext = context;
        }

        /// <summary>
        /// Returns the type of the view of this editor.
        /// </summary>
        /// <returns>The type of the view.</returns>
        protected override Type GetViewType()
        {
            return typeof(ActionView);
        }

        private void OnMethodActionContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.ObserveMethodAction();
        }

        private void ObserveMethodAction()
        {
            if (this.observedMethodAction != null)
            {
                this.observedMethodAction.PropertyChanged -= this.OnMethodActionPropertyChanged;
            }

            this.observedMethodAction = this.MethodAction;
            if (this.observedMethodAction != null)
            {
                this.observedMethodAction.PropertyChanged += this.OnMethodActionPropertyChanged;
            }

            this.OnPropertyChanged("MethodAction");
            this.OnPropertyChanged("AvailablePositions");
            this.OnPropertyChanged("IsMethodActionEditorViewValid");
        }

        private void OnMethodActionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged("AvailablePositions");
            this.OnPropertyChanged("IsMethodActionEditorViewValid");

            EventHandler handler = this.EditingStarted;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
