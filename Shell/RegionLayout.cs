namespace Welrevia.Shell
{
    /// <summary>
    /// The regions the shell window hosts, from the back to the front.
    /// </summary>
    internal static class RegionLayout
    {
        /// <summary>
        /// The names of the regions.
        /// </summary>
        internal static readonly string[] Names = new string[0];
    }
}
