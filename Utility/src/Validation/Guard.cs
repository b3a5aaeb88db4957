namespace Welrevia.Utility.Validation
{
    using System;

    /// <summary>
    /// Checks the arguments of methods.
    /// </summary>
    public static class Guard
    {
        /// <summary>
        /// Checks that an argument is not null.
        /// </summary>
        /// <param name="argumentValue">The value of the argument.</param>
        /// <param name="argumentName">The name of the argument.</param>
        /// <exception cref="ArgumentNullException">The argument is null.</exception>
        public static void ArgumentNotNull(object argumentValue, string argumentName)
        {
            if (argumentValue == null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }
    }
}
