namespace Welrevia.ObjectModel.Models.SystemCheck
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;

    /// <summary>
    /// The outcome of a movement check.
    /// </summary>
    [Serializable]
    public class MovementCheck : ModelBase
    {
        private bool movementCheckOk;

        /// <summary>
        /// Initializes a new instance of the <see cref="MovementCheck"/> class.
        /// </summary>
        public MovementCheck()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the check passed.
        /// </summary>
        public bool MovementCheckOk
        {
            get { return this.movementCheckOk; }

            set
            {
                if (this.movementCheckOk != value)
                {
                    this.movementCheckOk = value;
                    this.OnPropertyChanged("MovementCheckOk");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="MovementCheck"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public MovementCheck DeepClone()
        {
            return (MovementCheck)this.Clone();
        }
    }
}
