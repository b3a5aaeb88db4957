// Stand-in for Prism 2 (CompositeWPF) commands, which no registry serves.
namespace Microsoft.Practices.Composite.Presentation.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;

    /// <summary>A command that calls delegates to execute and to tell whether it can execute.</summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> executeMethod;
        private readonly Func<T, bool> canExecuteMethod;

        /// <summary>Initializes a new instance of the <see cref="DelegateCommand{T}"/> class.</summary>
        public DelegateCommand(Action<T> executeMethod)
            : this(executeMethod, null)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="DelegateCommand{T}"/> class.</summary>
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            if (executeMethod == null)
            {
                throw new ArgumentNullException("executeMethod");
            }

            this.executeMethod = executeMethod;
            this.canExecuteMethod = canExecuteMethod;
        }

        /// <inheritdoc />
        public event EventHandler CanExecuteChanged;

        /// <summary>Tells whether the command can execute.</summary>
        public bool CanExecute(T parameter)
        {
            return this.canExecuteMethod == null || this.canExecuteMethod(parameter);
        }

        /// <summary>Executes the command.</summary>
        public void Execute(T parameter)
        {
            this.executeMethod(parameter);
        }

        /// <summary>Raises <see cref="CanExecuteChanged"/>.</summary>
        public void RaiseCanExecuteChanged()
        {
            EventHandler handler = this.CanExecuteChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        bool ICommand.CanExecute(object parameter)
        {
            return this.CanExecute(parameter == null ? default(T) : (T)parameter);
        }

        void ICommand.Execute(object parameter)
        {
            this.Execute(parameter == null ? default(T) : (T)parameter);
        }
    }

    /// <summary>A command that executes all its registered commands and can execute when all of them can.</summary>
    public class CompositeCommand : ICommand
    {
        private readonly List<ICommand> registeredCommands = new List<ICommand>();

        /// <inheritdoc />
        public event EventHandler CanExecuteChanged;

        /// <summary>Gets the registered commands.</summary>
        public IList<ICommand> RegisteredCommands
        {
            get { return this.registeredCommands.ToList(); }
        }

        /// <summary>Registers a command.</summary>
        public virtual void RegisterCommand(ICommand command)
        {
            if (command == this)
            {
                throw new ArgumentException("A composite command cannot register itself.");
            }

            if (!this.registeredCommands.Contains(command))
            {
                this.registeredCommands.Add(command);
                command.CanExecuteChanged += this.OnRegisteredCommandCanExecuteChanged;
                this.OnCanExecuteChanged();
            }
        }

        /// <summary>Unregisters a command.</summary>
        public virtual void UnregisterCommand(ICommand command)
        {
            if (this.registeredCommands.Remove(command))
            {
                command.CanExecuteChanged -= this.OnRegisteredCommandCanExecuteChanged;
                this.OnCanExecuteChanged();
            }
        }

        /// <inheritdoc />
        public virtual bool CanExecute(object parameter)
        {
            bool hasCommand = false;
            foreach (ICommand command in this.registeredCommands.ToList())
            {
                if (!command.CanExecute(parameter))
                {
                    return false;
                }

                hasCommand = true;
            }

            return hasCommand;
        }

        /// <inheritdoc />
        public virtual void Execute(object parameter)
        {
            foreach (ICommand command in this.registeredCommands.ToList())
            {
                command.Execute(parameter);
            }
        }

        /// <summary>Raises <see cref="CanExecuteChanged"/>.</summary>
        protected virtual void OnCanExecuteChanged()
        {
            EventHandler handler = this.CanExecuteChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnRegisteredCommandCanExecuteChanged(object sender, EventArgs e)
        {
            this.OnCanExecuteChanged();
        }
    }
}
