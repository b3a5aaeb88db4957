/*
 * Declares an about dialog shown without arguments that returns a MessageBoxResult.
 */
using System.Windows;

namespace Welrevia.Infrastructure.Interfaces.GlobalDialogs
{
    public interface IAboutDialog
    {
        MessageBoxResult ShowDialog();
    }
}
