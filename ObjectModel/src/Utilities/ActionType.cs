using Welrevia.Utility;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.Utilities
{
    /// <summary>
    /// The different kind of actions, which can be performed during a run. 
    /// </summary>
    ///<UsedImplicitly />
    public enum ActionType
    {
        /// <summary>
        /// No type has been set. This value denotes the error occurence.
        /// </summary>
        [EnumDisplayName("Str_ActionType_None", typeof(Messages))]
        None,
        
        /// <summary>
        /// The action type, which describes the Purge action.
        /// </summary>
        [EnumDisplayName("Str_ActionType_Purge", typeof(Messages))]
        Purge,
        
        /// <summary>
        /// The action type, which describes the Inject action.
        /// </summary>
        [EnumDisplayName("Str_ActionType_Inject", typeof(Messages))]
        Inject,
        
        /// <summary>
        /// The action type, which describes the Separact action.
        /// </summary>
        [EnumDisplayName("Str_ActionType_Separate", typeof(Messages))]
        Separate,
        
        /// <summary>
        /// The action type, which describes the SampleInject action.
        /// </summary>
        [EnumDisplayName("Str_ActionType_SampleInject", typeof(Messages))]
        SampleInject
    }
}
