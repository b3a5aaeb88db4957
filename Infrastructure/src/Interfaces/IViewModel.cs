namespace Welrevia.Infrastructure.Interfaces
{
    using System;
    using System.ComponentModel;
    using Welrevia.Infrastructure.Mvvm;
    using Welrevia.Infrastructure.Utils;
    using Welrevia.Utility.Logging;

    /// <summary>
    /// A view model: holds the state of a view and creates it on demand.
    /// </summary>
    public interface IViewModel : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Occurs when the data binding should update its source at once.
        /// </summary>
        event EventHandler ForceDataBindingSourceUpdate;

        /// <summary>
        /// Gets the display name of the view.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Gets the view of this view model.
        /// </summary>
        IView View { get; }

        /// <summary>
        /// Gets a value indicating whether the view is visible.
        /// </summary>
        bool IsViewVisible { get; }

        /// <summary>
        /// Gets the state that a <see cref="TimeRemainingEstimator"/> of this view model tracks.
        /// </summary>
        StateWrapper<VisualizationState> CurrentState { get; }

        /// <summary>
        /// Raises PropertyChanged for a property of this view model.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        void OnPropertyChanged(string propertyName);

        /// <summary>
        /// Creates the view of this view model if it does not exist yet.
        /// </summary>
        /// <returns>The view.</returns>
        IView CreateView();

        /// <summary>
        /// Adds the views of the child view models to their regions when the view is loaded.
        /// </summary>
        void AddChildViewsToRegionsOnDemand();

        /// <summary>
        /// Called when the view is loaded.
        /// </summary>
        void ViewLoaded();

        /// <summary>
        /// Sets whether the view is visible.
        /// </summary>
        /// <param name="visible">True if the view is visible.</param>
        void SetViewVisible(bool visible);

        /// <summary>
        /// Adds a validation error of the view.
        /// </summary>
        /// <param name="viewValidationError">The view validation error.</param>
        void AddViewValidationError(ViewValidationError viewValidationError);

        /// <summary>
        /// Removes a validation error of the view.
        /// </summary>
        /// <param name="viewValidationError">The view validation error.</param>
        void RemoveViewValidationError(ViewValidationError viewValidationError);

        /// <summary>
        /// Forces the data binding to update its source.
        /// </summary>
        void FlushDataBinding();

        /// <summary>
        /// Shows or hides the wait cursor.
        /// </summary>
        /// <param name="setCursor">True to show the wait cursor.</param>
        void SetWaitCursor(bool setCursor);

        /// <summary>
        /// Returns the logger of this view model.
        /// </summary>
        /// <returns>The logger.</returns>
        IWelreviaLoggerFacade GetLogger();
    }
}
