namespace Welrevia.ObjectModel.Models.Utilities.ProcessEventData
{
    using System.Collections.Generic;

    /// <summary>
    /// Provides data for the event that a repetition of a run profile entry started.
    /// </summary>
    public class RunProfileRepetitionStartedEventArgument
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunProfileRepetitionStartedEventArgument"/> class.
        /// </summary>
        /// <param name="activeRows">The rows that the repetition runs.</param>
        /// <param name="activePositions">The positions that the repetition uses.</param>
        public RunProfileRepetitionStartedEventArgument(List<RowId> activeRows, List<Position> activePositions)
        {
            this.ActiveRows = activeRows;
            this.ActivePositions = activePositions;
        }

        /// <summary>
        /// Gets the rows that the repetition runs.
        /// </summary>
        public List<RowId> ActiveRows { get; private set; }

        /// <summary>
        /// Gets the positions that the repetition uses.
        /// </summary>
        public List<Position> ActivePositions { get; private set; }
    }
}
