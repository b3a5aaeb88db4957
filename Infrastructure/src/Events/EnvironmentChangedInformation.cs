namespace Welrevia.Infrastructure.Events
{
    /// <summary>
    /// The environment that has become the active one (see <see cref="EnvironmentChangedEventArgument"/>).
    /// </summary>
    public enum EnvironmentChangedInformation
    {
        /// <summary>
        /// The process environment.
        /// </summary>
        Process,

        /// <summary>
        /// The analysis environment.
        /// </summary>
        Analysis,

        /// <summary>
        /// The instrument environment.
        /// </summary>
        Instrument,

        /// <summary>
        /// The configuration environment.
        /// </summary>
        Configuration
    }
}
