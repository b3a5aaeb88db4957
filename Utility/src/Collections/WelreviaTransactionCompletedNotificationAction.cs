/*
 * Names the kind of change that has just finished on a collection; the five members pair in order
 * with the start actions.
 */
namespace Welrevia.Utility.Collections
{
    /// <summary>
    /// The WelreviaTransactionCompletedNotificationAction enumeration.
    /// </summary>
    public enum WelreviaTransactionCompletedNotificationAction
    {
        AddItemsCompleted,
        RemoveItemsCompleted,
        ReplaceItemsCompleted,
        ResetCompleted,
        MoveItemsCompleted
    }
}
