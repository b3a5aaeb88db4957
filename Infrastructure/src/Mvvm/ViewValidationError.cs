namespace Welrevia.Infrastructure.Mvvm
{
    /// <summary>
    /// A validation error that a view found in a binding (input that could not be converted or that a view rule refused).
    /// </summary>
    public class ViewValidationError
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewValidationError"/> class.
        /// </summary>
        /// <param name="controlStringId">The identification of the bound item.</param>
        /// <param name="bindingPath">The binding path.</param>
        public ViewValidationError(string controlStringId, string bindingPath)
        {
            this.ControlStringId = controlStringId;
            this.BindingPath = bindingPath;
        }

        /// <summary>
        /// Gets the identification of the bound item.
        /// </summary>
        public string ControlStringId { get; private set; }

        /// <summary>
        /// Gets the binding path.
        /// </summary>
        public string BindingPath { get; private set; }

        /// <summary>
        /// Gets the key that identifies the error: the bound item and the binding path.
        /// </summary>
        public string Key
        {
            get { return this.ControlStringId + "." + this.BindingPath; }
        }
    }
}
