/*
 * Event arguments wrapping a list of objects; Samples returns the same list instance given to the
 * constructor, not a copy.
 */
using System;
using System.Collections.Generic;

namespace Welrevia.Controls
{
    public class SuperpositionElectropherogramSamplesDroppedEventArgs : EventArgs
    {
        private List<object> _samples;

        public SuperpositionElectropherogramSamplesDroppedEventArgs(List<object> list)
        {
            _samples = list;
        }

        public List<object> Samples
        {
            get { return _samples; }
        }
    }
}
