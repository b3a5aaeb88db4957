namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// With this enumeration the different kind of actions are differentiated, which can be performed during a run. 
    /// </summary>
    ///<UsedImplicitly />
    public enum ActionTypeRun
    {
        /// <summary>
        /// The action type, which describes the Purge action.
        /// </summary>
        Purge,
        
        /// <summary>
        /// The action type, which describes the Inject action.
        /// </summary>
        Inject,
        
        /// <summary>
        /// The action type, which describes the Separact action.
        /// </summary>
        Separate,

        /// <summary>
        /// No action.
        /// </summary>
        ActionNone,

        /// <summary>
        /// An action that applies a constant electric current.
        /// </summary>
        ActionConstantCurrent,

        /// <summary>
        /// An action that waits for its duration.
        /// </summary>
        ActionTimer
    }
}
