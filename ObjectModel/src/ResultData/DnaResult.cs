namespace Welrevia.ObjectModel.Models.ResultData
{
    using System;

    /// <summary>
    /// The result of a DNA run.
    /// </summary>
    [Serializable]
    public class DnaResult : Result
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DnaResult"/> class.
        /// </summary>
        public DnaResult()
        {
        }
    }
}
