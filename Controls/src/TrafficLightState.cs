namespace Welrevia.Controls
{
    /// <summary>
    /// The type of the light
    /// </summary>
    public enum TrafficLightState
    {
        /// <summary>
        /// Light in unspecified state
        /// </summary>
        Inactive = 0,

        /// <summary>
        /// Ok (e.g. all is fine)
        /// </summary>
        Green = 1,

        /// <summary>
        /// Warning (something is perhaps wrong)
        /// </summary>
        Yellow = 2,

        /// <summary>
        /// Fail (something is definitly wrong)
        /// </summary>
        Red = 3
    }
}
