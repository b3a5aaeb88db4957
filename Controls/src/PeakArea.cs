/*
 * Holds the data for one peak as plain settable properties. The start, the end and the maximum
 * each come as a position, an RFU value and an index. There are also an id, a base pair size, an
 * alignment-marker flag and a relative time, with no check that ties any of them together.
 */
namespace Welrevia.Controls
{
    using System.ComponentModel;

    [LicenseProvider(typeof(Controls_License))]
	
	public class PeakArea
	{
		private int id;
		private double start;
		private double startRfuValue;
		private int startIndex;
		private double end;
		private double endRfuValue;
		private int endIndex;
        /// <summary>
        /// The three maximum fields are independent, so setting one never updates the other two.
        /// </summary>
        private double maximum;
        private double maximumRfuValue;
        private int maximumIndex;
        private int basePairSize;
        private bool isAlignmentMarker;
	    private double relTime;

		public int Id
		{
			get { return id; }
			set {
			    // Setting the id it already holds leaves the field untouched; the check only skips
			    // a redundant write.
			    if( value != id ) {
					id = value;				    
			    }
			}
		}

		public double Start
		{
			get { return start; }
			set { start = value; }
		}

		public double StartRfuValue
		{
			get { return startRfuValue; }
			set { startRfuValue = value; }
		}

		public int StartIndex
		{
			get { return startIndex; }
			set { startIndex = value; }
		}

		public double End
		{
			get { return end; }
			set { end = value; }
		}

		public double EndRfuValue
		{
			get { return endRfuValue; }
			set { endRfuValue = value; }
		}

		public int EndIndex
		{
			get { return endIndex; }
			set { endIndex = value; }
		}

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        public double MaximumRfuValue
        {
            get { return maximumRfuValue; }
            set { maximumRfuValue = value; }
        }

        public int MaximumIndex
        {
            get { return maximumIndex; }
            set { maximumIndex = value; }
        }

		public int BasePairSize
		{
			get { return basePairSize; }
			set { basePairSize = value; }
		}
	
		public bool IsAlignmentMarker
		{
			get { return isAlignmentMarker; }
			set { isAlignmentMarker = value; }
		}

		public double RelTime
		{
			get { return relTime; }
			set { relTime = value; }
		}

		public PeakArea()
		{
			// Id starts at -1 rather than 0; every other field keeps its default (0, 0.0 or false)
			// until it is set.
			this.id = -1;
		}
	}
}
