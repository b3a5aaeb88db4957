namespace Welrevia.Infrastructure.Interfaces.GlobalDialogs
{
    /// <summary>
    /// Delegate to perform an additional check before closing of dialog in command handler
    /// </summary>
    /// <param name="arg1">Value that should be prepared for the check.</param>
    /// <returns>True if valid.</returns>
    public delegate bool AdditionalCommandValidation<T1>(T1 arg1);
}
