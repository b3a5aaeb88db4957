namespace Welrevia.Utility.AttachedBehaviours
{
    /// <summary>
    /// The InputType enumeration.
    /// </summary>
    public enum InputType
    {
        /// <summary>
        /// Any is the first member, so it is the default value, 0.
        /// </summary>
        Any,
        Decimal,
        Integer
    }
}
