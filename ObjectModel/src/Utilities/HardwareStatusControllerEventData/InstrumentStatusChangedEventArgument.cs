namespace Welrevia.ObjectModel.Models.Utilities.HardwareStatusControllerEventData
{
    /// <summary>
    /// This class represents additional argumentation data to the <see cref="ProcessStatusChangedEventArgument"/> event.
    /// It carries information about the new instrument status while leaving <see cref="ProcessStatus"/>
    /// untouched.
    /// </summary>
    public sealed class InstrumentStatusChangedEventArgument
    {
        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        ///
        /// <value>
        /// The status.
        /// </value>
        public Environment.InstrumentStatus Status { get; set; }
    }
}
