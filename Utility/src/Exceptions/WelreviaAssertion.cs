namespace Welrevia.Utility.Exceptions
{
    /// <summary>
    /// Checks conditions that must hold; a failed check throws a <see cref="WelreviaAssertException"/>.
    /// </summary>
    public static class WelreviaAssertion
    {
        /// <summary>
        /// Asserts that the condition holds.
        /// </summary>
        /// <param name="condition">The condition.</param>
        /// <exception cref="WelreviaAssertException">The condition is false.</exception>
        public static void Assert(bool condition)
        {
            Assert(condition, "Assertion failed.");
        }

        /// <summary>
        /// Asserts that the condition holds.
        /// </summary>
        /// <param name="condition">The condition.</param>
        /// <param name="message">The message of the exception thrown when the condition is false.</param>
        /// <exception cref="WelreviaAssertException">The condition is false.</exception>
        public static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                throw new WelreviaAssertException(message);
            }
        }
    }
}
