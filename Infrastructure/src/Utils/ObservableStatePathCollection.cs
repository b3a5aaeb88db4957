using System.Diagnostics.CodeAnalysis;
using Welrevia.Utility.Collections;
using System.Collections.Generic;

namespace Welrevia.Infrastructure.Utils
{
    /// <summary>
    /// Observable collection class for state transitions.
    /// </summary>
    /// <typeparam name="TState">Defines what type of state this collection contains.</typeparam>
    public class ObservableStatePathCollection<TState> : WelreviaObservableList<StateWrapper<TState>>
    {
        /// <summary>
        /// Initializes a new instance of the ObservableStatePathCollection class.
        /// </summary>
        /// <param name="innerList">Defines the list that contains the 'path'.</param>
        [SuppressMessage("Microsoft.Design", "CA1006", Justification = "OL: The nested generic declaration is required here.")]
        public ObservableStatePathCollection(List<StateWrapper<TState>> innerList)
            : base(innerList)
        {
        }
    }
}
