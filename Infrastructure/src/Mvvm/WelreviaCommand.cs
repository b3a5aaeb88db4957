namespace Welrevia.Infrastructure.Mvvm
{
    using System;
    using Welrevia.Infrastructure.Interfaces;
    using Welrevia.Utility;

    /// <summary>
    /// A command without a parameter (it takes <see cref="EmptyCommandArgument"/>) that calls the methods of its view model.
    /// </summary>
    public class WelreviaCommand : WelreviaParameterCommand<EmptyCommandArgument>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaCommand"/> class that can always execute.
        /// </summary>
        /// <param name="viewModel">The view model of the command, or null.</param>
        /// <param name="executeMethod">The method that executes the command.</param>
        public WelreviaCommand(IViewModel viewModel, Action<EmptyCommandArgument> executeMethod)
            : base(viewModel, executeMethod)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WelreviaCommand"/> class.
        /// </summary>
        /// <param name="viewModel">The view model of the command, or null.</param>
        /// <param name="executeMethod">The method that executes the command.</param>
        /// <param name="canExecuteMethod">The method that tells whether the command can execute.</param>
        public WelreviaCommand(IViewModel viewModel, Action<EmptyCommandArgument> executeMethod, Func<EmptyCommandArgument, bool> canExecuteMethod)
            : base(viewModel, executeMethod, canExecuteMethod)
        {
        }
    }
}
