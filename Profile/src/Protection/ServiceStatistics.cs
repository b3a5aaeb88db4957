namespace Welrevia.Profile
{
    using System.Threading;

    /// <summary>
    /// Counts the profile services created.
    /// </summary>
    internal static class ServiceStatistics
    {
        private static int serviceCount;

        /// <summary>
        /// Counts one more created service.
        /// </summary>
        internal static void AddService()
        {
            Interlocked.Increment(ref serviceCount);
        }
    }
}
