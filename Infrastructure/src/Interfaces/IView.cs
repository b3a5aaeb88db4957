namespace Welrevia.Infrastructure.Interfaces
{
    /// <summary>
    /// A view that shows the data of its view model.
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// Gets or sets the view model that the view shows.
        /// </summary>
        IViewModel ViewModel { get; set; }
    }
}
