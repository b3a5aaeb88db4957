namespace Welrevia.ObjectModel.Models.ResultData
{
    using System;

    /// <summary>
    /// The result of an RNA run.
    /// </summary>
    [Serializable]
    public class RnaResult : Result
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RnaResult"/> class.
        /// </summary>
        public RnaResult()
        {
        }
    }
}
