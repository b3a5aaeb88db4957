namespace Welrevia.ObjectModel.Models.InterfaceObjects
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// What the experiment explorer showed in the last session of a user.
    /// </summary>
    [Serializable]
    public class ExperimentExplorerSessionInformation : ModelBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentExplorerSessionInformation"/> class.
        /// </summary>
        public ExperimentExplorerSessionInformation()
        {
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="ExperimentExplorerSessionInformation"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public ExperimentExplorerSessionInformation DeepClone()
        {
            return (ExperimentExplorerSessionInformation)this.Clone();
        }
    }
}
