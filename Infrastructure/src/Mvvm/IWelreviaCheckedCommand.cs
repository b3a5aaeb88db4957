using System.ComponentModel;
using System.Windows.Input;

namespace Welrevia.Infrastructure.Mvvm
{
    /// <summary>
    /// A command which may be checked or unchecked.
    /// </summary>
    public interface IWelreviaCheckedCommand : IWelreviaCommand, ICommand, INotifyPropertyChanged
    {
        /// <summary>
        /// Indicated whether the command is checked or unchecked.
        /// </summary>
        bool IsChecked
        {
            get;
            // Settable, unlike IsVisible on IWelreviaCommand; changes are announced through
            // PropertyChanged.
            set;
        }
    }
}
