using System;
using Welrevia.Utility.Internationalization;

namespace Welrevia.ObjectModel.Models.Utilities.SampleEventData
{
    /// <summary>
    /// Type of conversion
    /// </summary>
    public enum ConversionType
    {
        /// <summary>
        /// conversion of file
        /// </summary>
        [EnumDisplayName("ConversionType_FileConversion", typeof(Welrevia.ObjectModel.Resources.Messages))]
        FileConversion,

        /// <summary>
        /// conversion of all files in Folder supports multi level folder
        /// </summary>
        [EnumDisplayName("ConversionType_FolderConversion", typeof(Welrevia.ObjectModel.Resources.Messages))]
        FolderConversion
    }
}
