namespace Welrevia.ObjectModel.Models.ResultData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The RNA results of a sample.
    /// </summary>
    [Serializable]
    public class RnaResultTableEntry : ModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RnaResultTableEntry"/> class.
        /// </summary>
        public RnaResultTableEntry()
        {
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="RnaResultTableEntry"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public RnaResultTableEntry DeepClone()
        {
            return (RnaResultTableEntry)this.Clone();
        }
    }
}
