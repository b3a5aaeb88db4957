namespace Welrevia.Profile
{
    using StringProtection;

    /// <summary>
    /// The protected strings of the reference marker table service.
    /// </summary>
    internal static class var_270220235295486636
    {
        /// <summary>
        /// Gets the protected string with the given id.
        /// </summary>
        /// <param name="id">The string id.</param>
        /// <returns>The string.</returns>
        internal static string var_321224285891247024(int id)
        {
            return StringTable.Get(id);
        }
    }
}
