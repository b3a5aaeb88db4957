namespace Welrevia.ObjectModel.Models.Utilities.SampleEventData
{
    /// <summary>
    /// Provides data for the event that the conversion of .hda files ended.
    /// </summary>
    public class HdaConvertEndEventArgument : HdaConvertEventArgumentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HdaConvertEndEventArgument"/> class.
        /// </summary>
        /// <param name="convertResult">The outcome of the conversion.</param>
        public HdaConvertEndEventArgument(ConvertResultType convertResult)
        {
            this.ConvertResult = convertResult;
        }

        /// <summary>
        /// Gets the outcome of the conversion.
        /// </summary>
        public ConvertResultType ConvertResult { get; private set; }
    }
}
