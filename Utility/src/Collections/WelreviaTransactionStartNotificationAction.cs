/*
 * Names the kind of collection change about to begin, one member for each completed action.
 */
namespace Welrevia.Utility.Collections
{
    /// <summary>
    /// The WelreviaTransactionStartNotificationAction enumeration.
    /// </summary>
    public enum WelreviaTransactionStartNotificationAction
    {
        StartAddItems,
        StartRemoveItems,
        StartReplaceItems,
        StartReset,
        StartMoveItems
    }
}
