/*
 * Declares a lock dialog shown without arguments that returns a MessageBoxResult.
 */
using System.Windows;

namespace Welrevia.Infrastructure.Interfaces.GlobalDialogs
{
    public interface ILockDialog
    {
        MessageBoxResult ShowDialog();

    }
}
