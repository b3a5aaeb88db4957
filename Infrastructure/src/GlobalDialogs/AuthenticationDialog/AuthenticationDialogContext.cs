namespace Welrevia.Infrastructure.GlobalDialogs.AuthenticationDialog
{
    /// <summary>
    /// What the authentication dialog is shown for: starting a session, or handing the running session over to
    /// another user.
    /// </summary>
    public class AuthenticationDialogContext
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationDialogContext"/> class.
        /// </summary>
        /// <param name="userName">The user name shown first.</param>
        /// <param name="changeCurrentUser">True to hand the running session over instead of starting one.</param>
        public AuthenticationDialogContext(string userName, bool changeCurrentUser)
        {
            this.UserName = userName;
            this.ChangeCurrentUser = changeCurrentUser;
        }

        /// <summary>
        /// Gets the user name shown first.
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the running session is handed over instead of a session being started.
        /// </summary>
        public bool ChangeCurrentUser { get; private set; }
    }
}
