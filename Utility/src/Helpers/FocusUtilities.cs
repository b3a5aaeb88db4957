/*
 * Searches the WPF visual tree. Two recursive depth-first searches return the first descendant
 * that is a focusable input element, or the first descendant of a given type. A lazy enumerator
 * walks a subtree, and the focus-scope query filters that walk to collect each focus scope with
 * its focused element. The parameterless focus-scope overload starts from the application's main
 * window. Every walk is pre-order: a child is tested before its own descendants, and an earlier
 * sibling's whole subtree before a later sibling.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;

namespace Welrevia.Utility.Helpers
{
    [LicenseProvider(typeof(Welrevia.Utility.Licensing.InternalLicenseProvider))]
    public static class FocusUtilities
    {
        /// <summary>
        /// The start object itself is never tested, only its descendants; a null start or a leaf
        /// returns null.
        /// </summary>
        public static IInputElement FindFocusableChild(DependencyObject dependencyObject)
        {
            if (dependencyObject == null)
                return null;

            for (int count = 0; count < VisualTreeHelper.GetChildrenCount(dependencyObject); ++count)
            {
                DependencyObject childDependencyObject =
                    VisualTreeHelper.GetChild(dependencyObject, count);

                if (childDependencyObject != null &&
                    childDependencyObject is IInputElement)
                {
                    IInputElement inputElement =
                        (IInputElement)childDependencyObject;

                    // Focusable is the only test here; IsEnabled and visibility are not checked.
                    if (inputElement.Focusable)
                        return inputElement;
                }

                // Searching the child's subtree before the next sibling decides the winner: with
                // children A (not focusable, focusable child A1) and B (focusable), A1 is
                // returned, not B.
                IInputElement recursiveResult =
                    FindFocusableChild(childDependencyObject);
                if (recursiveResult != null)
                    return recursiveResult;
            }

            return null;
        }

        /// <summary>
        /// Same pre-order search as FindFocusableChild, but matching on type; the start object is
        /// excluded even if it is a T, and recursion depth equals tree depth.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject dependencyObject) where T : DependencyObject
        {
            if (dependencyObject == null)
                return null;

            for (int count = 0; count < VisualTreeHelper.GetChildrenCount(dependencyObject); ++count)
            {
                DependencyObject childDependencyObject =
                    VisualTreeHelper.GetChild(dependencyObject, count);

                if (childDependencyObject != null &&
                    childDependencyObject is T)
                    return (T)childDependencyObject;

                T recursiveResult =
                    FindVisualChild<T>(childDependencyObject);
                if (recursiveResult != null)
                    return recursiveResult;
            }

            return null;
        }

        /// <summary>
        /// Returns an empty collection when there is no current Application or it has no main
        /// window yet.
        /// </summary>
        public static ObservableCollection<FocusScopeData> GetAllFocusScopes()
        {
            var allFocusScopes = new ObservableCollection<FocusScopeData>();
            if (Application.Current == null || Application.Current.MainWindow == null)
                return allFocusScopes;

            return GetAllFocusScopes(Application.Current.MainWindow);
        }

        /// <summary>
        /// Unlike the Find methods, the start object is included, because EnumerateVisualTree
        /// yields it first. The collection constructor runs the query at once, so the result is a
        /// snapshot. FocusedElement is whatever FocusManager reports and may be null.
        /// </summary>
        public static ObservableCollection<FocusScopeData> GetAllFocusScopes(DependencyObject startObject)
        {
            return new ObservableCollection<FocusScopeData>(
                startObject.
                    EnumerateVisualTree().
                        Where(focusScope => FocusManager.GetIsFocusScope(focusScope)).
                            Select(focusScope =>
                                new FocusScopeData
                                {
                                    FocusScope = focusScope,
                                    FocusedElement = FocusManager.GetFocusedElement(focusScope)
                                }));
        }

        /// <summary>
        /// Extension method and iterator: nothing is walked until the result is enumerated, and the
        /// tree is read at that time.
        /// </summary>
        public static IEnumerable<DependencyObject> EnumerateVisualTree(this DependencyObject startObject)
        {
            yield return startObject;

            foreach (DependencyObject childObject in EnumerateChildren(startObject))
            {
                yield return childObject;
            }
        }

        /// <summary>
        /// Each descendant is yielded through one nested iterator per level above it, so
        /// enumeration cost grows with tree depth.
        /// </summary>
        private static IEnumerable<DependencyObject> EnumerateChildren(DependencyObject startObject)
        {
            for (int count = 0; count < VisualTreeHelper.GetChildrenCount(startObject); count++)
            {
                DependencyObject childObject = VisualTreeHelper.GetChild(startObject, count);

                // A null child is skipped along with any subtree below it.
                if (childObject == null)
                    continue;

                yield return childObject;

                foreach (DependencyObject childChildObject in EnumerateChildren(childObject))
                {
                    yield return childChildObject;
                }
            }
        }
    }
}
