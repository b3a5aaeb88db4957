namespace Welrevia.Tests.Profile
{
    using System;
    using Unity;
    using Welrevia.CommonServices.Users;
    using Welrevia.Infrastructure.Interfaces.CommonServices;
    using Welrevia.ObjectModel.Models.UserData;
    using Welrevia.ObjectModel.Models.Utilities;
    using Welrevia.Profile;
    using Welrevia.Tests.Infrastructure;
    using Xunit;

    /// <summary>
    /// The container as the Shell sets it up, with the profile module initialised, and a user logged on.
    /// </summary>
    internal sealed class ProfileContext : IDisposable
    {
        private readonly InfrastructureContext infrastructure = new InfrastructureContext();

        public ProfileContext()
        {
            this.Resolve<ProfileModule>().Initialize();
        }

        public T Resolve<T>()
        {
            return this.infrastructure.Container.Resolve<T>();
        }

        /// <summary>
        /// Logs a new user on, whose role is the shipped role, changed as given (then saved under a role of its own).
        /// </summary>
        public void LogOn(string userId, string roleName, RunMode mode, Action<UserRole> changeRole = null)
        {
            UserRole role = this.Resolve<IUserRoleService>().GetUserRoleByName(roleName);
            if (changeRole != null)
            {
                role.Name = userId + "Role";
                changeRole(role);
                this.Resolve<IPersistenceService>().Save(EntityType.UserRole, role, role.Name, false);
            }

            UserAccount account = new UserAccount { UserId = userId, UserRole = role.Name, LastPasswordChangeDateTime = DateTime.Now };
            account.PasswordHash = UserManagerService.HashPassword(userId, "pw12");
            account.Modes.Add(RunMode.Dna);
            account.Modes.Add(RunMode.Rna);
            this.Resolve<IUserManagerService>().SaveUser(account);

            ISessionController session = this.Resolve<ISessionController>();
            session.EndSession();
            Assert.Equal(AuthenticationResult.AuthenticationSuccessful, session.StartNewSession(userId, new PasswordClass { Password = "pw12" }, mode).Result);
        }

        public void Dispose()
        {
            this.Resolve<ISessionController>().EndSession();
            this.infrastructure.Dispose();
        }
    }
}
