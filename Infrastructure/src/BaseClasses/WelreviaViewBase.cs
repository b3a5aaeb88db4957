namespace Welrevia.Infrastructure.BaseClasses
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;

    using CommonServiceLocator;

    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.Infrastructure.Resources;
    using Welrevia.Utility;
    using Welrevia.Utility.Exceptions;
    using Welrevia.Utility.Internationalization;
    using Welrevia.Utility.Logging;
    using Welrevia.Controls;

    /// <summary>
    /// Base class for all views.
    /// </summary>
    public class WelreviaViewBase : System.Windows.Controls.UserControl, IView
    {
        #region Fields

        /// <summary>
        /// The ViewModel.
        /// </summary>
        private IViewModel viewModel;

        /// <summary>
        /// The error handler.
        /// </summary>
        private RoutedEventHandler errorHandler;

        /// <summary>
        /// The source updated handler.
        /// </summary>
        private RoutedEventHandler sourceUpdatedHandler;

        /// <summary>
        /// The focus lost handler.
        /// </summary>
        private RoutedEventHandler focusLostHandler;

        /// <summary>
        /// The child views added.
        /// </summary>
        private bool childViewsAdded;

        /// <summary>
        /// The logger.
        /// </summary>
        private IWelreviaLoggerFacade logger;

        /// <summary>
        /// The text box changed.
        /// </summary>
        private TextBox textBoxChanged;

        /// <summary>
        /// The focused textbox binding path.
        /// </summary>
        private string focusedTextboxBindingPath;

        /// <summary>
        /// The focused textbox view id.
        /// </summary>
        private string focusedTextboxViewId;

        /// <summary>
        /// The new focused textbox value.
        /// </summary>
        private string newFocusedTextboxValue;

        #endregion // Fields

        #region Constructors and Destructor
        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaViewBase"/> class.
        /// </summary>
        public WelreviaViewBase()
            : base()
        {
            // Check for runtime license.
            LicenseManager.Validate(typeof(WelreviaViewBase));

            this.Loaded += new RoutedEventHandler(this.ViewBase_Loaded);
            this.Unloaded += new RoutedEventHandler(this.ViewBase_Unloaded);
            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler(this.WelreviaViewBase_IsVisibleChanged);
        }
        #endregion // Constructors and Destructor

        #region Properties

        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        public IViewModel ViewModel
        {
            get
            {
                return this.viewModel;
            }

            set
            {
                bool isNewViewModel = true;

                if (this.viewModel != null)
                {
                    if (object.ReferenceEquals(this.viewModel, value))
                    {
                        isNewViewModel = false;
                    }
                    else
                    {
                        // Viewmodel gets set twice to nothing when a popup is closed, unregistering twice fails
                        this.viewModel.ForceDataBindingSourceUpdate -= this.OnForceDataBindingSourceUpdate;
                    }
                }

                this.viewModel = value;

                this.DataContext = value;

                if (this.viewModel != null)
                {
                    this.viewModel.SetViewVisible(this.IsVisible);
                }

                if (isNewViewModel && this.viewModel != null)
                {
                    this.viewModel.ForceDataBindingSourceUpdate += this.OnForceDataBindingSourceUpdate;
                }
            }
        }

        /// <summary>
        /// Gets logger.
        /// </summary>
        protected IWelreviaLoggerFacade Logger
        {
            get
            {
                if (DesignerProperties.GetIsInDesignMode(this))
                {
                    return null;
                }

                if (this.logger == null)
                {
                    this.logger = this.GetLoggerViaServiceLocator();
                }

                if (this.logger == null && this.viewModel != null)
                {
                    this.logger = this.viewModel.GetLogger();
                }

                return this.logger;
            }
        }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Calls the action with the view model (the data context) whenever it raises a change of the property; a
        /// password box, which does not bind, is updated this way.
        /// </summary>
        /// <param name="propertyName">The name of the property of the view model.</param>
        /// <param name="action">What to do with the view model.</param>
        protected void WhenViewModelPropertyChanges(string propertyName, Action<object> action)
        {
            PropertyChangedEventHandler handler = (sender, e) =>
            {
                if (e.PropertyName == propertyName)
                {
                    action(sender);
                }
            };
            this.DataContextChanged += (sender, e) =>
            {
                if (e.OldValue is INotifyPropertyChanged)
                {
                    ((INotifyPropertyChanged)e.OldValue).PropertyChanged -= handler;
                }

                if (e.NewValue is INotifyPropertyChanged)
                {
                    ((INotifyPropertyChanged)e.NewValue).PropertyChanged += handler;
                }
            };
        }

        /// <summary>
        /// Shows the password of the view model in the password box, which does not bind; a box that already shows it
        /// is left as it is.
        /// </summary>
        /// <param name="passwordBox">The password box.</param>
        /// <param name="password">The password of the view model.</param>
        protected static void ShowPassword(PasswordBox passwordBox, string password)
        {
            if (passwordBox.Password != (password ?? string.Empty))
            {
                passwordBox.Password = password ?? string.Empty;
            }
        }

        /// <summary>
        /// Get logger.
        /// </summary>
        /// <returns>
        /// Returns the requested logger or null if a logger could not be found.
        /// </returns>
        private IWelreviaLoggerFacade GetLoggerViaServiceLocator()
        {
            if (ServiceLocator.Current != null)
            {
                return ServiceLocator.Current.GetInstance<IWelreviaLoggerFacade>();
            }

            return null;
        }

        private void WelreviaViewBase_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.viewModel != null)
            {
                this.viewModel.SetViewVisible(this.IsVisible);
            }
        }

        /// <summary>
        /// Called when [view loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Parameters are provided by WPF when loading this control.")]
        private void ViewBase_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.Logger != null)
            {
                this.Logger.Log(LogLevel.Verbose, LogCategory.Service, LogMessages.WelreviaViewBase_ViewLoaded, this.GetType().FullName);
            }

            // Register events.
            if (this.errorHandler == null)
            {
                this.errorHandler = new RoutedEventHandler(this.OnErrorEvent);
                this.AddHandler(Validation.ErrorEvent, this.errorHandler, true);
            }

            if (this.sourceUpdatedHandler == null)
            {
                this.sourceUpdatedHandler = new RoutedEventHandler(this.OnSourceUpdated);
                this.AddHandler(Binding.SourceUpdatedEvent, this.sourceUpdatedHandler, true);
            }

            if (this.focusLostHandler == null)
            {
                this.focusLostHandler = new RoutedEventHandler(this.OnFocusLost);
                this.AddHandler(UIElement.LostFocusEvent, this.focusLostHandler, true);
            }

            if (this.viewModel != null)
            {
                // Add the views of child view models, not having their own region manager, to the respective regions.
                if (!this.childViewsAdded)
                {
                    this.viewModel.AddChildViewsToRegionsOnDemand();

                    // Start the notification of the viewmodel that the view has been loaded.
                    this.viewModel.ViewLoaded();
                    this.childViewsAdded = true;
                }
            }
        }

        /// <summary>
        /// Called when [view unloaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Parameters are provided by WPF when loading this control.")]
        private void ViewBase_Unloaded(object sender, RoutedEventArgs e)
        {
            if (this.Logger != null)
            {
                this.Logger.Log(LogLevel.Verbose, LogCategory.Service, LogMessages.WelreviaViewBase_ViewUnloaded, this.GetType().FullName);
            }

            // Unregister events.
            if (this.errorHandler != null)
            {
                this.RemoveHandler(Validation.ErrorEvent, this.errorHandler);
                this.errorHandler = null;
            }

            if (this.sourceUpdatedHandler != null)
            {
                this.RemoveHandler(Binding.SourceUpdatedEvent, this.sourceUpdatedHandler);
                this.sourceUpdatedHandler = null;
            }

            if (this.focusLostHandler != null)
            {
                this.RemoveHandler(UIElement.LostFocusEvent, this.focusLostHandler);
                this.focusLostHandler = null;
            }
        }

        /// <summary>
        /// Called when an error event has happened in the view.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args.</param>
        private void OnErrorEvent(object sender, RoutedEventArgs e)
        {
            ValidationErrorEventArgs validationArgs = (ValidationErrorEventArgs)e;

            if (validationArgs.Error.RuleInError is ExceptionValidationRule || validationArgs.Error.RuleInError is ValidationRuleView)
            {
                if (this.viewModel != null)
                {
                    BindingExpression bindingExpression = (BindingExpression)validationArgs.Error.BindingInError;
                    string controlStringId = bindingExpression.DataItem.ToString();
                    string bindingPath = bindingExpression.ParentBinding.Path.Path;

                    if (validationArgs.Action == ValidationErrorEventAction.Added)
                    {
                        this.viewModel.AddViewValidationError(new ViewValidationError(controlStringId, bindingPath));
                    }
                    else if (validationArgs.Action == ValidationErrorEventAction.Removed)
                    {
                        this.viewModel.RemoveViewValidationError(new ViewValidationError(controlStringId, bindingPath));
                    }
                    else
                    {
                        throw new WelreviaArgumentException(StringFormatter.Format(Messages.WelreviaViewBase_UnexpectedActionValue, validationArgs.Action.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Called when [force data binding source update].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args.</param>
        private void OnForceDataBindingSourceUpdate(object sender, EventArgs e)
        {
            IInputElement focusedElement = Keyboard.FocusedElement;
            if (focusedElement != null)
            {
                if (focusedElement is TextBox)
                {
                    TextBox textBox = (TextBox)focusedElement;

                    BindingExpression be = textBox.GetBindingExpression(TextBox.TextProperty);
                    if (be != null)
                    {
                        be.UpdateSource();
                    }

                    this.LogTextBoxChange(textBox);
                }
            }
        }

        /// <summary>
        /// Called when a source is updated.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Parameters are provided by WPF when loading this control.")]
        private void OnSourceUpdated(object sender, RoutedEventArgs e)
        {
            // Only react when on trace level.
            if (this.Logger != null && this.Logger.IsLogEnabled(LogLevel.Verbose, LogCategory.User))
            {
                // Check if it is the right object.
                if (this.viewModel != null)
                {
                    // Check if it is not already handled.
                    if (!e.Handled)
                    {
                        // Check if it is this view.
                        if (object.ReferenceEquals(this, sender))
                        {
                            // Get the binding path.
                            DataTransferEventArgs dataTransferArgs = (DataTransferEventArgs)e;
                            Binding b = BindingOperations.GetBinding(dataTransferArgs.TargetObject, dataTransferArgs.Property);
                            if (b is BindingRW)
                            {
                                string bindingPath = b.Path.Path;

                                // Get the value of the source object.
                                string value;

                                object valueObject = null;

                                // Try to find it in the originating object.
                                if (e.OriginalSource != null && e.OriginalSource is FrameworkElement)
                                {
                                    FrameworkElement originatingObject = (FrameworkElement)e.OriginalSource;
                                    if (originatingObject.DataContext != null)
                                    {
                                        valueObject = this.GetValue(originatingObject.DataContext, bindingPath);
                                    }
                                }

                                // Else try to find it in the source.
                                if (valueObject == null && b.Source != null)
                                {
                                    valueObject = this.GetValue(b.Source, bindingPath);
                                }

                                // Else try to find it in the current viewmodel.
                                if (valueObject == null)
                                {
                                    valueObject = this.GetValue(this.viewModel, bindingPath);
                                }

                                if (valueObject != null)
                                {
                                    value = valueObject.ToString();
                                }
                                else
                                {
                                    value = StringFormatter.Format(SharedResources.StringResources.Value_Unknown);
                                }

                                string viewId = this.ViewModel.GetType().FullName;

                                if (e.OriginalSource is TextBox)
                                {
                                    // Temporarily store the information.
                                    this.textBoxChanged = (TextBox)e.OriginalSource;
                                    this.focusedTextboxViewId = viewId;
                                    this.newFocusedTextboxValue = value;
                                    this.focusedTextboxBindingPath = bindingPath;
                                }
                                else
                                {
                        // Log because it's a combobox etc.
                                    this.Logger.Log(LogLevel.Verbose, LogCategory.User, LogMessages.WelreviaViewBase_ValueChangedByUser, new string[] { bindingPath, viewId, value });
                                }

                                e.Handled = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the value given the source object and an arbitrary binding path.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="bindingPath">The binding path.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Need to catch any exception, robustness of this method is much more important than functionality.")]
        private object GetValue(object source, string bindingPath)
        {
            object valueObject;
            string[] deeperPath = bindingPath.Split('.');

            try
            {
                object basis = source;
                foreach (string memberName in deeperPath)
                {
                    if (basis == null)
                    {
                        break;
                    }

                    Type basisType = basis.GetType();
                    if (basisType.GetMember(memberName).Length > 0)
                    {
                        basis = basisType.InvokeMember(memberName, BindingFlags.GetProperty, null, basis, null, System.Globalization.CultureInfo.InvariantCulture);
                    }
                }

                valueObject = basis;
            }
            catch (Exception)
            {
                valueObject = null;
            }

            return valueObject;
        }

        /// <summary>
        /// Called when a control has lost focus.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void OnFocusLost(object sender, RoutedEventArgs e)
        {
            if (object.ReferenceEquals(this, sender))
            {
                if (e.OriginalSource is TextBox)
                {
                    this.LogTextBoxChange((TextBox)e.OriginalSource);
                }
            }
        }

        /// <summary>
        /// Log the changes of a textbox.
        /// </summary>
        /// <param name="textBox">The textbox.</param>
        private void LogTextBoxChange(TextBox textBox)
        {
            if (this.viewModel != null)
            {
                if (this.Logger != null)
                {
                    if (this.Logger.IsLogEnabled(LogLevel.Verbose, LogCategory.User))
                    {
                        if (this.textBoxChanged != null)
                        {
                            if (object.ReferenceEquals(this.textBoxChanged, textBox))
                            {
                                this.Logger.Log(LogLevel.Verbose, LogCategory.User, LogMessages.WelreviaViewBase_ValueChangedByUser, new string[] { this.focusedTextboxBindingPath, this.focusedTextboxViewId, this.newFocusedTextboxValue });
                                this.textBoxChanged = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The logging before initialize.
        /// </summary>
        protected void BeforeInitialize()
        {
            if (this.Logger != null)
            {
                this.Logger.Log(LogLevel.Verbose, LogCategory.Service, LogMessages.WelreviaViewBase_Initialize, this.GetType().FullName);
            }
        }

        /// <summary>
        /// The logging for after initialize.
        /// </summary>
        protected void AfterInitialize()
        {
            if (this.Logger != null)
            {
                this.Logger.Log(LogLevel.Verbose, LogCategory.Service, LogMessages.WelreviaViewBase_Initialized, this.GetType().FullName);
            }
        }

        #endregion // Methods
    }
}
