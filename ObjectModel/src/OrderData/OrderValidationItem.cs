namespace Welrevia.ObjectModel.Models.OrderData
{
    using System;
    using Welrevia.ObjectModel.BaseClasses;
    using Welrevia.ObjectModel.Models.Utilities;

    /// <summary>
    /// One error or warning that the check of an order found.
    /// </summary>
    [Serializable]
    public class OrderValidationItem : ModelBase
    {
        private OrderValidationType validationType;
        private string message;
        private bool isWarning;

        /// <summary>
        /// Initializes a new instance of the <see cref="OrderValidationItem"/> class.
        /// </summary>
        public OrderValidationItem()
        {
        }

        /// <summary>
        /// Gets or sets what was found.
        /// </summary>
        public OrderValidationType ValidationType
        {
            get { return this.validationType; }

            set
            {
                if (this.validationType != value)
                {
                    this.validationType = value;
                    this.OnPropertyChanged("ValidationType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message
        {
            get { return this.message; }

            set
            {
                if (this.message != value)
                {
                    this.message = value;
                    this.OnPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the order may run nevertheless.
        /// </summary>
        public bool IsWarning
        {
            get { return this.isWarning; }

            set
            {
                if (this.isWarning != value)
                {
                    this.isWarning = value;
                    this.OnPropertyChanged("IsWarning");
                }
            }
        }

        /// <summary>
        /// Creates a deep clone of this <see cref="OrderValidationItem"/>.
        /// </summary>
        /// <returns>The clone.</returns>
        public OrderValidationItem DeepClone()
        {
            return (OrderValidationItem)this.Clone();
        }
    }
}
