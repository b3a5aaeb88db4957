using Welrevia.Utility;
using Welrevia.Utility.Internationalization;
using Welrevia.ObjectModel.Resources;

namespace Welrevia.ObjectModel.Models.ResultData
{
    #region Kind

    /// <summary>
    /// This enumeration is used to determine the kind of electropherogram or peak. 
    /// </summary>
    public enum Kind
    {
        /// <summary>
        /// When this value is set, the appropriate object (e.g. peak or region) scales the 18s RNA ribosomial region 
        /// of the the appropriate electropherogram.
        /// </summary>
        [EnumDisplayName("Str_Kind_T18S", typeof(Messages))]
        T18S = 0,

        /// <summary>
        /// When this value is set, the appropriate object (e.g. peak or region) scales the 28s RNA ribosomial region 
        /// of the the appropriate electropherogram.
        /// </summary>
        [EnumDisplayName("Str_Kind_T28S", typeof(Messages))]
        T28S = 1,

        /// <summary>
        /// When this value is set, the appropriate opject (e.g. peak or region) has not got any scale information. 
        /// </summary>
        [EnumDisplayName("Str_Kind_None", typeof(Messages))]
        None = 2
    }

    #endregion
}
