using System;
using Microsoft.Practices.Composite.Events;
using Welrevia.Infrastructure.Interfaces;
using Welrevia.Infrastructure.Utils;
using Welrevia.Utility;
using Welrevia.Utility.BaseClasses;
using Welrevia.Utility.Exceptions;
using Welrevia.Utility.Logging;
using Unity;
using Microsoft.Practices.Composite.Regions;
using Welrevia.Infrastructure.Undo;
using Welrevia.Infrastructure.Commands;
using Welrevia.Infrastructure.Events;
using Welrevia.Infrastructure.Resources;
using System.Collections.Generic;
using Welrevia.Infrastructure.Constants;
using Welrevia.Infrastructure.Mvvm;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Linq.Expressions;



namespace Welrevia.Infrastructure.BaseClasses
{
    /// <summary>
    /// Base class for all application ViewModels.
    /// </summary>
    [LicenseProvider(typeof(GlobalLicenseProvider))]
    public abstract class ViewModelBase : ValidationBase, IViewModel
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewModelBase"/> class: keeps the container and subscribes
        /// the session handlers.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        protected ViewModelBase(IUnityContainer container)
        {
            unityContainer = container;

            IEventAggregator eventAggregator = ResolveEventAggregator();
            eventAggregator.GetEvent<SessionStartedEvent>().Subscribe(OnSessionStartedEvent);
            eventAggregator.GetEvent<LogoverEvent>().Subscribe(OnLogoverEvent);
            eventAggregator.GetEvent<SessionEndingEvent>().Subscribe(OnSessionEndingEvent);
        }

        #endregion // Constructors

        #region Private Event Handler

        private void OnSessionStartedEvent(EmptyEventArgument empty)
        {
            OnSessionStarted();
        }

        private void OnLogoverEvent(EmptyEventArgument empty)
        {
            OnLogover();
        }

        private void OnSessionEndingEvent(EmptyEventArgument empty)
        {
            OnSessionEnding();
        }

        #endregion // Private Event Handler

        #region Interface IViewModel

        #region Container Access

        /// <summary>
        /// Receives an instance that is registered with the dependency injection container for the specified type.
        /// Filtered to the generic version which allows this function to be used with less type casting.
        /// </summary>
        /// <typeparam name="T">Type of object to return.</typeparam>
        /// <returns>A configured object that matches the registered type T.</returns>
        protected T Resolve<T>()
        {
            return unityContainer.Resolve<T>();
        }

        /// <summary>
        /// Receives an instance that is registered with the dependency injection container for the specified service type.
        /// </summary>
        /// <typeparam name="T">Service type of object to return.</typeparam>
        /// <returns>A configured object that matches the registered service type T.</returns>
        protected T ResolveService<T>() where T : IService
        {
            return (T)unityContainer.Resolve(typeof(T));
        }

        /// <summary>
        /// Receives an instance that is registered with the dependency injection container for the specified service type.
        /// </summary>
        /// <typeparam name="T">Service type of object to return.</typeparam>
        /// <returns>A configured object that matches the registered service type T.</returns>
        protected T ResolveView<T>() where T : IView
        {
            return (T)unityContainer.Resolve(typeof(T));
        }

        /// <summary>
        /// Receives an instance that is registered with the dependency injection container for the specified service type.
        /// </summary>
        /// <param name="viewType">Service type of object to return.</param>
        /// <returns>A configured object that matches the registered service type "viewType".</returns>
        protected IView ResolveView(Type viewType)
        {
            return (IView)unityContainer.Resolve(viewType);
        }

        /// <summary>
        /// Receives an instance that is registered with the dependency injection container for the specified viewmodel type.
        /// </summary>
        /// <typeparam name="T">Service type of object to return.</typeparam>
        /// <returns>A configured object that matches the registered service type T.</returns>
        protected T ResolveViewModel<T>() where T : IViewModel
        {
            return (T)unityContainer.Resolve(typeof(T));
        }

        /// <summary>
        /// Receives an instance that is registered with the dependency injection container for IRegionManager.
        /// </summary>
        /// <returns>A configured object that matches the registered service type IRegionManager.</returns>
        protected IRegionManager ResolveRegionManager()
        {
            return unityContainer.Resolve<IRegionManager>();
        }

        /// <summary>
        /// Receives an instance that is registered with the dependency injection container for IEventAggregator.
        /// </summary>
        /// <returns>A configured object that matches the registered service type IEventAggregator.</returns>
        protected IEventAggregator ResolveEventAggregator()
        {
            return unityContainer.Resolve<IEventAggregator>();
        }

        /// <summary>
        /// Receives an instance that is registered with the dependency injection container for the specified command container type.
        /// </summary>
        /// <typeparam name="T">Command container type of object to return.</typeparam>
        /// <returns>A configured object that matches the registered command container type T.</returns>
        protected T ResolveCommandContainer<T>() where T : IWelreviaCommandContainer
        {
            return (T)unityContainer.Resolve(typeof(T));
        }
        #endregion // Container Access

        /// <summary>
        /// Returns the logger object for this viewmodel.
        /// </summary>
        /// <returns>A log object to be used for logging within this ViewModel object's scope.</returns>
        public Welrevia.Utility.Logging.IWelreviaLoggerFacade GetLogger()
        {
            if (log == null)
                log = unityContainer.Resolve<Welrevia.Utility.Logging.IWelreviaLoggerFacade>();

            return log;
        }

        /// <summary>
        /// Indicates if the view has a view validation error.
        /// </summary>
        /// <returns>True if the view is has a view validation error.</returns>
        protected bool HasViewValidationError()
        {
            return viewValidationErrors.Count > 0;
        }

        /// <summary>
        /// Indicates if the view has no view validation error.
        /// </summary>
        /// <returns>True if the view has no view validation error.</returns>
        protected bool IsViewValid()
        {
            return !HasViewValidationError();
        }

        /// <summary>
        /// Forces the DataBinding to update the source of the DataBinding
        /// </summary>
        public void FlushDataBinding()
        {
            OnForceDataBindingSourceUpdate();
        }

        private void OnForceDataBindingSourceUpdate()
        {
            //
            // Copy to a temporary variable to be thread-safe.
            //
            EventHandler onDataBindingForceSourceUpdateHandler = forceDataBindingSourceUpdate;
            if (onDataBindingForceSourceUpdateHandler != null)
                onDataBindingForceSourceUpdateHandler(this, new EventArgs());
        }

        /// <summary>
        /// Indicates that the URM Session has started all the first times for each session.
        /// </summary>
        protected virtual void OnSessionStarted()
        {
            // Needed to update the Authorization dependend on the UserRights and the current Role.
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Indicates that the URM Session has ended all the second for each session.
        /// </summary>
        protected virtual void OnLogover()
        {
            // Needed to update the Authorization dependend on the UserRights and the current Role.
            ReevaluateCommandsCanExecute();
        }

        /// <summary>
        /// Indicates that the URM Session is ending.
        /// </summary>
        protected virtual void OnSessionEnding()
        {
        }

        #endregion // Interface IViewModel

        #region Eigene Methoden

        /// <summary>
        /// Is called when the Session is starting, Login and ChangeRole
        /// </summary>
        protected virtual void ReevaluateCommandsCanExecute()
        {
        }

        #endregion // Eigene Methoden

        #region Overrides of ValidationBase

        /// <summary>
        /// Gets a value indicating whether the validation of this validatable instance is active
        /// in the current application state.
        /// </summary>
        /// <returns>
        /// True if the validation rules should be applied.
        /// </returns>
        protected override bool IsValidationActive()
        {
            return false;
        }

        #endregion // Overrides of ValidationBase

        

        #region Public Data Members

        /// <summary>
        /// The display name of the view.
        /// </summary>
        public string DisplayName
        {
            get { return displayName; }
            protected set
            {
                if (value != displayName)
                {
                    displayName = value;
                    OnPropertyChanged("DisplayName");
                }
            }
        }

        /// <summary>
        /// Gets the view that is associated with this view model.
        /// </summary>
        public IView View
        {
            get { return view; }
            protected set { view = value; }
        }

        /// <summary>
        /// Gets the state that a <see cref="TimeRemainingEstimator"/> of this view model tracks.
        /// </summary>
        public StateWrapper<VisualizationState> CurrentState
        {
            get { return currentState; }
        }

        #endregion // Public Data Members

        #region Property Changed

        /// <summary>
        /// Raises PropertyChanged for a property named by an expression.
        /// </summary>
        /// <typeparam name="T">The type of the property.</typeparam>
        /// <param name="property">The expression naming the property, as in <c>() => Name</c>.</param>
        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        /// <summary>
        /// Raises PropertyChanged for the property (for the helpers of the view model, such as <see cref="TimeRemainingEstimator"/>).
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        void IViewModel.OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        #endregion // Property Changed

        #region Public Interaction

        /// <summary>
        /// Creates a View for this ViewModel only if necessary.
        /// This method must be called explicitly in order to initialize a View.
        /// </summary>
        /// <returns>The view that this view model wraps.</returns>
        public IView CreateView()
        {
            if (View == null)
            {
                CreateChildViews();

                //
                // Create the view this viewmodel is tied to.
                //
                View = ResolveView(GetViewType());
                View.ViewModel = this;
            }

            return View;
        }

        /// <summary>
        /// Returns the type that is used for creating this ViewModel's appropriate View,
        /// based on a Naming convention.
        /// Each type of viewmodel must implement this method.
        /// </summary>
        /// <returns>The view type associated with this view model.</returns>
        protected virtual Type GetViewType()
        {
            Welrevia.Utility.Exceptions.WelreviaAssertion.Assert(false, ErrorMessages.MainViewModel_DefaultViewClass);
            return null;
        }

        /// <summary>
        /// Used to create a View for each child ViewModel, before the View
        /// is created for this viewmodel. Only Views and related information
        /// for child views that are visible should be created here. Creation
        /// of children views should be done in the child-implementation
        /// since child views may or may not be needed. Child ViewModels only
        /// need to create its view here if they are part of MainViewModel.
        /// </summary>
        protected virtual void CreateChildViews()
        {
        }

        /// <summary>
        /// When the View is loaded ViewModel could add childviews to regions.
        /// </summary>
        public virtual void AddChildViewsToRegionsOnDemand()
        {
            //Used by ViewModels to load childviews on demand into regions.
        }

        /// <summary>
        /// When the View is loaded this is called to do initialization.
        /// </summary>
        public virtual void ViewLoaded()
        {
        }

        /// <summary>
        /// Gets a value indicating whether the View is visible.
        /// This status is used to know whether Command instances needs
        /// to be updated as the Command state may depend on focused view.
        /// </summary>
        public bool IsViewVisible
        {
            get { return isViewVisible; }
            private set
            {
                if (value != isViewVisible)
                {
                    isViewVisible = value;
                    OnPropertyChanged("IsViewVisible");
                    OnIsViewVisibleChanged();
                    GetLogger().Log(LogLevel.Verbose, LogCategory.View, LogMessages.ViewModelBase_ViewVisibilityChanged, GetType().Name, isViewVisible);
                }
            }
        }

        /// <summary>
        /// Changes the status of the View visibility property. This method
        /// is used mostly when a close command is invoked by the user in order to
        /// signal to the system than the View is no longer visible. View Visible
        /// status is only valid for Views that are within Regions - for ModalDialogs
        /// it won't be correct since they are not part of a region. So therefore
        /// this method must be explicitly invoked by the ModalDialog implementation.
        /// </summary>
        /// <param name="visible">If true the view is visible - false otherwise.</param>
        public void SetViewVisible(bool visible)
        {
            IsViewVisible = visible;
        }

        /// <summary>
        /// Use this method to implement specific behavior when the IsViewVisible
        /// property has been set to true or false.
        /// </summary>
        protected virtual void OnIsViewVisibleChanged()
        {
        }

        #endregion // Public Interfaces

        #region Protected Properties

        /// <summary>
        /// Returns all the ViewValidationError from the View
        /// </summary>
        protected IEnumerable<ViewValidationError> ViewValidationErrors
        {
            get
            {
                return viewValidationErrors.Values;
            }
        }

        /// <summary>
        /// Use this method to add a ViewValidationError to the ViewModel, only if there is no error.
        /// </summary>
        /// <param name="viewValidationError">The view validation error.</param>
        public void AddViewValidationError(ViewValidationError viewValidationError)
        {
            bool priorValidationErrors = HasViewValidationError();
            viewValidationErrors[viewValidationError.Key] = viewValidationError;
            if (priorValidationErrors != HasViewValidationError())
            {
                ReevaluateCommandsCanExecute();
                OnViewValidationErrorAdded();
                OnViewValidationErrorChanged();
            }
        }

        /// <summary>
        /// Use this method to remove a ValidationError from the ViewModel, only if there is no error.
        /// </summary>
        /// <param name="viewValidationError">The view validation error.</param>
        public void RemoveViewValidationError(ViewValidationError viewValidationError)
        {
            bool priorValidationErrors = HasViewValidationError();
            if (viewValidationErrors.ContainsKey(viewValidationError.Key))
                viewValidationErrors.Remove(viewValidationError.Key);
            if (priorValidationErrors != HasViewValidationError())
            {
                ReevaluateCommandsCanExecute();
                OnViewValidationErrorRemoved();
                OnViewValidationErrorChanged();
            }
        }

        /// <summary>
        /// This method will be performed as soon as a ViewValidationError was added to the ViewModel.
        /// </summary>
        protected virtual void OnViewValidationErrorAdded()
        {
        }

        /// <summary>
        /// This method will be performed as soon as a ViewValidationError was removed from the ViewModel.
        /// </summary>
        protected virtual void OnViewValidationErrorRemoved()
        {
        }

        /// <summary>
        /// This method will be performed as soon as a ViewValidationError was added or removed from the ViewModel.
        /// </summary>
        protected virtual void OnViewValidationErrorChanged()
        {
        }
        #endregion // Protected Properties

        #region ForceDataBindingSourceUpdate Event

        /// <summary>
        /// Event used to signal that the DataBinding should immediatily update the source
        /// as a result from changes in the value in the UI.
        /// </summary>
        public event EventHandler ForceDataBindingSourceUpdate
        {
            add { forceDataBindingSourceUpdate += value; }
            remove { forceDataBindingSourceUpdate -= value; }
        }
        #endregion // ForceDataBindingSourceUpdate Event

        #region Mouse Wait Cursor

        /// <summary>
        /// Set the type of cursor to use as the mouse pointer.
        /// </summary>
        public void SetWaitCursor(bool setCursor)
        {
            GetLogger().Log(LogLevel.Verbose, LogCategory.View, LogMessages.ViewModelBase_WaitCursor, setCursor);
            Resolve<IAsyncWaitCursorProvider>().SetWaitCursor(setCursor);
        }
        #endregion // Mouse Wait Cursor

        #region Destructor and Dispose Pattern

        /// <summary>
        /// Dispose method to be called by the application when no longer
        /// going to be used.
        /// </summary>
        /// <remarks>
        /// This implementation respects the IDisposable pattern described
        /// in http://msdn.microsoft.com/en-us/library/b1yfkh5e(VS.80).aspx.
        /// </remarks>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose pattern method that supports a boolean flag, indicating whether or not 
        /// managed member variables should be deleted.
        /// </summary>
        /// <param name="disposing">If
        ///     <c>true</c>
        ///     it is safe to delete managed members and unmanaged members,
        ///     if
        ///     <c>false</c>
        ///     unmanaged members only should be deleted.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            //
            // If you need thread safety, use a lock around these  
            // operations, as well as in your methods that use the resource. 
            //
            if (!disposed)
            {
                if (disposing)
                {
                    // Cleanup managed resources, in that case implemented by subclass(es).
                    OnDisposeManagedResources();
                }
                else
                {
                    // Cleanup unmanaged resources, in that case implemented by subclass(es).
                    OnDisposeUnmanagedResources();
                }

                disposed = true;
            }
        }

        /// <summary>
        /// Must be implemented in order to dispose members that implement IDisposable.
        /// </summary>
        protected virtual void OnDisposeManagedResources()
        {
        }

        /// <summary>
        /// Must be implemented in order to dispose members that does not implement IDisposable
        /// but maintains an unmanaged resource (i.e. references that has IntPtr and similar).
        /// </summary>
        protected virtual void OnDisposeUnmanagedResources()
        {
        }

        /// <summary>
        /// The destructor for this class.
        /// </summary>
        /// <remarks>
        /// This implementation respects the IDisposable pattern described
        /// in http://msdn.microsoft.com/en-us/library/b1yfkh5e(VS.80).aspx.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1063", Justification = "Dispose(false) is immediately called in release builds. For debug builds a message with the finalized object is written first")]
        ~ViewModelBase()
        {
            Dispose(false);
        }

        #endregion // Destructor and Dispose Pattern

        #region Private Data Members


        private readonly IUnityContainer unityContainer;
        /// <summary>
        /// Logging object associated with this class.
        /// </summary>
        private Welrevia.Utility.Logging.IWelreviaLoggerFacade log = null;

        private string displayName;
        private StateWrapper<VisualizationState> currentState = new StateWrapper<VisualizationState>(VisualizationState.Unknown, string.Empty);
        private Dictionary<string, ViewValidationError> viewValidationErrors = new Dictionary<string, ViewValidationError>();
        #endregion // Private Data Members

        private bool isViewVisible;
        private EventHandler forceDataBindingSourceUpdate;
        private bool disposed = false;

        /// <summary>
        /// Member that locally caches a view instance
        /// </summary>
        private IView view = null;

    }
}
