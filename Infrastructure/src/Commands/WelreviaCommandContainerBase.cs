/*
 * Lets derived classes switch composite commands on and off by attaching one of two shared child
 * commands: a disable child whose can-execute answer is always false and an enable child whose
 * answer is always true. Each toggle sets the composite's IsExecutable flag, registers the
 * matching child (enabling also removes the disable child) and raises CanExecuteChanged on that
 * child. Derived classes fill Commands before the bulk methods run, since those loop only over
 * that list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Welrevia.Infrastructure.Mvvm;


namespace Welrevia.Infrastructure.Commands
{
    public abstract class WelreviaCommandContainerBase : IWelreviaCommandContainer
    {
        #region Fields (Private)

        /// <summary>
        /// One instance is shared by every disabled composite, so a single CanExecuteChanged raise
        /// reaches all of them.
        /// </summary>
        private WelreviaParameterCommand<object> _disableCommand;
        private WelreviaParameterCommand<object> _enableCommand;

        #endregion Fields (Private)

        #region Constructors (Protected)

        protected WelreviaCommandContainerBase()
        {
            LicenseManager.Validate(typeof(WelreviaCommandContainerBase));
           
            //
            // Init commands.
            //
            Commands = new List<WelreviaCompositeCommand>();
            // The execute handlers do nothing; only the can-execute answers matter.
            _disableCommand = new WelreviaParameterCommand<object>(null, OnDisableCommand, OnDisableCommandCanExecute);
            _enableCommand = new WelreviaParameterCommand<object>(null, OnEnableCommand, OnEnableCommandCanExecute);

            //
            // Set visible flags.
            //
            _enableCommand.IsVisible = true;
            // Both start visible; DisableAllCommands(true) hides only the disable child, and
            // EnableAllCommands(true) shows both again.
            _disableCommand.IsVisible = true;
        }

        #endregion Constructors (Protected)

        #region Events Handlers (Private)

        private bool OnDisableCommandCanExecute(object empty)
        {
            return false;
        }

        private void OnDisableCommand(object empty)
        {

        }

        private bool OnEnableCommandCanExecute(object empty)
        {
            return true;
        }

        private void OnEnableCommand(object empty)
        {

        }

        #endregion Events Handlers (Private)

        #region Public Methods

        public void DisableCommand(WelreviaCompositeCommand command)
        {
            command.IsExecutable = false;

            // The Contains check keeps repeated calls from registering the shared child twice.
            if (!command.RegisteredCommands.Contains(_disableCommand)) command.RegisterCommand(_disableCommand);
            
                _disableCommand.RaiseCanExecuteChanged();
        }

        public void EnableCommand(WelreviaCompositeCommand command)
        {
            command.IsExecutable = true;
            // Removing the disable child undoes DisableCommand before the enable child is
            // attached.
            command.UnregisterCommand(_disableCommand);

            if (!command.RegisteredCommands.Contains(_enableCommand)) command.RegisterCommand(_enableCommand);

            _enableCommand.RaiseCanExecuteChanged();
        }

        public void DisableAllCommands(bool setIsVisible)
        {
            foreach (WelreviaCompositeCommand cmd in Commands)
            {
                cmd.IsExecutable = false;

                if(!cmd.RegisteredCommands.Contains(_disableCommand)) cmd.RegisterCommand(_disableCommand);
            }

            // Passing true hides the disable child rather than showing it.
            if (setIsVisible) _disableCommand.IsVisible = false;

            // Raised once after the loop, since every composite in Commands now holds this same
            // child.
            _disableCommand.RaiseCanExecuteChanged();
        }

        public void EnableAllCommands(bool setIsVisible)
        {
            if (setIsVisible)
            {
                _disableCommand.IsVisible = true;
                _enableCommand.IsVisible = true;
            }

            foreach (WelreviaCompositeCommand cmd in Commands)
            {
                cmd.IsExecutable = true;
                cmd.UnregisterCommand(_disableCommand);

                if(!cmd.RegisteredCommands.Contains(_enableCommand)) cmd.RegisterCommand(_enableCommand);
            }
               
            _enableCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Virtual so derived classes can add their own re-evaluation; the base raises the change
        /// on both shared children.
        /// </summary>
        public virtual void ReevaluateCommandsCanExecute()
        {
            _enableCommand.RaiseCanExecuteChanged();
            _disableCommand.RaiseCanExecuteChanged();
        }

        #endregion Public Methods

        #region Properties (Protected)

        /// <summary>
        /// The constructor creates it empty; the private setter keeps the list instance fixed while
        /// derived classes change its contents.
        /// </summary>
        protected List<WelreviaCompositeCommand> Commands { get; private set; }

        #endregion Properties (Protected)
    } // class
} // namespace
