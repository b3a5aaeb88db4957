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
    }
}
