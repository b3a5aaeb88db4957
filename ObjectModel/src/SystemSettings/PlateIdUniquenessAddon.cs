namespace Welrevia.ObjectModel.Models.SystemSettings
{
    ///<UsedImplicitly />
    public enum PlateIdUniquenessAddon
    {
        /// <summary>
        /// The plate ID will be appended by the time the sample was started.
        /// </summary>
        Timestamp,
        
        /// <summary>
        /// The plate ID will be appended by a counter (1...n).
        /// </summary>
        Counter,
    }
}
