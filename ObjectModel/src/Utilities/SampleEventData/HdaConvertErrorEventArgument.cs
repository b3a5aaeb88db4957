namespace Welrevia.ObjectModel.Models.Utilities.SampleEventData
{
    /// <summary>
    /// HdaConvertErrorEventArgument class.
    /// </summary>
    public class HdaConvertErrorEventArgument : HdaConvertEventArgumentBase
    {
        #region File Scope Data Members
        private string errorText;
        #endregion

        /// <summary>
        /// Initializes a new instance of the HdaConvertErrorEventArgument class
        /// </summary>
        public HdaConvertErrorEventArgument()
        {
            // Starts as an empty string rather than null. The setter accepts null and raises no
            // change notification.
            this.ErrorText = string.Empty;
        }

        /// <summary>
        /// Gets or sets the error text.
        /// </summary>
        public string ErrorText
        {
            get
            {
                return this.errorText;
            }
            set
            {
                this.errorText = value;
            }
        }
    }
}
