namespace Welrevia.ObjectModel.Models.Utilities
{
    using Welrevia.Utility.Internationalization;

    /// <summary>
    /// The type of result.
    /// </summary>
    public enum ResultType
    {
        /// <summary>
        /// The type of the gel image.
        /// </summary>
        [EnumDisplayName("Str_ResultType_ResultPlate", typeof(Welrevia.ObjectModel.Resources.Messages))]
        ResultPlate,

        /// <summary>
        /// The type of experiment.
        /// </summary>
        [EnumDisplayName("Str_ResultType_Experiment", typeof(Welrevia.ObjectModel.Resources.Messages))]
        Experiment
    }
}
