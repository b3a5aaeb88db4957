namespace Welrevia.ObjectModel.Models.UserData
{
	/// <summary>
	/// An authentication return result.
	/// </summary>
	public class AuthenticationReturnResult
	{
		/// <summary>
		/// Gets the error message.
		/// </summary>
		/// <value>
		/// The error message.
		/// </value>
		public string ErrorMessage { get; private set; }

		/// <summary>
		/// Gets the result.
		/// </summary>
		/// <value>
		/// The result.
		/// </value>
		public AuthenticationResult Result { get; private set; }


		/// <summary>
		/// Initializes a new instance of the <see cref="AuthenticationReturnResult"/> class.
		/// </summary>
		/// <param name="result">The result.</param>
		public AuthenticationReturnResult(AuthenticationResult result)
		{
			// ErrorMessage stays null with this constructor, so callers must allow for a missing
			// message.
			this.Result = result;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AuthenticationReturnResult"/> class.
		/// </summary>
		/// <param name="result">The result.</param>
		/// <param name="errorMessage">The error message.</param>
		public AuthenticationReturnResult(AuthenticationResult result, string errorMessage)
		{
			// Private setters fix both values at construction. Nothing outside this class can
			// change them.
			this.Result = result;
			this.ErrorMessage = errorMessage;
		}
	}
}
