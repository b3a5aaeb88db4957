namespace Welrevia.ObjectModel.Models.SystemSettings
{
    ///<UsedImplicitly />
    public enum PeakLabelType
    {
        /// <summary>
        /// Display the position of the peak as time.
        /// </summary>
        Time,
        
        /// <summary>
        /// Display the position of the peak as basepairs.
        /// </summary>
        Basepairs,
    }
}
