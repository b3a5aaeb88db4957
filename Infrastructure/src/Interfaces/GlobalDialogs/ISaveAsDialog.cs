/*
 * Declares a save-as dialog with seven ShowDialog overloads, all taking a FileNameContext and a
 * caption, and adding an input label, showIvdProperty and showRalsatraProperty flags, two option
 * names or a popup flag.
 */
using System.Windows;
using Welrevia.ObjectModel.Models.Utilities;
using Welrevia.Infrastructure.GlobalDialogs;

namespace Welrevia.Infrastructure.Interfaces.GlobalDialogs
{
    public interface ISaveAsDialog
    {
        /// <summary>
        /// This is the shortest form; the later overloads add arguments in the order input label,
        /// property flags, option names.
        /// </summary>
        MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption);
        MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption, string inputLabel);
        MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption, bool showIvdProperty,
                                           bool showRalsatraProperty);
        MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption, string inputLabel,
                                           bool showIvdProperty, bool showRalsatraProperty);
        MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption, string inputLabel,
                                           string option1Name,
                                           string option2Name);

        MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption, string inputLabel,
                                           bool showIvdProperty, bool showRalsatraProperty,
                                           string option1Name,
                                           string option2Name);
        /// <summary>
        /// Only this overload takes a popup flag, and none of the overloads combines it with the
        /// property flags or the option names.
        /// </summary>
        MessageBoxResult ShowDialog(FileNameContext fileNameContext, string caption, string inputLabel, bool displayPopupDialog);
    }
}
