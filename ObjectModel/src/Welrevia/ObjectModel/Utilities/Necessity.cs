using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;
namespace Welrevia.ObjectModel.Utilities
{
    /// <summary>
    /// Levels of necessity of sample property.
    /// </summary>
    public enum Necessity
    {
        /// <summary>
        /// Property is optional, but not mandatory - we don't have a specific case.
        /// </summary>
        Optional,
        /// <summary>
        /// Property is mandatory - we don't have a specific case.
        /// </summary>
        Required,
        /// <summary>
        /// This is the default case where the necessity is not defined.
        /// </summary>
        NotDefined
    }
}
