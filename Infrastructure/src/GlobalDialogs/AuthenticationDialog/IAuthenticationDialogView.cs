namespace Welrevia.Infrastructure.GlobalDialogs.AuthenticationDialog
{
    using Welrevia.Infrastructure.Interfaces;

    /// <summary>
    /// The view of the authentication dialog.
    /// </summary>
    public interface IAuthenticationDialogView : IView
    {
    }
}
