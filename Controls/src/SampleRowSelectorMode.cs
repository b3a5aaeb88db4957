namespace Welrevia.Controls
{
    /// <summary>
    /// Selects which sample row is shown: the plate definition's or the order definition's.
    /// </summary>
    public enum SampleRowSelectorMode
    {
        /// <summary>
        /// Shows the sample row of plate definition
        /// </summary>
        PlateDefinition = 0, 

        /// <summary>
        /// Shows the sample row of order definition
        /// </summary>
        OrderDefinition = 1
    }
}
