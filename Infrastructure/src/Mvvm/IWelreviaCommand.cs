using System.ComponentModel;
using System.Windows.Input;

namespace Welrevia.Infrastructure.Mvvm
{
    /// <summary>
    /// Command that can return executable and other menu heading, tooltip, etc
    /// properties.
    /// </summary>
    public interface IWelreviaCommand : ICommand, INotifyPropertyChanged
    {
        /// <summary>
        /// Determines whether this instance is visible.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is visible; otherwise, <c>false</c>.
        /// </returns>
        bool IsVisible
        {
            // Get-only and separate from ICommand.CanExecute: a command can be hidden and enabled
            // independently.
            get;
        }
    }
}
