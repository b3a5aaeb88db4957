namespace Welrevia.Infrastructure.Interfaces.GlobalDialogs
{
    /// <summary>
    /// Can be returned type of selected item in file choose dialog.
    /// </summary>
    public enum TypeOfItemInReturnPath
    { 
        /// <summary>
        /// The semicolon after the enum's closing brace is allowed in C# and has no effect.
        /// </summary>
        File, 
        Directory, 
        MultipleFiles, 
        Undefined
    };
}
