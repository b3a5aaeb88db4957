namespace IntelliLock.Licensing
{
    /// <summary>
    /// This is the license location enumeration.
    /// </summary>
    internal enum LicenseLocation
    {
        /// <summary>
        /// License is in license variable inside the framework class
        /// </summary>
        Inbuilt = 0,

        /// <summary>
        /// License is stored in external assembly
        /// </summary>
        ExternalAssembly = 1,

        /// <summary>
        /// License is in file on disk
        /// </summary>
        HDD = 2
    }
}
