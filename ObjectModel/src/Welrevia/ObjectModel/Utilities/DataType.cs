namespace Welrevia.ObjectModel.Utilities
{
    /// <summary>
    /// Data types of firmware command parameters.
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// An integer.
        /// </summary>
        INT,

        /// <summary>
        /// A floating point number.
        /// </summary>
        FLOAT
    }
}
