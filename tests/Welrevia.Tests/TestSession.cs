namespace Welrevia.Tests
{
    using Unity;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Xunit;

    /// <summary>
    /// A session of the shipped administrator in the program's container.
    /// </summary>
    internal static class TestSession
    {
        /// <summary>
        /// Logs the shipped administrator on in DNA mode, changing the expired first-run password to "secret1".
        /// </summary>
        internal static void LogOnAdministrator(IUnityContainer container)
        {
            IUserManagerService users = container.Resolve<IUserManagerService>();
            PasswordClass password = new PasswordClass { Password = "secret1" };
            Assert.Equal(string.Empty, users.UpdateUserAccountIfValidNewPassword(users.LoadUserAccountByName("admin"), password));
            Assert.Equal(AuthenticationResult.AuthenticationSuccessful, container.Resolve<ISessionController>().StartNewSession("admin", password, RunMode.Dna).Result);
        }

        /// <summary>
        /// Saves a user account of the role, working in DNA mode, with the password "secret2".
        /// </summary>
        internal static void AddUser(IUnityContainer container, string userId, string lastName, string role, ActivationStatus status)
        {
            UserAccount account = new UserAccount { UserId = userId, LastName = lastName, UserRole = role, ActivationStatus = status };
            account.Modes.Add(RunMode.Dna);
            IUserManagerService users = container.Resolve<IUserManagerService>();
            Assert.Equal(string.Empty, users.UpdateUserAccountIfValidNewPassword(account, new PasswordClass { Password = "secret2" }));
        }
    }
}
