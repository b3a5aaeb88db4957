using System;
using System.Linq;

namespace Welrevia.ObjectModel.Models.Utilities.MaintenanceEventData
{
    /// <summary>
    /// The type of binary data sent from a instrument to UL - since a string response 
    /// is allowed the action is need to specify if the command execution failed or 
    /// returned the data.
    /// </summary>
    public enum TerminalResponseType
    {
        /// <summary>
        /// Defines that the received data is a response to an instrument action, e.g. Activate, but no data to be returned.
        /// </summary>
        Action,

        /// <summary>
        /// Defines that the received data is a response to an instrument command, e.g. PE returning sensor voltages.
        /// </summary>
        Command
    }
}
